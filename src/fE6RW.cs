/*
 * Shows and edits a six-channel output module over Modbus through two grids. ReadRegisters loads
 * the output word into di, and three configuration words plus a default word into grManual. It
 * then calls RefreshInputData, which reads the two manual-mode input words, derives the effective
 * output bits into valRelay and redraws gr6. A click on gr6 row 3 or on grManual toggles one bit
 * and queues a holding-register write at offset plus 100 times ModulBaseAddr. The manualclick flag
 * carries one click into the next refresh, and SaveConfig writes the cached values out as text.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.IO;

namespace ModularSystem
{
    public class fE6RW : fModTemplate
    {
        /// <summary>
        /// valManual and valManual_on cache the last words read from regMan and regManOn, so
        /// RefreshInputData can tell when either changes; valRelay holds the derived output bits,
        /// one per channel in bits 0 to 5.
        /// </summary>
        ushort valManual, valManual_on, valRelay = 0;//MANUAL, MANUAL_ON регистры
        /// <summary>
        /// Offsets within a module's block; the address actually sent is offset plus 100 times
        /// ModulBaseAddr. regManOn appears only in SaveConfig, because RefreshInputData reads it as
        /// the second word of a two-word read at regMan.
        /// </summary>
        const ushort regMan = 50,
            regManOn = 51, //регистры чтения ручного режима и инвертирования реле
          regOUT = 0,
          regRed = 30,
          regGreen = 31,
          regILed = 32,

          regDefault = 70;      // регистр конфигурации состояния реле после выключения

        /// <summary>
        /// Row 0 shows valRelay, row 1 holds image cells, row 2 marks manual channels and row 3
        /// shows di; only row 3 reacts to clicks.
        /// </summary>
        private DataGridView gr6;  //LEDS-релейные выходы
        private Label lDin;
        /// <summary>
        /// Rows 0 to 3 hold the regRed, regGreen, regILed and regDefault words, in the order
        /// ReadRegisters adds them and grManual_CellClick maps them back.
        /// </summary>
        private DataGridView grManual;

        private Label label5;
        private Label label6;
        private Label label2;
        private Label label3;
        private Label lLed;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private DataGridViewTextBoxColumn d1;
        private DataGridViewTextBoxColumn d2;
        private DataGridViewTextBoxColumn d3;
        private DataGridViewTextBoxColumn d4;
        private DataGridViewTextBoxColumn d5;
        private DataGridViewTextBoxColumn d6;
        private Label label4;
        private Label lCh;
        private Label label8;
        private Label label1;
        private System.ComponentModel.IContainer components = null;

        public fE6RW(int pnum, ushort phw, ushort psw, ushort pba) : base(pnum, phw, psw, pba)
        {
            InitializeComponent();

            //Задаем тип модуля, количество и типы регистров
 
            lName.Text = "E6RW";
            ModulName = lName.Text;
            ConnectType = 3;  // тип подключения
            // Six LED and six switch channels match the six grid columns and the six bits walked
            // by the derivation loops.
            OutChannelsCountLed = 6;
            OutChannelsCountSw = 6;
            OutChannelsCountPot = 0;

            MainVar.SetGridAlign(gr6);
            MainVar.SetGridAlign(grManual);
        }

        public override void ReadRegisters()
        {// чтение регистров устройства
            ushort lm = 0, bm = 0, cm = 0, dm = 0;

            // The refresh below rereads di only when gr6 already has rows and no click is pending,
            // so on a first call this is the only read of di.
            ReadRegister(Registers.ReadHolding, regOUT, ref di);  // regOUT - состояние выхода
            //Чтение конфигурации устройства
            byte[] numbers;
            // One request for three consecutive words at regRed, regGreen and regILed; each word
            // is two bytes, hence offsets 0, 2 and 4. On a null or empty reply all four config
            // values stay 0, including the default word, which is read only on success.
            numbers = MainVar.mb.ReadRegisters(MainVar.READ_HOLDING_REGISTERS, MainVar.SlaveId, regRed, 3, ModulBaseAddr, OfflineRegisters);
            if (numbers != null && numbers.Length > 0)
            {
                lm = modbus.Arr2Short(numbers, 0); bm = modbus.Arr2Short(numbers, 2); cm = modbus.Arr2Short(numbers, 4);
                ReadRegister(Registers.ReadHolding, regDefault, ref dm);
            }
            RefreshInputData();
            // Rebuilt from empty so the row index equals the register order used by
            // grManual_CellClick.
            grManual.Rows.Clear();
            MainVar.AddBitRow(grManual, lm); MainVar.AddBitRow(grManual, bm); MainVar.AddBitRow(grManual, cm);
            MainVar.AddBitRow(grManual, dm);
            MainVar.ResetLeDsRelay(gr6, grManual, 1, di, 0, valRelay);
        }

        public override void RefreshInputData()
        { // начитка входных регистров
            try
            {
                bool isMan = false;

                byte[] numbers;
                // Two consecutive input words in one request: regMan in bytes 0-1 and regManOn in
                // bytes 2-3.
                numbers = MainVar.mb.ReadRegisters(MainVar.READ_INPUT_REGISTERS, MainVar.SlaveId, regMan, 2, ModulBaseAddr, OfflineRegisters);
                if (numbers != null && numbers.Length > 0)
                {
                    ushort valma = modbus.Arr2Short(numbers, 0), valmo = modbus.Arr2Short(numbers, 2);
                    // A change in either word marks the grid for the full redraw at the end of
                    // this method.
                    if (valma != valManual || (valmo != valManual_on))
                    {
                        valManual = valma; valManual_on = valmo;
                        isMan = true;
                    }
                }

                // gr6_CellClick sets this flag; the next refresh clears it and skips rereading di,
                // so the bit just toggled in row 3 is not compared against the device on that
                // pass.
                if (manualclick)
                {
                    manualclick = false;
                }
                else if (gr6.Rows.Count >= 3)
                {
                    ushort ch = MainVar.GetBitRow(gr6, 3);
                    // When the device's output word differs from row 3, the redraw path is taken
                    // just as for a manual change.
                    if (ReadRegister(Registers.ReadHolding, regOUT, ref di))
                    {
                        if (ch != di)
                        {
                            if (!manualclick)
                                isMan = true;
                            manualclick = false;
                        }
                    }
                }

                //Рассчитываем состояние релейных выходов
                valRelay = 0;
                // Manual channels follow valManual_on, the others follow di. Example: valManual
                // 0b000011, valManual_on 0b000001, di 0b000110 gives bit 0 on, bit 1 off despite
                // di, bit 2 on from di, so valRelay is 5.
                for (int i = 0; i < 6; i++)
                {
                    if (MainVar.GetBit(valManual, i) == 1)
                    {
                        if (MainVar.GetBit(valManual_on, i) == 1)
                            valRelay = MainVar.SetBit(valRelay, i);
                    }
                    else
                    {
                        if (MainVar.GetBit(di, i) == 1)
                            valRelay = MainVar.SetBit(valRelay, i);
                    }
                }
                sw = valRelay;
                MainVar.AddBitRow(gr6, valRelay, 0);

                // A single row means this is the first pass; row 1 is created with image cells and
                // row 2 is filled from the manual words.
                bool needAdd = (gr6.Rows.Count == 1);

                if (needAdd)
                {
                    // Invoke runs the row creation on the thread that owns the form and waits
                    // until it finishes.
                    this.Invoke((MethodInvoker)delegate
                    {
                        gr6.Rows.Add();
                        for (int i = 0; i < gr6.ColumnCount; i++)
                            gr6.Rows[1].Cells[i] = new DataGridViewImageCell();

                        MainVar.AddBitRowManual(gr6, valManual, valManual_on, 2);
                    });
                }
                else if (isMan)
                    MainVar.AddBitRowManual(gr6, valManual, valManual_on, 2);
                MainVar.AddBitRow(gr6, di, 3);

                // After a manual change or an external output change, the LED rows are recomputed
                // and row 0 rewritten, and Invalidate reruns gr6_CellFormatting so row 3 colours
                // follow the new row 2 markers.
                if (isMan)
                {
                    MainVar.ResetLeDsRelay(gr6, grManual, 1, di, 0, valRelay);
                    MainVar.AddBitRow(gr6, valRelay, 0);
                    this.Invoke((MethodInvoker)delegate { gr6.Invalidate(); });
                }
            }
            catch { }
        }

        /// <summary>
        /// Row 2 gets one fixed colour; a row 3 cell turns yellow when the row 2 cell in its column
        /// shows "A", the same test gr6_CellClick uses to allow a toggle, and grey otherwise.
        /// Formatting row 3 requires the row 2 cells to hold values.
        /// </summary>
        private void gr6_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        { //handle cell colors in manual leds/relay output status grid
            if (e.RowIndex == 2)    //manual=row2
            {
                e.CellStyle.BackColor = Color.BurlyWood;
                e.CellStyle.SelectionBackColor = e.CellStyle.BackColor;
            }
            else if (e.RowIndex == 3) //relay=row3
            {
                if (gr6.Rows[2].Cells[e.ColumnIndex].Value.ToString() == "A")
                {
                    e.CellStyle.BackColor = Color.Yellow;
                    e.CellStyle.SelectionBackColor = e.CellStyle.BackColor;
                }
                else
                {
                    e.CellStyle.BackColor = Color.LightGray;
                    e.CellStyle.SelectionBackColor = e.CellStyle.BackColor;
                }
            }
        }

        private void gr6_CellClick(object sender, DataGridViewCellEventArgs e)
        { //handle click on rows/cells in manual leds/relay output status grid
            // Only row 3 cells are handled, and only those whose column shows "A" in row 2; a "0"
            // becomes 1 and any other value becomes 0.
            if (e.RowIndex == 3 && e.ColumnIndex >= 0 && e.ColumnIndex < gr6.ColumnCount) //relay=row3, ignore row header
            {
                object val = gr6.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                if (val != null)
                {
                    if (e.RowIndex == 3 && gr6.Rows[2].Cells[e.ColumnIndex].Value.ToString() == "A") //in manual mode and manual checked
                    {
                        if (val.ToString() == "0")
                            gr6.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = (byte)1;
                        else
                            gr6.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = (byte)0;
                        
                        // The whole row is packed back into di, so one click rewrites all six bits
                        // of the output word.
                        di = MainVar.GetBitRow(gr6, e.RowIndex);
                        // regOUT is 0, so the address is just 100 times ModulBaseAddr; with
                        // ModulBaseAddr 2 the word is queued for register 200.
                        MainVar.AddRegisterToWrite(Registers.WriteHolding, (ushort)(100 * ModulBaseAddr), di);

                        //Рассчитываем состояние релейных выходов
                        valRelay = 0;
                        // Same derivation as in RefreshInputData; both must stay alike or the grid
                        // and sw disagree between a click and the next refresh.
                        for (int i = 0; i < 6; i++)
                        {
                            if (MainVar.GetBit(valManual, i) == 1)
                            {
                                if (MainVar.GetBit(valManual_on, i) == 1)
                                    valRelay = MainVar.SetBit(valRelay, i);
                            }
                            else
                            {
                                if (MainVar.GetBit(di, i) == 1)
                                    valRelay = MainVar.SetBit(valRelay, i);
                            }
                        }
                        sw = valRelay;
                        MainVar.ResetLeDsRelay(gr6, grManual, 1, di, 0, valRelay);
                        // Consumed and cleared by the next RefreshInputData.
                        manualclick = true;
                    }
                }
            }
        }

        private void grManual_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        { //handle cell colors in config grid
            if (e.RowIndex == 3) //default relay out = row3
            {
                e.CellStyle.BackColor = MainVar.DefaultColor;
                e.CellStyle.SelectionBackColor = e.CellStyle.BackColor;
            }
            else
            {
                e.CellStyle.BackColor = MainVar.ConfigColor;
                e.CellStyle.SelectionBackColor = e.CellStyle.BackColor;
            }
        }

        private void grManual_CellClick(object sender, DataGridViewCellEventArgs e)
        { //handle click on rows/cells in config grid
            // The bounds skip the header row and the row header, whose indexes are -1.
            if (e.RowIndex >= 0 && e.RowIndex <= 4 && e.ColumnIndex >= 0 && e.ColumnIndex < grManual.ColumnCount) //config=row0-3, ignore row header
            {
                // Row 3 is gated by MainVar.isDefEnabled and rows 0 to 2 by MainVar.isConfEnabled;
                // when the flag is off the click returns before the cell changes.
                if (e.RowIndex == 3)   //default relay out = row3
                {
                    if (!MainVar.isDefEnabled) return;
                }
                else
                {
                    if (!MainVar.isConfEnabled) return;
                }
                object val = grManual.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                if (val != null)
                {
                    if (val.ToString() == "0")
                        grManual.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = (byte)1;
                    else
                        grManual.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = (byte)0;

                    MainVar.ResetLeDsRelay(gr6, grManual, 1, di, 0, valRelay);
                    
                    //write the value from this row in config grid
                    ushort val2w = MainVar.GetBitRow(grManual, e.RowIndex);

                    // The row's six bits become one word for the matching register; with
                    // ModulBaseAddr 1 a click in row 1 queues register 31 + 100 = 131.
                    if (e.RowIndex == 0)
                        MainVar.AddRegisterToWrite(Registers.WriteHolding, (ushort)(regRed + 100 * ModulBaseAddr), val2w);
                    else if (e.RowIndex == 1)
                        MainVar.AddRegisterToWrite(Registers.WriteHolding, (ushort)(regGreen + 100 * ModulBaseAddr), val2w);
                    else if (e.RowIndex == 2)
                        MainVar.AddRegisterToWrite(Registers.WriteHolding, (ushort)(regILed + 100 * ModulBaseAddr), val2w);
                    else if (e.RowIndex == 3)
                        MainVar.AddRegisterToWrite(Registers.WriteHolding, (ushort)(regDefault + 100 * ModulBaseAddr), val2w);
                }
            }
        }

        public override void SaveConfig(StreamWriter outStream)
        {
            // Any exception ends the dump silently, so only part of this section may reach the
            // stream.
            try
            {
                outStream.WriteLine("");
                // BA is written as 0 in multi-slave mode, otherwise as the block start, 100 times
                // ModulBaseAddr.
                outStream.WriteLine("{0}e6rw: HW={1}, SW={2}, BA={3}", MainVar.GetModSlave(ModulNum), modHw, modSw, modbus.MultiSlaveMode ? 0 : (ModulBaseAddr * 100));
                // The cast keeps only the low eight bits of ModulBaseAddr for the addresses below.
                byte phy = (byte)ModulBaseAddr;
                // Holding lines come from di and the four grManual rows as displayed, input lines
                // from the cached manual words, so the output reflects the last read or click
                // rather than a fresh read.
                MainVar.WriteRegisterLine(outStream, 'H', 100 * phy, di, "relay out {0}", MainVar.Coils(0, 6, phy));
                MainVar.WriteRegisterLine(outStream, 'H', regRed + 100 * phy, MainVar.GetBitRow(grManual, 0), "red leds {0}", MainVar.Coils(regRed, 6, phy));
                MainVar.WriteRegisterLine(outStream, 'H', regGreen + 100 * phy, MainVar.GetBitRow(grManual, 1), "green leds {0}", MainVar.Coils(regGreen, 6, phy));
                MainVar.WriteRegisterLine(outStream, 'H', regILed + 100 * phy, MainVar.GetBitRow(grManual, 2), "leds inversion {0}", MainVar.Coils(regILed, 6, phy));
                MainVar.WriteRegisterLine(outStream, 'H', regDefault + 100 * phy, MainVar.GetBitRow(grManual, 3), "default relay out {0}", MainVar.Coils(regDefault, 6, phy));
                MainVar.WriteRegisterLine(outStream, 'I', regMan + 100 * phy, valManual, "manual {0}", MainVar.InputStatus(regMan, 6, phy));
                MainVar.WriteRegisterLine(outStream, 'I', regManOn + 100 * phy, valManual_on, "manual_on {0}", MainVar.InputStatus(regManOn, 6, phy));
            }
            catch { }
        }

/// <summary>
/// Clean up any resources being used.
/// </summary>
/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            gr6 = new System.Windows.Forms.DataGridView();
            d1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            d2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            d3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            d4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            d5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            d6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            lDin = new System.Windows.Forms.Label();
            grManual = new System.Windows.Forms.DataGridView();
            dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            label2 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            lLed = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            lCh = new System.Windows.Forms.Label();
            label8 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            pan.SuspendLayout();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(gr6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(grManual)).BeginInit();
            SuspendLayout();
            // 
            // pan
            // 
            pan.Controls.Add(label4);
            pan.Controls.Add(label5);
            pan.Controls.Add(label6);
            pan.Controls.Add(label2);
            pan.Controls.Add(label3);
            pan.Controls.Add(grManual);
            pan.Controls.Add(gr6);
            pan.Size = new System.Drawing.Size(719, 113);
            // 
            // panel1
            // 
            panel1.Controls.Add(label1);
            panel1.Controls.Add(label8);
            panel1.Controls.Add(lCh);
            panel1.Controls.Add(lDin);
            panel1.Controls.Add(lLed);
            panel1.Size = new System.Drawing.Size(78, 113);
            panel1.Controls.SetChildIndex(lLed, 0);
            panel1.Controls.SetChildIndex(lDin, 0);
            panel1.Controls.SetChildIndex(lCh, 0);
            panel1.Controls.SetChildIndex(label8, 0);
            panel1.Controls.SetChildIndex(label1, 0);
            // 
            // gr6
            // 
            gr6.AllowUserToAddRows = false;
            gr6.AllowUserToDeleteRows = false;
            gr6.AllowUserToResizeColumns = false;
            gr6.AllowUserToResizeRows = false;
            gr6.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            gr6.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            gr6.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            gr6.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { d1, d2, d3, d4, d5, d6 });
            gr6.EnableHeadersVisualStyles = false;
            gr6.GridColor = System.Drawing.SystemColors.ButtonFace;
            gr6.Location = new System.Drawing.Point(0, 0);
            gr6.MultiSelect = false;
            gr6.Name = "gr6";
            gr6.ReadOnly = true;
            gr6.RowHeadersVisible = false;
            gr6.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            gr6.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.SystemColors.Control;
            gr6.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Control;
            gr6.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Navy;
            gr6.ScrollBars = System.Windows.Forms.ScrollBars.None;
            gr6.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            gr6.ShowCellErrors = false;
            gr6.ShowCellToolTips = false;
            gr6.ShowEditingIcon = false;
            gr6.ShowRowErrors = false;
            gr6.Size = new System.Drawing.Size(132, 108);
            gr6.TabIndex = 0;
            gr6.CellFormatting += gr6_CellFormatting;
            gr6.CellClick += gr6_CellClick;
            // 
            // d1
            // 
            d1.DataPropertyName = "d1";
            d1.HeaderText = "1";
            d1.Name = "d1";
            d1.ReadOnly = true;
            // 
            // d2
            // 
            d2.DataPropertyName = "d2";
            d2.HeaderText = "2";
            d2.Name = "d2";
            d2.ReadOnly = true;
            // 
            // d3
            // 
            d3.DataPropertyName = "d3";
            d3.HeaderText = "3";
            d3.Name = "d3";
            d3.ReadOnly = true;
            // 
            // d4
            // 
            d4.DataPropertyName = "d4";
            d4.HeaderText = "4";
            d4.Name = "d4";
            d4.ReadOnly = true;
            // 
            // d5
            // 
            d5.DataPropertyName = "d5";
            d5.HeaderText = "5";
            d5.Name = "d5";
            d5.ReadOnly = true;
            // 
            // d6
            // 
            d6.DataPropertyName = "d6";
            d6.HeaderText = "6";
            d6.Name = "d6";
            d6.ReadOnly = true;
            // 
            // lDin
            // 
            lDin.Location = new System.Drawing.Point(16, 68);
            lDin.Name = "lDin";
            lDin.Size = new System.Drawing.Size(57, 13);
            lDin.TabIndex = 1;
            lDin.Text = "MANUAL";
            lDin.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // grManual
            // 
            grManual.AllowUserToAddRows = false;
            grManual.AllowUserToDeleteRows = false;
            grManual.AllowUserToResizeColumns = false;
            grManual.AllowUserToResizeRows = false;
            grManual.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            grManual.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            grManual.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            grManual.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { dataGridViewTextBoxColumn1, dataGridViewTextBoxColumn2, dataGridViewTextBoxColumn3, dataGridViewTextBoxColumn4, dataGridViewTextBoxColumn5, dataGridViewTextBoxColumn6 });
            grManual.EnableHeadersVisualStyles = false;
            grManual.GridColor = System.Drawing.SystemColors.ButtonFace;
            grManual.Location = new System.Drawing.Point(414, 0);
            grManual.MultiSelect = false;
            grManual.Name = "grManual";
            grManual.ReadOnly = true;
            grManual.RowHeadersVisible = false;
            grManual.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            grManual.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.SystemColors.Control;
            grManual.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Control;
            grManual.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Navy;
            grManual.ScrollBars = System.Windows.Forms.ScrollBars.None;
            grManual.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            grManual.ShowCellErrors = false;
            grManual.ShowCellToolTips = false;
            grManual.ShowEditingIcon = false;
            grManual.ShowRowErrors = false;
            grManual.Size = new System.Drawing.Size(132, 108);
            grManual.TabIndex = 3;
            grManual.CellFormatting += grManual_CellFormatting;
            grManual.CellClick += grManual_CellClick;
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewTextBoxColumn1.DataPropertyName = "d1";
            dataGridViewTextBoxColumn1.HeaderText = "1";
            dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            dataGridViewTextBoxColumn2.DataPropertyName = "d2";
            dataGridViewTextBoxColumn2.HeaderText = "2";
            dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn3
            // 
            dataGridViewTextBoxColumn3.DataPropertyName = "d3";
            dataGridViewTextBoxColumn3.HeaderText = "3";
            dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn4
            // 
            dataGridViewTextBoxColumn4.DataPropertyName = "d4";
            dataGridViewTextBoxColumn4.HeaderText = "4";
            dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            dataGridViewTextBoxColumn4.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn5
            // 
            dataGridViewTextBoxColumn5.DataPropertyName = "d5";
            dataGridViewTextBoxColumn5.HeaderText = "5";
            dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            dataGridViewTextBoxColumn5.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn6
            // 
            dataGridViewTextBoxColumn6.DataPropertyName = "d6";
            dataGridViewTextBoxColumn6.HeaderText = "6";
            dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            dataGridViewTextBoxColumn6.ReadOnly = true;
            // 
            // label2
            // 
            label2.Location = new System.Drawing.Point(350, 46);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(55, 19);
            label2.TabIndex = 9;
            label2.Text = "GREEN";
            label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label3
            // 
            label3.Location = new System.Drawing.Point(360, 25);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(45, 13);
            label3.TabIndex = 8;
            label3.Text = "RED";
            label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lLed
            // 
            lLed.Location = new System.Drawing.Point(32, 89);
            lLed.Name = "lLed";
            lLed.Size = new System.Drawing.Size(40, 13);
            lLed.TabIndex = 7;
            lLed.Text = "OUT";
            lLed.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label5
            // 
            label5.Location = new System.Drawing.Point(344, 90);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(61, 14);
            label5.TabIndex = 11;
            label5.Text = "DEFAULT";
            label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label6
            // 
            label6.Location = new System.Drawing.Point(365, 68);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(40, 13);
            label6.TabIndex = 10;
            label6.Text = "ILED";
            label6.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label4
            // 
            label4.Location = new System.Drawing.Point(345, 4);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(60, 15);
            label4.TabIndex = 21;
            label4.Text = "CH";
            label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lCh
            // 
            lCh.Location = new System.Drawing.Point(46, 4);
            lCh.Name = "lCh";
            lCh.Size = new System.Drawing.Size(26, 15);
            lCh.TabIndex = 23;
            lCh.Text = "CH";
            lCh.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label8
            // 
            label8.Location = new System.Drawing.Point(42, 46);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(30, 15);
            label8.TabIndex = 24;
            label8.Text = "LED";
            label8.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label1
            // 
            label1.Location = new System.Drawing.Point(15, 25);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(57, 13);
            label1.TabIndex = 25;
            label1.Text = "RELAY";
            label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // fE6RW
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(803, 132);
            Name = "fE6RW";
            Text = "E6RW";
            pan.ResumeLayout(false);
            panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(gr6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(grManual)).EndInit();
            ResumeLayout(false);
        }
    }
}
