/*
 * Holds the shared settings and state of a modular Modbus device tool, and the static helpers the
 * forms use. Register writes are queued with AddRegisterToWrite, or with WriteRegisterLine while
 * WriteToHWMode is set, and WriteAllNeedRegisters sends them through the one shared modbus
 * instance. Failed writes stay queued for the next call. Bit helpers turn 16- and 32-bit register
 * words into DataGridView rows of 0/1 cells and back. The LED painters choose a gray, red, green
 * or orange image for each column from a live bit and three rows of a manual grid. Other helpers
 * map sensor unit codes to list indices, format config-log lines and parse them back, and build
 * coil and input-status address labels.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO.Ports;

namespace ModularSystem
{
    /// <summary>
    /// Every member is static, so all forms share one copy of this state, including the write queue
    /// and SlaveId.
    /// </summary>
    public static class MainVar
    {
        public static int MaxModuleCount = 15;
        /// <summary>
        /// A non-generic SortedList, so entries keep sorted key order.
        /// </summary>
        public static SortedList ModList = new SortedList();
        /// <summary>
        /// When set, ResetLeDsRelay also calls this form's RefreshF32LED after repainting a grid.
        /// </summary>
        public static MainF mainF = null;

        public static bool doRecreate = false;

        /// <summary>
        /// These arrays hold display text only, ordered from highest to lowest rate; a caller has
        /// to parse the chosen string to get a number.
        /// </summary>
        public static string[] BaudRates = { "230400",
                                           "115200", "57600", "38400", "19200", "9600", "4800",
                                           "2400", "1200", "600", "300", "100"};
        public static string[] DataBits = { "5", "6", "7", "8" };
        /// <summary>
        /// The order matches the indices handled by Int2Parity, so a list index picked here can be
        /// passed straight to it.
        /// </summary>
        public static string[] Parity = { "None", "Odd", "Even", "Mark", "Space" };
        /// <summary>
        /// The order matches Int2StopBits: index 0 is One, 1 is OnePointFive, 2 is Two.
        /// </summary>
        public static string[] StopB = { "1", "1.5", "2" };

        public static Color ConfigColor = Color.LightGreen;
        public static Color DefaultColor = Color.SkyBlue;
        public static Color LockingColor = Color.LightPink;
        public static Color ErrorColor = Color.LightCoral;

        public static bool isConfEnabled = false;
        public static bool isDefEnabled = false;

        public static System.Collections.ArrayList ExtChList = new System.Collections.ArrayList();

        /// <summary>
        /// The one Modbus client that WriteAllNeedRegisters sends every queued write through.
        /// </summary>
        public static readonly modbus mb = new modbus();

        public static bool ReadOffline = false;
        public static int OfflineRefreshCnt = 0;

        public static bool LoadFromHW = false;

        /// <summary>
        /// Base slave address; GetModSlave adds a module number to it, and every queued write is
        /// sent to it.
        /// </summary>
        public static byte SlaveId = 0;
        /// <summary>
        /// While true, WriteRegisterLine queues holding-register values for the device instead of
        /// writing log text.
        /// </summary>
        public static bool WriteToHWMode = false;

        /// <summary>
        /// These are the standard Modbus function codes for reading holding registers (3) and input
        /// registers (4).
        /// </summary>
        public const byte READ_HOLDING_REGISTERS = 3;
        public const byte READ_INPUT_REGISTERS = 4;

        #region Need to write Registers

        /// <summary>
        /// One pending single-register write. In multi-slave mode Num packs a module number and a
        /// register number as module*100 + register.
        /// </summary>
        public struct WrStruct
        {
            public Registers Type;
            public UInt16 Num;
            public UInt16 Val;
        }

        /// <summary>
        /// Guards WriteRegisters and ErrWrRegisters in the two queue methods below.
        /// AddRegisterToWrite blocks while a flush is running, because the flush holds this lock
        /// during all of its bus writes.
        /// </summary>
        static readonly object WrLock = new object();

        /// <summary>
        /// The list is public, so code that touches it directly bypasses WrLock and the duplicate
        /// removal in AddRegisterToWrite.
        /// </summary>
        public static List<WrStruct> WriteRegisters = new List<WrStruct>();
        /// <summary>
        /// Scratch list, refilled on each flush with the entries whose write got no reply bytes.
        /// </summary>
        private static readonly List<WrStruct> ErrWrRegisters = new List<WrStruct>();

        /// <summary>
        /// Sends each queued write and returns true only when the queue ends up empty. Entries that
        /// fail stay queued, in their old order, for a retry on the next call.
        /// </summary>
        public static bool WriteAllNeedRegisters()
        {
            try
            {
                lock (WrLock)
                {
                    // An empty queue counts as success, so a caller can run this every cycle
                    // without checking first.
                    if (WriteRegisters.Count <= 0)
                        return true;

                    ErrWrRegisters.Clear();

                    foreach (WrStruct reg in WriteRegisters)
                    {
                        byte[] b = null;

                        // In multi-slave mode the packed number is split. Num 305 gives module 3
                        // (305 / 100) and register 5 (305 % 100).
                        if(modbus.MultiSlaveMode)
                        {
                            Int32 mNum = reg.Num / 100;
                            b = mb.WriteSingleRegister((Byte)reg.Type, SlaveId, (UInt16)(reg.Num % 100), reg.Val, mNum);
                        }
                        else
                            b = mb.WriteSingleRegister((Byte)reg.Type, SlaveId, reg.Num, reg.Val,0);

                        // A null or empty reply is treated as a failed write. Any other byte array
                        // counts as success, whatever its content.
                        if (b == null || b.Length == 0)
                            ErrWrRegisters.Add(reg);
                    }

                    if (ErrWrRegisters.Count == 0)
                    {
                        WriteRegisters.Clear();
                        return true;
                    }

                    // The queue is replaced by a fresh copy of the failures, so the next call
                    // retries only those entries.
                    WriteRegisters = new List<WrStruct>(ErrWrRegisters);

                    return false;

                }
            }
            catch
            {
                // If an exception is thrown, the queue is left unchanged, and every entry in it is
                // sent again on the next call.
                return false;
            }
        }

        /// <summary>
        /// Queues a write and always returns true. When entries are added only through here, each
        /// type and number pair has at most one pending entry, and the newest value moves to the
        /// end of the queue.
        /// </summary>
        public static bool AddRegisterToWrite(Registers type, UInt16 regNum, UInt16 data)
        {
            lock (WrLock)
            {
                //Delete old "writes" to THIS register before.
                int foundIndex = WriteRegisters.FindLastIndex(x => x.Type == type && x.Num == regNum);
                // Removing the older entry keeps a stale value from being sent after the new one,
                // and stops one register from being written twice in a single flush.
                if(foundIndex >= 0)
                    WriteRegisters.RemoveAt(foundIndex);

                WrStruct wr = new WrStruct { Type = type, Num = regNum, Val = data };

                WriteRegisters.Add(wr);
                return true;

            }

        }
        #endregion

        /// <summary>
        /// Maps a list index to SerialPort parity in the order of the Parity array. Any index
        /// outside 0..4 falls back to None.
        /// </summary>
        public static System.IO.Ports.Parity Int2Parity(int idx)
        {
            switch (idx)
            {
                case 0: return System.IO.Ports.Parity.None;
                case 1: return System.IO.Ports.Parity.Odd;
                case 2: return System.IO.Ports.Parity.Even;
                case 3: return System.IO.Ports.Parity.Mark;
                case 4: return System.IO.Ports.Parity.Space;

                default: return System.IO.Ports.Parity.None;
            }
        }

        /// <summary>
        /// Maps a list index to StopBits in the order of the StopB array. Any other index returns
        /// StopBits.None.
        /// </summary>
        public static StopBits Int2StopBits(int idx)
        {
            switch (idx)
            {
                case 0: return StopBits.One;
                case 1: return StopBits.OnePointFive;
                case 2: return StopBits.Two;

                default: return StopBits.None;
            }
        }

        #region Bit
        /// <summary>
        /// Returns bit bitNumber of i as 0 or 1. BitArray bit k is bit k%8 of byte k/8, and
        /// GetBytes yields the low byte first on a little-endian machine, so bit 0 is the least
        /// significant. Indices outside 0..15 throw ArgumentOutOfRangeException.
        /// </summary>
        public static byte GetBit(UInt16 i, int bitNumber)
        {
            System.Collections.BitArray b = new System.Collections.BitArray(BitConverter.GetBytes(i));
            return (byte)(b.Get(bitNumber) ? 1 : 0);
        }

        /// <summary>
        /// Same as the 16-bit overload, with valid bit numbers 0..31.
        /// </summary>
        public static byte GetBit(UInt32 i, int bitNumber)
        {
            System.Collections.BitArray b = new System.Collections.BitArray(BitConverter.GetBytes(i));
            return (byte)(b.Get(bitNumber) ? 1 : 0);
        }

        /// <summary>
        /// ORs in a one-hot mask. SetBit(0x0001, 4) gives 0x0011. The cast back to UInt16 drops any
        /// mask bit above 15, so bitNumber 16 or more leaves the value as it was.
        /// </summary>
        public static UInt16 SetBit(UInt16 i, int bitNumber)
        {
            Int32 val = 1 << bitNumber;
            var res = i | val;

            return (UInt16)res;
        }

        /// <summary>
        /// Clears one bit with an AND of the inverted mask. UnSetBit(0x0011, 0) gives 0x0010.
        /// </summary>
        public static UInt16 UnSetBit(UInt16 i, int bitNumber)
        {
            Int32 val = 1 << bitNumber;
            var res = i & ~val;

            return (UInt16)res;
        }

        /// <summary>
        /// Here uint | int widens to long. For bitNumber 31 the negative mask sign-extends, but the
        /// cast to UInt32 keeps only the low 32 bits, so the result is still i with bit 31 set.
        /// </summary>
        public static UInt32 SetBit(UInt32 i, int bitNumber)
        {
            Int32 val = 1 << bitNumber;
            var res = i | val;

            return (UInt32)res;
        }

        /// <summary>
        /// Like the 32-bit SetBit, the long intermediate is cut back to the low 32 bits, so only
        /// the chosen bit is cleared.
        /// </summary>
        public static UInt32 UnSetBit(UInt32 i, int bitNumber)
        {
            Int32 val = 1 << bitNumber;
            var res = i & ~val;

            return (UInt32)res;
        }

        #endregion

        #region Image

        /// <summary>
        /// Picks the LED image for column bitNum. grManual must have three rows from rowRed: a red
        /// flag, a green flag and a message-active flag, each holding "1" or something else. An
        /// empty cell throws NullReferenceException here.
        /// </summary>
        public static Image GetImage(DataGridView grManual, int bitNum, UInt32 dat, int rowRed)
        {
            if (grManual.RowCount > (rowRed + 2))
            {
                // Bit bitNum of the live data word says whether the LED output is on.
                bool ledAct = GetBit(dat, bitNum) == 1;                        //MSG
                bool msgRed = grManual.Rows[rowRed + 0].Cells[bitNum].Value.ToString() == "1";
                bool msgGreen = grManual.Rows[rowRed + 1].Cells[bitNum].Value.ToString() == "1";
                bool msgAct = grManual.Rows[rowRed + 2].Cells[bitNum].Value.ToString() == "1";

                // The LED is colored when the live bit and the message flag differ. With live 1
                // and message 0 it is lit, and with both at 1 it is gray.
                if (ledAct ^ msgAct) //exklusives Oder
                {
                    // Red and green together give orange. With neither flag set the code falls
                    // through to gray.
                    if (msgRed & msgGreen) return Properties.Resources.orange;
                    else if (msgRed) return Properties.Resources.red;
                    else if (msgGreen) return Properties.Resources.green;
                }
            }

            // Also returned when the manual grid has fewer than rowRed + 3 rows.
            return Properties.Resources.gray;
        }

        /// <summary>
        /// Same color choice as GetImage, but each returned bitmap carries a Tag: 0 gray, 1 orange,
        /// 2 red, 3 green. ResetLed32 compares these tags. The external masks are indexed by
        /// startIdx + colNum, so one 32-bit mask can cover two 16-column grids.
        /// </summary>
        public static Image GetImage32(DataGridView grManual, UInt16[] maps, int colNum, int rowRed, int startIdx,
            Boolean?[] extIn, UInt32 extLedsActive, UInt32 extLedCtrlRed, UInt32 extLedCtrlGreen)
        {
            Bitmap bmp;

            // The row check comes before everything else, so with too few manual rows even
            // externally controlled LEDs show gray.
            if (grManual.RowCount > (rowRed + 2))
            {

                //if external ctrl is activated.
                if (Convert.ToBoolean(extLedsActive >> startIdx + colNum & 1))
                {
                    // When a column is under external control, its color comes only from the two
                    // external masks, and the manual grid and extIn are not read. With both mask
                    // bits at 0 the result is gray.
                    bool msgRed = Convert.ToBoolean(extLedCtrlRed >> startIdx + colNum & 1);
                    bool msgGreen = Convert.ToBoolean(extLedCtrlGreen >> startIdx + colNum & 1);

                    if (msgRed & msgGreen) { bmp = Properties.Resources.orange; bmp.Tag = 1; return bmp; }
                    else if (msgRed) { bmp = Properties.Resources.red; bmp.Tag = 2; return bmp; }
                    else if (msgGreen) { bmp = Properties.Resources.green; bmp.Tag = 3; return bmp; }
                }
                else //if not -> just set what is comming from bus
                {
                    // extIn is indexed by column alone, without startIdx, unlike the masks above.
                    Boolean? ledAct = extIn[colNum];

                    //INput not needed or not availible....
                    if (!ledAct.HasValue)
                    {
                        bmp = Properties.Resources.gray;
                        bmp.Tag = 0; return bmp;
                    }

                    bool msgRed = grManual.Rows[rowRed + 0].Cells[colNum].Value.ToString() == "1";
                    bool msgGreen = grManual.Rows[rowRed + 1].Cells[colNum].Value.ToString() == "1";
                    bool msgAct = grManual.Rows[rowRed + 2].Cells[colNum].Value.ToString() == "1";

                    // Same XOR rule as GetImage, using the nullable input value.
                    if (ledAct.Value ^ msgAct) //exklusives Oder
                    {
                        if (msgRed & msgGreen) { bmp = Properties.Resources.orange; bmp.Tag = 1; return bmp; }
                        else if (msgRed) { bmp = Properties.Resources.red; bmp.Tag = 2; return bmp; }
                        else if (msgGreen) { bmp = Properties.Resources.green; bmp.Tag = 3; return bmp; }
                    }
                }
            }

            // Gray with Tag 0 is the fallback for every path that does not return a color.
            bmp = Properties.Resources.gray;
            bmp.Tag = 0;
            return bmp;
        }

        /// <summary>
        /// Colors a column by a relay mask. For columns whose relay bit is set, the LED shows the
        /// red and green flags whenever the message flag is 0.
        /// </summary>
        public static Image GetImageRelay(DataGridView grManual, int bitNum, UInt16 dat, int rowRed, UInt16 relay)
        {
            if (grManual.RowCount > (rowRed + 2))
            {
                // dat is masked by relay first, so ledAct can be 1 only in relay columns. In the
                // else branch below it is always 0, and the XOR reduces to msgAct alone.
                bool ledAct = GetBit((UInt16)(dat & relay), bitNum) == 1;                        //MSG
                bool msgRed = grManual.Rows[rowRed + 0].Cells[bitNum].Value.ToString() == "1";
                bool msgGreen = grManual.Rows[rowRed + 1].Cells[bitNum].Value.ToString() == "1";
                bool msgAct = grManual.Rows[rowRed + 2].Cells[bitNum].Value.ToString() == "1";

                // The relay bit picks which rule applies to this column.
                if (GetBit(relay, bitNum) == 1)
                {
                    #region Relays -> no message availible.

                    if (!msgAct) //only if no message
                    {
                        //Red...
                        if (msgRed & msgGreen) return Properties.Resources.orange;
                        else if (msgRed) return Properties.Resources.red;
                        else if (msgGreen) return Properties.Resources.green;
                    }
                    #endregion
                }
                else
                {
                    #region Msgs
                    if (ledAct ^ msgAct) //exklusives Oder
                    {
                        if (msgRed & msgGreen) return Properties.Resources.orange;
                        else if (msgRed) return Properties.Resources.red;
                        else if (msgGreen) return Properties.Resources.green;
                    }
                    #endregion
                }
            }

            return Properties.Resources.gray;
        }

        /// <summary>
        /// Same as GetImageRelay, but ledAct comes from the relay bit itself, so in the else branch
        /// it is again 0 and the colored result depends only on msgAct.
        /// </summary>
        public static Image GetImageRelayMaps(DataGridView grManual, int bitNum, UInt16[] maps, int rowRed, UInt16 relay)
        {
            if (grManual.RowCount > (rowRed + 2))
            {
                bool ledAct = GetBit(relay, bitNum) == 1;
                bool msgRed = grManual.Rows[rowRed + 0].Cells[bitNum].Value.ToString() == "1";
                bool msgGreen = grManual.Rows[rowRed + 1].Cells[bitNum].Value.ToString() == "1";
                bool msgAct = grManual.Rows[rowRed + 2].Cells[bitNum].Value.ToString() == "1";

                if (GetBit(relay, bitNum) == 1)
                {
                    #region Relays -> no message availible.

                    if (!msgAct) //only if no message
                    {
                        //Red...
                        if (msgRed & msgGreen) return Properties.Resources.orange;
                        else if (msgRed) return Properties.Resources.red;
                        else if (msgGreen) return Properties.Resources.green;
                    } 
                    #endregion
                }
                else
                {
                    #region Msgs
                    if (ledAct ^ msgAct) //exklusives Oder
                    {
                        if (msgRed & msgGreen) return Properties.Resources.orange;
                        else if (msgRed) return Properties.Resources.red;
                        else if (msgGreen) return Properties.Resources.green;
                    } 
                    #endregion
                }
            }

            return Properties.Resources.gray;
        }

        /// <summary>
        /// Repaints one row of the LED grid, one image per column. Any exception, such as an empty
        /// manual cell or a bad row index, ends the loop silently and leaves the later columns
        /// unchanged.
        /// </summary>
        public static void ResetLeDs(DataGridView grLed, DataGridView grManual, int rowNum, ushort dat, int rowRed)
        {
            try
            {
                for (int i = 0; i < grLed.ColumnCount; i++)
                {
                    grLed.Rows[rowNum].Cells[i].Value = GetImage(grManual, i, dat, rowRed);
                }
            }
            catch { }
        }

        /// <summary>
        /// Repaints one row of the LED grid, but only writes a cell whose value is empty, has no
        /// Tag, or has a different Tag, so cells whose color is unchanged are left alone.
        /// </summary>
        public static void ResetLed32(DataGridView grLed, DataGridView grManual, int rowNum, UInt16[] maps, int rowRed, int startIdx,
            Boolean?[] extIn, UInt32 extLedsActive, UInt32 extLedCtrlRed, UInt32 extLedCtrlGreen)
        {
            try
            {
                for (int i = 0; i < grLed.ColumnCount; i++)
                {
                    // 1..16,17..32
                    Image img = GetImage32(grManual, maps, i, rowRed, startIdx, extIn, extLedsActive, extLedCtrlRed, extLedCtrlGreen);
                    var dat = grLed.Rows[rowNum].Cells[i].Value;

                    // The null Tag check must come before the int cast, because unboxing null
                    // would throw. A non-Bitmap cell value throws InvalidCastException, which the
                    // catch swallows, stopping the row.
                    if(dat == null)
                        grLed.Rows[rowNum].Cells[i].Value = img;
                    else if (((Bitmap)(dat)).Tag == null || (int)((Bitmap)(dat)).Tag != (int)img.Tag)
                        grLed.Rows[rowNum].Cells[i].Value = img;

                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// After a full repaint, the main form is asked to refresh its LEDs. If any column throws,
        /// that refresh is skipped as well.
        /// </summary>
        public static void ResetLeDsRelay(DataGridView grLed, DataGridView grManual, int rowNum, ushort dat, int rowRed, ushort relay)
        {
            try
            {
                for (int i = 0; i < grLed.ColumnCount; i++)
                {
                    grLed.Rows[rowNum].Cells[i].Value = GetImageRelay(grManual, i, dat, rowRed, relay);
                }

                if (mainF != null)
                    mainF.RefreshF32LED();

            }
            catch { }
        }

        /// <summary>
        /// Relay-mask version of ResetLeDs. Its errors are swallowed in the same way.
        /// </summary>
        public static void ResetLeDsRelayMaps(DataGridView grLed, DataGridView grManual, int rowNum, UInt16[] maps, int rowRed, UInt16 relay)
        {
            try
            {
                for (int i = 0; i < grLed.ColumnCount; i++)
                {
                    grLed.Rows[rowNum].Cells[i].Value = GetImageRelayMaps(grManual, i, maps, rowRed, relay);
                }
            }
            catch { }
        }

        #endregion

        #region DataGridView Add Row

        /// <summary>
        /// Writes the bits of dat into a row as bytes 0/1, where column i gets bit i. A row index
        /// at or past the end is replaced by the index of a newly appended row, so a caller passing
        /// 5 to a 2-row grid fills row 2.
        /// </summary>
        public static void AddBitRow(DataGridView gr, UInt16 dat, int rownum)
        {
            try
            {
                // Add one row at a time  
                if (!(gr.Rows.Count > rownum))
                    rownum = gr.Rows.Add();

                for (int i = 0; i < gr.ColumnCount; i++)
                {
                    gr.Rows[rownum].Cells[i].Value = GetBit(dat, i);
                }
            }
            catch { }
        }

        /// <summary>
        /// Like AddBitRow, but columns whose pwm_active bit is set show the duty instead: "0" at 0,
        /// "1" at 100 or more, and "x" for anything between. These string cells still read back
        /// through GetBitRow, because it compares ToString() with "1".
        /// </summary>
        public static void AddBitRowOC(DataGridView gr, UInt16 dat, int rownum, UInt16 pwm_active, float[] pwmVals)
        {
            try
            {
                // Add one row at a time  
                if (!(gr.Rows.Count > rownum))
                    rownum = gr.Rows.Add();

                for (int i = 0; i < gr.ColumnCount; i++)
                {
                    //check if PWM is active!
                    if (GetBit(pwm_active, i) == 0) // ... no
                        gr.Rows[rownum].Cells[i].Value = GetBit(dat, i);
                    else //yes -> so display properly...
                    {
                        // pwmVals must have at least as many entries as there are PWM columns. An
                        // index past its end throws, the catch ends the loop, and the rest of the
                        // row is left as it was.
                        if (pwmVals[i] == 0f)
                            gr.Rows[rownum].Cells[i].Value = "0";
                        else if (pwmVals[i] >= 100f)
                            gr.Rows[rownum].Cells[i].Value = "1";
                        else
                            gr.Rows[rownum].Cells[i].Value = "x";
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Always appends a new row, unlike the overload that takes a row number.
        /// </summary>
        public static void AddBitRow(DataGridView gr, UInt16 dat)
        {
            try
            {
                // Add one row at a time  
                int rownum = gr.Rows.Add();

                for (int i = 0; i < gr.ColumnCount; i++)
                    gr.Rows[rownum].Cells[i].Value = GetBit(dat, i);
            }
            catch { }
        }

        /// <summary>
        /// Fills a row with one bit plane: column i gets bit bitNum of dat[i + startIdx]. With
        /// startIdx 16, column 0 reads dat[16], which covers channels 17..32.
        /// </summary>
        public static void AddBitRow32(DataGridView gr, UInt16[] dat, int bitNum, int startIdx)
        {
            try
            {
                // Add one row at a time  
                int rownum = gr.Rows.Add();

                for (int i = 0; i < gr.ColumnCount; i++)
                    gr.Rows[rownum].Cells[i].Value = GetBit(dat[i + startIdx], bitNum); //17..32

            }
            catch { }
        }

        /// <summary>
        /// Shows the character 'A' where the mask m has a 0; otherwise shows byte 1 or 0 from m_on.
        /// This method has no try/catch, so errors reach the caller. GetBitRow later reads an 'A'
        /// cell as 0.
        /// </summary>
        public static void AddBitRowManual(DataGridView gr, UInt16 m, UInt16 m_on, int rownum)
        {
            if (!(gr.Rows.Count > rownum))
                rownum = gr.Rows.Add();

            for (int i = 0; i < gr.ColumnCount; i++)
            {
                if (GetBit(m, i) == 0)
                    gr.Rows[rownum].Cells[i].Value = 'A';
                else if (GetBit(m_on, i) == 1)
                    gr.Rows[rownum].Cells[i].Value = (byte)1;
                else
                    gr.Rows[rownum].Cells[i].Value = (byte)0;
            }
        }

        #endregion

        #region Set/Get Gri d

        /// <summary>
        /// Reads a bit row back into a word: each cell whose text is "1" sets bit i. Cells holding
        /// 'A', "x" or 0 give 0, an empty cell throws, and columns past 15 have no effect because
        /// SetBit truncates to 16 bits.
        /// </summary>
        public static UInt16 GetBitRow(DataGridView gr, Int32 rowIdx)
        {
            UInt16 msgOut = 0;

            DataGridViewRow dr = gr.Rows[rowIdx];

            for (int i = 0; i < gr.ColumnCount; i++)
                if (dr.Cells[i].Value.ToString() == "1")
                    msgOut = SetBit(msgOut, i);

            return msgOut;
        }
        #endregion

        #region Misc.

        /// <summary>
        /// Names unit codes 0..18. Any other index gives an empty string.
        /// </summary>
        public static String Idx2UnitName(int idx)
        {
            switch (idx)
            {
                case 0: return "voltage 0..10V [mV]";
                case 1: return "resistance 0..6553,5 [0,1 Ohm]";
                case 2: return "LM135 [0,1°C]";
                case 3: return "PT1000 [0,1°C]";
                case 4: return "Ni1000 [0,1°C]";
                case 5: return "Ni1000TK5000 [0,1°C]";
                case 6: return "Siemens T1 [0,1°C]";

                case 7: return "current 0..20000 [uA]";
                case 8: return "0..65535 [dig in counter value]";

                case 9: return "PT100 [0,1°C]";
                case 10: return "KTY81/110 [0,1°C]";
                case 11: return "KTY81/210 [0,1°C]";

                case 12: return "resistance 0..65535 Ohm, [Ohm]";
                case 13: return "resistance 0..655350 Ohm, [10 Ohm]";
                case 14: return "resistance 0..6553500 Ohm, [100 Ohm]";

                case 15: return "NTC 5K [0,1°C]";
                case 16: return "NTC 10K [0,1°C]";
                case 17: return "NTC 20K [0,1°C]";
                case 18: return "NTC 1.8K [0,1°C]";
                    

                default: return "";
            }
        }

        /// <summary>
        /// Maps a device unit code to a list index for a list without codes 2, 7 and 8, which
        /// return -1. Idx2Unit reverses it: code 9 gives index 6, and Idx2Unit(6) gives 9 again.
        /// </summary>
        public static Int32 Unit2Idx(UInt16 unit)
        {
            switch (unit)
            {
                case 0: return 0;
                case 1: return 1;
                case 2: return -1;
                case 3: return 2;
                case 4: return 3;
                case 5: return 4;
                case 6: return 5;
                case 7: return -1;
                case 8: return -1;
                case 9: return 6;
                case 10: return 7;
                case 11: return 8;

                default: return -1;
            }
        }
        /// <summary>
        /// Maps unit codes to a list index for the NTC list. Codes 0 and 1 both give index 0, and
        /// 2, 7, 8 and any unknown code give -1.
        /// </summary>
        public static Int32 Unit2IdxNtc(UInt16 unit)
        {
            switch (unit)
            {
                case 0: return 0;
                case 1: return 0;
                case 2: return -1;
                case 3: return 1;
                case 4: return 2;
                case 5: return 3;
                case 6: return 4;
                case 7: return -1;
                case 8: return -1;
                case 9: return 5;
                case 10: return 6;
                case 11: return 7;

                case 12: return 8;
                case 13: return 9;
                case 14: return 10;

                case 15: return 11; //5k
                case 16: return 12; //10k
                case 17: return 13; //20k
                case 18: return 14; //1,8k

                default: return -1;
            }
        }

        /// <summary>
        /// Inverse of Unit2Idx. Any index outside 0..8, including -1, returns unit code 8.
        /// </summary>
        public static UInt16 Idx2Unit(int idx)
        {
            switch (idx)
            {
                case 0: return 0;
                case 1: return 1;
                case 2: return 3;
                case 3: return 4;
                case 4: return 5;
                case 5: return 6;
                case 6: return 9;

                case 7: return 10;
                case 8: return 11;
                default: return 8;
            }
        }

        /// <summary>
        /// Inverse of Unit2IdxNtc. Index 0 returns 1, so unit code 0 comes back as 1 after a round
        /// trip, and unknown indices return 0.
        /// </summary>
        public static UInt16 Idx2UnitNtc(int idx)
        {
            switch (idx)
            {
                case 0: return 1;
 
                case 1: return 3;
                case 2: return 4;
                case 3: return 5;
                case 4: return 6;
                case 5: return 9;

                case 6: return 10;
                case 7: return 11;

                case 8: return 12;
                case 9: return 13;
                case 10: return 14;

                case 11: return 15; //5k
                case 12: return 16; //10k
                case 13: return 17; //20k
                case 14: return 18; //1,8k

                default: return 0;
            }
        }
        #endregion

        #region get val via controls

        /// <summary>
        /// Builds a readable value for one channel. The number after the first two characters of
        /// the control name is a 1-based channel, the control text chooses the scaling, and reg is
        /// indexed by that channel minus one.
        /// </summary>
        public static string GetVal(Control cb, UInt16[] reg)
        {
            if (cb == null) return "";

            string unit = "-";

            // A name such as "cb3" gives Substring "3" and channel index 2. A name whose tail is
            // not a plain number makes int.Parse throw.
            int ch = int.Parse(cb.Name.Substring(2)) - 1; //pt_cbox11

            ushort val = reg[ch];
            string strVal = reg[ch].ToString();

            string SensorUnit = "-";
            // With the text "0-10V" and reg[2] = 4500 the value is 4.5, shown with the current
            // culture's decimal separator. Text that matches no case leaves the raw number and "-"
            // as the unit.
            switch (cb.Text)
            {
                case "0-10V": unit = "U"; SensorUnit = "V"; strVal = (reg[ch] / 1000.0).ToString(); break;
                case "RESISTANCE [0,1Ω]": unit = "R"; SensorUnit = "Ω"; strVal = (reg[ch] / 10.0).ToString(); break;
                case "RESISTANCE [1Ω]":
                case "0-65535 Ohm": unit = "R"; SensorUnit = "Ω"; strVal = (reg[ch] / 1).ToString(); break;
                case "RESISTANCE [10Ω]":
                case "0-655350 Ohm": unit = "R"; SensorUnit = "Ω"; strVal = (reg[ch] * 10).ToString(); break;
                case "RESISTANCE [100Ω]":
                case "0-6553500 Ohm": unit = "R"; SensorUnit = "Ω"; strVal = (reg[ch] * 100).ToString(); break;
                // Temperatures are cast to short so that readings below zero keep their sign:
                // 0xFFF6 becomes -10, shown as -1 °C.
                case "PT1000": case "PT100": case "KTY81/110": case "KTY81/210": unit = "T"; SensorUnit = "°C"; strVal = ((short)reg[ch] / 10.0).ToString(); break;
                case "Ni1000": unit = "T"; SensorUnit = "°C"; strVal = ((short)reg[ch] / 10.0).ToString(); break;
                case "Ni1000TK5000":unit = "T"; SensorUnit = "°C"; strVal = ((short)reg[ch] / 10.0).ToString(); break;
                case "T1S": unit = "T"; SensorUnit = "°C"; strVal = ((short)reg[ch] / 10.0).ToString(); break;

                case "NTC 1K":
                case "NTC 5K":
                case "NTC 10K":
                case "NTC 20K":
                case "NTC 50K":
                case "NTC 1k8": unit = "T"; SensorUnit = "°C"; strVal = ((short)reg[ch] / 10.0).ToString(); break;
            }
            unit = "XI";
            // The prefix is always "XI" plus the 1-based channel, so the example above gives "XI3
            // = 4.5 V".
            return string.Format("{0}{1} = {2} {3}",unit, ch + 1, strVal, SensorUnit);
        }

        #endregion

        #region Conv

        /// <summary>
        /// Five gives "0000000000000101b": the value is padded to 16 binary digits and ends with a
        /// "b".
        /// </summary>
        public static String Ushort2Binstr(UInt16 s)
        {
            return Convert.ToString(s, 2).PadLeft(16, '0')+"b";
        }
        #endregion

        #region ConfigLog
        /// <summary>
        /// str is used as a composite format string with args, so literal braces in it have to be
        /// doubled.
        /// </summary>
        public static void WriteLine(System.IO.StreamWriter stream, String str, params Object[] args)
        {
        stream.WriteLine(str, args);
        }

        /// <param name="regType">H or I</param>
        public static void WriteRegisterLine(System.IO.StreamWriter stream, 
            char regType, int regNum, UInt16 regVal, String info, params Object[] infoargs)
        {
            // In hardware-write mode nothing is logged. Only 'H' values are queued, as
            // holding-register writes, and 'I' or any other type is dropped.
            if (WriteToHWMode)
            {
                Registers reg = Registers.WriteHolding;
                
                switch(regType)
                {
                    case 'H':
                        reg = Registers.WriteHolding;
                        break;

                    case 'I':
                        return; //not supported yet...

                    default:
                        return;
                }

                AddRegisterToWrite(reg, (UInt16)regNum, regVal);
                return;
            }

            // Only the register part of a packed module*100 + register number goes into the log
            // text, so 305 is written as 5.
            if (modbus.MultiSlaveMode)
                regNum %= 100;

            String log = "";

            // For 'H', register 5 and value 10, the left part is "HR5  = 10    = 0x000A =
            // 0000000000001010b", padded to 50 characters, followed by "//" and the formatted info
            // text.
            log = String.Format("{0}R{1} = {2} = 0x{3:X4} = {4}", regType, regNum.ToString().PadRight(2),regVal.ToString().PadRight(5),
                    regVal, Ushort2Binstr(regVal)).PadRight(50);

            log = String.Format("{0}//{1}", log, String.Format(info, infoargs));

            stream.WriteLine(log);
        }

        /// <summary>
        /// Reverses WriteRegisterLine: it takes the text between the first and second '=', which is
        /// the padded decimal value, and parses it. For the line above that gives 10. A line with
        /// no '=' throws IndexOutOfRangeException.
        /// </summary>
        public static UInt16 ReadRegisterLine(String line)
        {
            String[] spl = line.Split('=');

            return UInt16.Parse(spl[1].Trim());
        }

        /// <summary>
        /// In multi-slave mode each module has its own address, SlaveId + modNum. SlaveId 1 and
        /// module 2 give "SlaveAdr=3 ", with a trailing space for joining. In single-slave mode it
        /// returns an empty string.
        /// </summary>
        public static string GetModSlave(int modNum)
        {
            if (modbus.MultiSlaveMode)
            {
                return "SlaveAdr=" + (SlaveId + modNum) + " ";
            }
            else
                return "";
        }

        #endregion

        #region GridView

        /// <summary>
        /// Centers every header and cell and turns off column sorting. The bit and LED grids are
        /// read by fixed row positions such as rowRed, which a sort would reorder.
        /// </summary>
        public static void SetGridAlign(DataGridView gr)
        {
            // Align cell contents to center of column  
            gr.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            gr.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            foreach(DataGridViewColumn col in gr.Columns)
            {
                col.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }

        #endregion


        #region Prettify Strings
        /// <summary>
        /// Labels the coil range for 16-bit word i of module mNum, with each module 1600 addresses
        /// apart. For i = 2, bitCnt 8 and mNum 1 it gives "(coils 1632..1639)".
        /// </summary>
        public static string Coils(Int32 i, Int32 bitCnt, Int32 mNum)
        {
            return String.Format("(coils {0}..{1})", i * 16 + mNum * 1600, ((i + 1) * 16 - 1) - (16 - bitCnt) + mNum * 1600);
        }

        /// <summary>
        /// The offset moves only the start address, so with offset 4 the example above reads
        /// "(coils 1636..1639)".
        /// </summary>
        public static string CoilsWithOffset(Int32 i, Int32 bitCnt, Int32 offset, Int32 mNum)
        {
            return String.Format("(coils {0}..{1})", i * 16 + mNum * 1600 + offset, ((i + 1) * 16 - 1) - (16 - bitCnt) + mNum * 1600);
        }

        /// <summary>
        /// Uses the same address rule as Coils, but prints a single address when the word has only
        /// one bit.
        /// </summary>
        public static string InputStatus(Int32 i, Int32 bitCnt, Int32 mNum)
        {
            if (bitCnt == 1)
                return String.Format("(input status {0})", i * 16  + mNum * 1600);
            else
                return String.Format("(input status {0}..{1})", i * 16 + mNum * 1600, ((i + 1) * 16 - 1) - (16 - bitCnt) + mNum * 1600);
        }
        #endregion

    }
}
