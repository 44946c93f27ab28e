using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

namespace ModularSystem
{
    /// <summary>
    /// Front-panel module (F32LED, F16SW, F8POT): each LED, switch or pot has a mapping word in
    /// the module's holding registers from mapStart on. Bits 0..7: the mapped channel (1-based,
    /// 0 = not mapped), bits 8..11: the mapped module (0 = base module), bit 12 red, 13 green,
    /// 14 inverted.
    /// </summary>
    public class fFrontModule : fModTemplate
    {
        protected ushort[] maps;
        protected ushort mapStart;
        /// <summary>
        /// 0 LED, 1 switch, 2 pot (sExtCh.swpot)
        /// </summary>
        protected byte swpot;
        protected ArrayList extList = new ArrayList();

        // Switch and pot positions: bit set in valManual = in manual, valManual_on = manual on.
        protected ushort valManual, valManual_on;

        public fFrontModule(int pnum, ushort phw, ushort psw, ushort pba, int count, ushort start, byte kind) : base(pnum, phw, psw, pba)
        {
            maps = new ushort[count];
            mapStart = start;
            swpot = kind;
        }

        public static byte MapModule(ushort map)
        {
            return (byte)((map >> 8) & 0x0F);
        }

        public static byte MapChannel(ushort map)
        {
            return (byte)(map & 0xFF);
        }

        public ushort GetMapReg(int x)
        {
            return maps[x];
        }

        public override void ReadRegisters()
        {
            extListCreate(true);
            RefreshInputData();
        }

        /// <summary>
        /// Rebuilds the list of mapped channels (after reading the mapping words when read is set)
        /// and has MainF check all mapped channels of all modules.
        /// </summary>
        public void extListCreate(bool read)
        {
            if (read)
            {
                byte[] data = MainVar.mb.ReadRegisters(MainVar.READ_HOLDING_REGISTERS, MainVar.SlaveId, mapStart, (ushort)maps.Length, ModulBaseAddr, OfflineRegisters);
                if ((data != null) && (data.Length > 0))
                    for (int x = 0; x < maps.Length; x++)
                        maps[x] = modbus.Arr2Short(data, x * 2);
            }
            ArrayList list = new ArrayList();
            for (int x = 0; x < maps.Length; x++)
            {
                sExtCh c = new sExtCh();
                c.ch = MapChannel(maps[x]).ToString();
                c.ext = MapChannel(maps[x]) == 0 ? "" : MapModule(maps[x]).ToString();
                c.num = x + 1;
                c.modnum = ModulNum;
                c.swpot = swpot;
                list.Add(c);
            }
            extList = list;
            ShowMaps();
            MainVar.mainF.CheckAllExtCh();
        }

        public override ArrayList GetAllExtCh()
        {
            return extList;
        }

        /// <summary>
        /// Marks every mapped channel taken twice (err, set by MainF.CheckAllExtCh) or whose
        /// target module or channel is absent.
        /// </summary>
        public override void CheckExtCh()
        {
            foreach (sExtCh c in extList)
            {
                bool bad = false;
                if (c.ext != "")
                {
                    bad = !Present(byte.Parse(c.ext), int.Parse(c.ch));
                    foreach (sExtCh s in MainVar.ExtChList)
                        if (s.err && s.modnum == c.modnum && s.swpot == c.swpot && s.num == c.num)
                            bad = true;
                }
                DataGridViewCell cell = MapCell(c.num - 1);
                if (cell != null)
                    cell.Style.BackColor = bad ? MainVar.ErrorColor : System.Drawing.Color.Empty;
            }
        }

        private bool Present(byte mNum, int ch)
        {
            // The base module has 8 inputs.
            if (mNum == 0)
                return ch <= 8;
            fModTemplate f = MainVar.ModList[mNum] as fModTemplate;
            if (f == null)
                return false;
            int count = swpot == 0 ? f.OutChannelsCountLed : swpot == 1 ? f.OutChannelsCountSw : f.OutChannelsCountPot;
            return ch <= count;
        }

        /// <summary>
        /// The LED, switch or pot mapped to module mNum channel ch, -1 when none.
        /// </summary>
        protected int Find(byte mNum, string ch)
        {
            for (int x = 0; x < maps.Length; x++)
                if (MapChannel(maps[x]) != 0 && MapModule(maps[x]) == mNum && MapChannel(maps[x]).ToString() == ch)
                    return x;
            return -1;
        }

        /// <summary>
        /// "A" for automatic, "1" / "0" for manual on / off; "" when nothing maps to the channel.
        /// </summary>
        protected string GetManual(byte mNum, string ch)
        {
            int x = Find(mNum, ch);
            if (x < 0)
                return "";
            if (MainVar.GetBit(valManual, x) == 0)
                return "A";
            return MainVar.GetBit(valManual_on, x) == 1 ? "1" : "0";
        }

        protected void ReadManual()
        {
            byte[] data = MainVar.mb.ReadRegisters(MainVar.READ_INPUT_REGISTERS, MainVar.SlaveId, 50, 2, ModulBaseAddr, OfflineRegisters);
            if ((data != null) && (data.Length > 0))
            {
                valManual = modbus.Arr2Short(data, 0);
                valManual_on = modbus.Arr2Short(data, 2);
            }
        }

        /// <summary>
        /// The live state of each mapped channel, null where none is mapped.
        /// </summary>
        protected Boolean?[] MappedStates(int start, int count, Func<byte, int, bool> state)
        {
            Boolean?[] res = new Boolean?[count];
            for (int x = 0; x < count; x++)
                if (MapChannel(maps[start + x]) != 0)
                    res[x] = state(MapModule(maps[start + x]), MapChannel(maps[start + x]));
            return res;
        }

        /// <summary>
        /// Grid rows of the mapping words: red, green, inverted and the mapping ("module.channel").
        /// </summary>
        protected void AddMapRows(DataGridView gr, int start, bool colours)
        {
            gr.Rows.Clear();
            if (colours)
            {
                MainVar.AddBitRow32(gr, maps, 12, start);
                MainVar.AddBitRow32(gr, maps, 13, start);
                MainVar.AddBitRow32(gr, maps, 14, start);
            }
            int row = gr.Rows.Add();
            for (int x = 0; x < gr.ColumnCount; x++)
                gr.Rows[row].Cells[x].Value = MapChannel(maps[start + x]) == 0 ? "" : MapModule(maps[start + x]) + "." + MapChannel(maps[start + x]);
        }

        protected virtual void ShowMaps()
        {
        }

        protected virtual DataGridViewCell MapCell(int x)
        {
            return null;
        }

        public override void SaveConfig(StreamWriter outStream)
        {
            base.SaveConfig(outStream);
            byte ba = (byte)ModulBaseAddr;
            for (int x = 0; x < maps.Length; x++)
                MainVar.WriteRegisterLine(outStream, 'H', mapStart + x + 100 * ba, maps[x], "{0} map: module {1} channel {2}", x + 1, MapModule(maps[x]), MapChannel(maps[x]));
        }

        /// <summary>
        /// Columns numbered from first on, text or LED images.
        /// </summary>
        protected static void AddColumns(DataGridView gr, int count, int first, bool image)
        {
            for (int x = 0; x < count; x++)
            {
                DataGridViewColumn c = image ? (DataGridViewColumn)new DataGridViewImageColumn() : new DataGridViewTextBoxColumn();
                c.HeaderText = (first + x).ToString();
                c.SortMode = DataGridViewColumnSortMode.NotSortable;
                c.DefaultCellStyle.NullValue = null;
                gr.Columns.Add(c);
            }
            MainVar.SetGridAlign(gr);
        }
    }
}
