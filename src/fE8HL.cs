/*
 * Drives the panel for an E8HL module with eight outputs: it reads Modbus holding and input
 * registers, merges them into per-channel states, shows them in two grids, queues register writes
 * when cells are clicked, and saves the values as a text config block. In gr8, row 0 holds the
 * merged state valRelay, row 1 holds image cells, row 2 marks manual keys and row 3 holds the
 * output register bits kept in di. In grManual, rows 0 to 3 hold the red, green, LED inversion and
 * default output registers. ReadRegisters calls RefreshInputData and then rebuilds grManual. The
 * manualclick flag, set by a gr8 click, makes the next refresh skip reading the output register
 * once.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ModularSystem
{
    public partial class fE8HL : fModTemplate
    {

        /// <summary>
        /// Bit n of valManual marks channel n as held by its manual key, and bit n of valManual_on
        /// gives that key's level; valRelay is rebuilt from these two and di.
        /// </summary>
        ushort valManual = 0, valManual_on = 0, valRelay = 0;
        /// <summary>
        /// These are offsets within the module's block; the bus address used is 100 * ModulBaseAddr
        /// + offset, so base address 2 puts regRed at 230.
        /// </summary>
        const ushort regMan = 50, regManOn = 51, regOUT = 0, regRed = 30, regGreen = 31, regILed = 32, regDefault = 70;
        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="pnum">Позиция, в которую нужно установить модуль</param>
        /// <param name="phw">Версия HW</param>
        /// <param name="psw">Версия SW</param>
        /// <param name="pba">Адрес модуля</param>
        public fE8HL(int pnum, ushort phw, ushort psw, ushort pba) : base(pnum, phw, psw, pba)
        {
            // InitializeComponent runs first, because the labels and grids used below are created
            // there.
            InitializeComponent();
            lName.Text = "E8HL";
            ModulName = lName.Text;

            ConnectType = 3;

            OutChannelsCountLed = 8;
            OutChannelsCountSw = 8;
            OutChannelsCountPot = 0;

            MainVar.SetGridAlign(gr8);
            MainVar.SetGridAlign(grManual);
        }



        /// <summary>
        /// Читать информацию с модуля
        /// </summary>
        public override void ReadRegisters()
        {
            // The locals start at 0, so if a read fails the grManual rows show every bit cleared.
            ushort RedLed = 0, GreenLed = 0, ILed = 0, Default = 0;
            // Прочитаем общие данные
            ReadRegister(Registers.ReadHolding, regOUT, ref di);
            // Прочитаем данные из энергонезависимой памяти
            byte[] ret = MainVar.mb.ReadRegisters(MainVar.READ_HOLDING_REGISTERS, MainVar.SlaveId, regRed, 3, ModulBaseAddr, OfflineRegisters);
            // Registers 30 to 32 arrive as six bytes, parsed in pairs at offsets 0, 2 and 4; the
            // default register is read only when this block came back non-empty.
            if (ret != null && ret.Length > 0)
            {
                RedLed = modbus.Arr2Short(ret, 0);
                GreenLed = modbus.Arr2Short(ret, 2);
                ILed = modbus.Arr2Short(ret, 4);
                ReadRegister(Registers.ReadHolding, regDefault, ref Default);
            }
            // Обновим экран
            RefreshInputData();
            // grManual is rebuilt in a fixed row order: red, green, inversion, default.
            // grManual_CellClick and SaveConfig depend on this row-to-register mapping.
            grManual.Rows.Clear();
            MainVar.AddBitRow(grManual, RedLed);
            MainVar.AddBitRow(grManual, GreenLed);
            MainVar.AddBitRow(grManual, ILed);
            MainVar.AddBitRow(grManual, Default);
            MainVar.ResetLeDsRelay(gr8, grManual, 1, di, 0, valRelay);
        }

        /// <summary>
        /// Перечитать состояние входов с модуля
        /// </summary>
        public override void RefreshInputData()
        {
            // Any exception ends this refresh silently, and nothing is retried until the next
            // call.
            try
            {
                bool NeedRefreshManual = false; // Нужно ли обновлять строку с ручными ключами
                // Чтение состояния ключей
                byte[] ret = MainVar.mb.ReadRegisters(MainVar.READ_INPUT_REGISTERS, MainVar.SlaveId, regMan, 2, ModulBaseAddr, OfflineRegisters);
                ushort valNewMan, valNewMan_on;
                // If the read fails, valManual and valManual_on keep their previous values.
                if (ret != null && ret.Length != 0)
                {
                    // Взведём триггер обновления, если какой-то ключ изменился
                    valNewMan = modbus.Arr2Short(ret, 0);
                    valNewMan_on = modbus.Arr2Short(ret, 2);
                    if (valNewMan != valManual || valNewMan_on != valManual_on) { valManual = valNewMan; valManual_on = valNewMan_on; NeedRefreshManual = true; }
                }
                // Чтение состояния реле
                if (manualclick) manualclick = false;
                else if (gr8.Rows.Count > 3)
                {
                    // This branch runs only when no gr8 click was just handled and all four gr8
                    // rows exist; row 3 is what the grid currently shows for the output register.
                    ushort valLedNew = MainVar.GetBitRow(gr8, 3);
                    // If the register no longer matches the displayed row, the manual row and the
                    // relay view are redrawn below.
                    if (ReadRegister(Registers.ReadHolding, regOUT, ref di)) if (di != valLedNew) { if (!manualclick) NeedRefreshManual = true; manualclick = false; }
                }

                // Вычислим состояния реле
                valRelay = 0;
                // For each channel an engaged manual key wins, and otherwise the output register
                // bit is used. With valManual = 1, valManual_on = 1 and di = 2, bit 0 comes from
                // the key and bit 1 from di, giving valRelay = 3.
                for (int idx = 0; idx < 8; idx++)
                {
                    if (MainVar.GetBit(valManual, idx) == 1)
                    {  // Для включенных ручных ключей состояние теперь определяется их состояниями
                        if (MainVar.GetBit(valManual_on, idx) == 1) valRelay = MainVar.SetBit(valRelay, idx);
                    }
                    else // Для выключенных ручных ключей состояние определяется состоянием реле
                    {
                        if (MainVar.GetBit(di, idx) == 1) valRelay = MainVar.SetBit(valRelay, idx);
                    }
                }
                // sw is an inherited field; it receives the merged state.
                sw = valRelay;
                MainVar.AddBitRow(gr8, valRelay, 0);

                // One row means only row 0 exists, which is the first pass. Rows 1 and 2 are added
                // through Invoke so the grid is changed on the form's UI thread, and row 1 gets an
                // image cell in each column.
                bool NewRow = (gr8.Rows.Count == 1);
                if (NewRow) this.Invoke(new MethodInvoker(() =>
                {                    // всего одна строка в таблице. Добавим сопутствующие строки и добавим строку с состоянием ключей 
                    gr8.Rows.Add();
                    for (int idx = 0; idx < gr8.ColumnCount; idx++) gr8.Rows[1].Cells[idx] = new DataGridViewImageCell();
                    MainVar.AddBitRowManual(gr8, valManual, valManual_on, 2);
                }));
                else if (NeedRefreshManual) MainVar.AddBitRowManual(gr8, valManual, valManual_on, 2);

                // Row 3 is rewritten with di on every pass, even when nothing changed.
                MainVar.AddBitRow(gr8, di, 3);
                // When a key or the output register changed, both grids are reset and row 0 is
                // written again, then gr8 is repainted on the UI thread.
                if (NeedRefreshManual)
                {
                    MainVar.ResetLeDsRelay(gr8, grManual, 1, di, 0, valRelay);
                    MainVar.AddBitRow(gr8, valRelay, 0);
                    this.Invoke(new MethodInvoker(() => { gr8.Invalidate(); }));
                }
            }
            catch { }
        }

        private void gr8_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Row 2 is the manual-key row, and its selection colour matches the background so
            // selection isn't visible.
            if (e.RowIndex == 2) { e.CellStyle.BackColor = System.Drawing.Color.BurlyWood; e.CellStyle.SelectionBackColor = e.CellStyle.BackColor; } // Строка с выбором ручного управления
            else if (e.RowIndex == 3)
            {
                // Yellow marks the row 3 cells whose column shows "A" in row 2; gr8_CellClick
                // toggles only these cells.
                if (gr8.Rows[2].Cells[e.ColumnIndex].Value.ToString() == "A") { e.CellStyle.BackColor = System.Drawing.Color.Yellow; e.CellStyle.SelectionBackColor = e.CellStyle.BackColor; }
                else
                {
                    e.CellStyle.BackColor = System.Drawing.Color.LightGray; // Строка с состояниями реле
                    e.CellStyle.SelectionBackColor = e.CellStyle.BackColor;
                }
            }


        }

        private void gr8_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only the output row reacts to clicks; clicks on other rows and header clicks (index
            // -1) are ignored.
            if (e.RowIndex == 3 && e.ColumnIndex >= 0 && e.ColumnIndex < gr8.ColumnCount)
            {
                object o = gr8.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                if (o != null)
                {
                    if (e.RowIndex == 3 && gr8.Rows[2].Cells[e.ColumnIndex].Value.ToString() == "A") // Строка с выбором ручного управления, помеченная часть - ручная доступна к изменению
                    {
                        // The cell toggles between 0 and 1, and any value other than "0" becomes
                        // 0.
                        if (o.ToString() == "0") gr8.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = (byte)1;
                        else gr8.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = (byte)0;
                        // Запишем освещение и перечитаем состояние реле
                        di = MainVar.GetBitRow(gr8, e.RowIndex);
                        // The whole 8-bit row is queued as one holding-register write, not just
                        // the clicked bit.
                        MainVar.AddRegisterToWrite(Registers.WriteHolding, (ushort)(100 * ModulBaseAddr + regOUT), di);
                        // This is the same merge as in RefreshInputData, so the two copies must
                        // stay identical.
                        valRelay = 0;
                        for (int idx = 0; idx < 8; idx++)
                        {
                            if (MainVar.GetBit(valManual, idx) == 1)
                            {  // Для включенных ручных ключей состояние теперь определяется их состояниями
                                if (MainVar.GetBit(valManual_on, idx) == 1) valRelay = MainVar.SetBit(valRelay, idx);
                            }
                            else // Для выключенных ручных ключей состояние определяется состоянием реле
                            {
                                if (MainVar.GetBit(di, idx) == 1) valRelay = MainVar.SetBit(valRelay, idx);
                            }
                        }
                        sw = valRelay;
                        MainVar.ResetLeDsRelay(gr8, grManual, 1, di, 0, valRelay);
                        MainVar.AddBitRow(gr8, valRelay, 0);
                        // This makes the next RefreshInputData skip reading regOUT once, so the di
                        // set here isn't replaced by a register read in that cycle.
                        manualclick = true;
                    }
                }
            }
        }
        private void grManual_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Row 3 is the default-output row and takes the default colour; rows 0 to 2 take the
            // config colour.
            if (e.RowIndex == 3) { e.CellStyle.BackColor = MainVar.DefaultColor; e.CellStyle.SelectionBackColor = e.CellStyle.BackColor; }
            else { e.CellStyle.BackColor = MainVar.ConfigColor; e.CellStyle.SelectionBackColor = e.CellStyle.BackColor; }
        }
        private void grManual_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.RowIndex <= 3 && e.ColumnIndex >= 0 && e.ColumnIndex < grManual.ColumnCount)
            {
                // Row 3 can be edited only when MainVar.isDefEnabled is set, and rows 0 to 2 only
                // when MainVar.isConfEnabled is set.
                if (e.RowIndex == 3) { if (!MainVar.isDefEnabled) return; } else { if (!MainVar.isConfEnabled) return; }
                object o = grManual.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                if (o != null)
                {
                    if (o.ToString() == "0") grManual.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = (byte)1;
                    else grManual.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = (byte)0;
                    MainVar.ResetLeDsRelay(gr8, grManual, 1, di, 0, valRelay);
                    ushort val = MainVar.GetBitRow(grManual, e.RowIndex);
                    // The row index selects the register: 0 is red (30), 1 is green (31), 2 is
                    // inversion (32) and 3 is default (70), each offset by 100 * ModulBaseAddr.
                    if (e.RowIndex == 0) MainVar.AddRegisterToWrite(Registers.WriteHolding, (ushort)(regRed + 100 * ModulBaseAddr), val);
                    else if (e.RowIndex == 1) MainVar.AddRegisterToWrite(Registers.WriteHolding, (ushort)(regGreen + 100 * ModulBaseAddr), val);
                    else if (e.RowIndex == 2) MainVar.AddRegisterToWrite(Registers.WriteHolding, (ushort)(regILed + 100 * ModulBaseAddr), val);
                    else if (e.RowIndex == 3) MainVar.AddRegisterToWrite(Registers.WriteHolding, (ushort)(regDefault + 100 * ModulBaseAddr), val);
                }
            }
        }

        public override void SaveConfig(StreamWriter outStream)
        {
            // Any exception stops the output silently, which can leave a partial block in the
            // stream.
            try
            {
                outStream.WriteLine("");
                // In multi-slave mode the BA field is written as 0; otherwise it is the base
                // address times 100.
                outStream.WriteLine("{0}e8hl: HW={1}, SW={2}, BA={3}", MainVar.GetModSlave(ModulNum), modHw, modSw, (modbus.MultiSlaveMode ? 0 : ModulBaseAddr * 100));
                // The multiadress line is written only when Config.Instance.modtype is 0.
                if (Config.Instance.modtype == 0) outStream.WriteLine("multiadress={0}", (modbus.MultiSlaveMode ? "on" : "off"));
                byte ba = (byte)ModulBaseAddr;
                MainVar.WriteRegisterLine(outStream, 'H', regOUT + 100 * ba, di, "OD out {0}", MainVar.Coils(regOUT, 8, ba));

                // The holding-register lines ('H') take the LED and default values from the
                // grManual rows as shown, not from a fresh read.
                MainVar.WriteRegisterLine(outStream, 'H', regRed + 100 * ba, MainVar.GetBitRow(grManual, 0), "red leds {0}", MainVar.Coils(regRed, 8, ba));
                MainVar.WriteRegisterLine(outStream, 'H', regGreen + 100 * ba, MainVar.GetBitRow(grManual, 1), "green leds {0}", MainVar.Coils(regGreen, 8, ba));
                MainVar.WriteRegisterLine(outStream, 'H', regILed + 100 * ba, MainVar.GetBitRow(grManual, 2), "leds inversion {0}", MainVar.Coils(regILed, 8, ba));
                MainVar.WriteRegisterLine(outStream, 'H', regDefault + 100 * ba, MainVar.GetBitRow(grManual, 3), "default OD out {0}", MainVar.Coils(regDefault, 8, ba));
                // The manual key states are written as input-register lines ('I') from the values
                // cached by the last successful refresh.
                MainVar.WriteRegisterLine(outStream, 'I', regMan + 100 * ba, valManual, "manual {0}", MainVar.InputStatus(regMan, 8, ba));
                MainVar.WriteRegisterLine(outStream, 'I', regManOn + 100 * ba, valManual_on, "manual_on {0}", MainVar.InputStatus(regManOn, 8, ba));
            }
            catch { }
        }
    }
}
