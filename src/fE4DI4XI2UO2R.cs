/*
 * Shows and edits a module with four digital inputs, four measured inputs whose unit is picked per
 * combo box, two relays and two 0 to 10 V outputs, all held in Modbus registers. ReadRegisters
 * loads the setup (relay word, LED masks, input units, default and set voltages) and then calls
 * RefreshInputData. RefreshInputData reads inputs, manual-override flags and potentiometer values
 * and redraws grids and labels through Invoke. Clicks and value changes queue holding-register
 * writes through MainVar.AddRegisterToWrite at register plus 100 × ModulBaseAddr. Fields such as
 * dOutR, valManual, valManual_on and regPot are shared by polling and handlers, and SaveConfig
 * dumps the current register picture as text.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ModularSystem {
	public partial class fE4DI4XI2UO2R : fModTemplate {
		/// <summary>
		/// Input register with the digital input bits; the next register (3) holds the toggle bits,
		/// and both come from one two-register read.
		/// </summary>
		const ushort regDI = 2;
		/// <summary>
		/// Holding registers 30..32 hold the red, green and inversion LED masks: bits 0..3 belong
		/// to the digital inputs (grManual) and bits 4 and up to the relays (grManual2).
		/// </summary>
		const ushort regRed = 30;
		const ushort regGreen = 31;
		const ushort regILed = 32;
		/// <summary>
		/// Four measured inputs; regCount / 2 = 2 is also used as the relay channel count.
		/// </summary>
		const int regCount = 4;
		/// <summary>
		/// Set in the constructor for hardware versions 95..99; it turns on the manual-override
		/// rows, the potentiometer boxes and the manual relay logic.
		/// </summary>
		bool UseManual = false;
		/// <summary>
		/// Holding registers 36..39 store one unit code per input, matching combo boxes cb1..cb4.
		/// </summary>
		const ushort startXC1 = 36;
		/// <summary>
		/// Makes the next RefreshInputData pass redraw grDi even if inputs did not change;
		/// ReadRegisters sets it again.
		/// </summary>
		bool first = true;
		/// <summary>
		/// Input registers 50 (manual flags), 51 (manual on bits) and 52..53 (potentiometer values,
		/// startPot) come from one four-register read.
		/// </summary>
		const ushort regMan = 50;
		const ushort startPot = 52;
		/// <summary>
		/// Holding register 0 holds the relay bits; registers 1 and 2 hold the two set voltages in
		/// millivolts.
		/// </summary>
		const ushort regOUTR = 0;
		/// <summary>
		/// Holding registers 71..72 hold default voltages; register 70 (regDefault2) holds the
		/// default relay bits shown in grManual2 row 3.
		/// </summary>
		const ushort regDefault = 71;
		const ushort regDefault2 = 70;
		/// <summary>
		/// Millivolt values above 10000 are clamped so the NumericUpDown Maximum of 10 is not
		/// exceeded after dividing by d1000; e.g. 12000 becomes 10000, shown as 10.000.
		/// </summary>
		const ushort maxU = 10000;
		const double d10 = 10.0;
		const double d1000 = 1000.0;
		ushort[] regDef = new ushort[2];

		/// <summary>
		/// Start values of 0xFFFF differ from the first read; since di is masked to 0..15 it can
		/// never equal oldDi on the first pass.
		/// </summary>
		ushort oldDi = 0xFFFF, valManual = 0xFFFF, valManual2 = 0xFFFF, valRelay = 0, oldToggle = 0;
		ushort[] reg = new ushort[regCount];
		/// <summary>
		/// startA1 is the first of four input registers holding the measured values, one per input.
		/// </summary>
		ushort startA1 = 4, toggle = 0, valRed = 0, valGreen = 0, valILed = 0, valRed2 = 0, valGreen2 = 0, valILed2 = 0, dOutR = 0;
		ushort valManual_on, valManual_on2;
		ushort[] regUOut = new ushort[2];
		ushort[] regPot = new ushort[2];
		ushort[] regOut = new ushort[2];
		/// <summary>
		/// Starting as the opposite of the global flags makes the first polling pass see a change
		/// and apply the enable state to the combo and default boxes.
		/// </summary>
		bool cEnabled = !MainVar.isConfEnabled;
		bool dEnabled = !MainVar.isDefEnabled;

		public fE4DI4XI2UO2R(int pnum, ushort phw, ushort psw, ushort pba)
			: base(pnum, phw, psw, pba) {
			InitializeComponent();
			// Hardware versions 95 to 99 inclusive use manual mode.
			UseManual = phw >= 95 && phw <= 99;

			//
			ModulName = "E4DI4XI2UO2R";
			ConnectType = 7;
			//
			OutChannelsCountPot = 2; OutChannelsCountSw = 2; OutChannelsCountLed = 6;
			lName.Text = ModulName;

			//
			MainVar.SetGridAlign(grDi);
			MainVar.SetGridAlign(grManual);
			MainVar.SetGridAlign(grRelay);
			MainVar.SetGridAlign(grUO);
			MainVar.SetGridAlign(grManual2);
			//
			lName.Font = new Font(lName.Font.FontFamily, 6.0f, FontStyle.Bold);
			//

			if (!UseManual) {
				// Without manual mode the potentiometer row and manual labels are hidden and lower
				// rows move up into the freed space; the relay grid drops one 20-pixel row and the
				// form shrinks by 28 pixels.
				grUO.Height = 20; pot1.Visible = false; pot2.Visible = false;
				labManual.Visible = false; labPOT.Visible = false; labDEF.Top = labPOT.Top; labOUT.Top = labManual.Top;
				out1.Top = labOUT.Top - 4; out2.Top = out1.Top; label20.Visible = false; label21.Top = labOUT.Top;
				label10.Top = labDEF.Top; pan3.Top = pot1.Top;
				grRelay.Height = grRelay.Height - 20; grRelay.Top = lOut1.Top;
				labCH2.Top = lDin.Top; labRelay.Top = labCH2.Top + 20; labRED2.Top = labRelay.Top + 20; labManual2.Visible = false; labOUT2.Top = labRED2.Top + 20;
				grManual2.Top = grRelay.Top; lm1.Top = labCH2.Top; lm2.Top = lm1.Top + 20; lm3.Top = lm2.Top + 20; lm4.Top = lm3.Top + 20; lm5.Top = lm4.Top + 20;
				this.Height -= (2 * 14);
			}
			//
			for (int q = 1; q < 4; q++) {
				// cb2..cb4 are refilled with cb1's item texts, so all four lists match cb1,
				// including its resistance label.
				ComboBox cb = (pan2.Controls["cb" + (q + 1).ToString()] as ComboBox);
				cb.Items.Clear();
				foreach (object o in cb1.Items)
					cb.Items.Add(o.ToString());
			}
		}

		public override void ReadRegisters() {
			// Resetting first makes the following RefreshInputData redraw grDi from scratch.
			first = true;
			ReadRegister(Registers.ReadHolding, regOUTR, ref dOutR);
			// Default relay bits from register 70, shown later as grManual2 row 3.
			ushort defval = 0; ReadRegister(Registers.ReadHolding, regDefault2, ref defval);
			byte[] arr1 = MainVar.mb.ReadRegisters(MainVar.READ_HOLDING_REGISTERS, MainVar.SlaveId, regRed, 3, ModulBaseAddr, OfflineRegisters);
			if (arr1 != null && arr1.Length > 0) {
				valRed = modbus.Arr2Short(arr1, 0); valGreen = modbus.Arr2Short(arr1, 2); valILed = modbus.Arr2Short(arr1, 4);
				// Shifting right by 4 brings the relay LED bits down to bit 0; e.g. valRed 0x25
				// gives 2 for grManual2, while grManual gets the low bits.
				valRed2 = (ushort)(valRed >> 4); valGreen2 = (ushort)(valGreen >> 4); valILed2 = (ushort)(valILed >> 4);
			}
			//
			grManual.Rows.Clear();
			MainVar.AddBitRow(grManual, valRed);
			MainVar.AddBitRow(grManual, valGreen);
			MainVar.AddBitRow(grManual, valILed);
			MainVar.AddBitRow(grManual2, valRed2);
			MainVar.AddBitRow(grManual2, valGreen2);
			MainVar.AddBitRow(grManual2, valILed2);
			MainVar.AddBitRow(grManual2, defval);
			//
			RefreshInputData();
			MainVar.ResetLeDs(grDi, grManual, regCount / 2, di, 0);
			//
			arr1 = MainVar.mb.ReadRegisters(MainVar.READ_HOLDING_REGISTERS, MainVar.SlaveId, startXC1, 4, ModulBaseAddr, OfflineRegisters);
			// If the unit read fails the method returns here, so default and set voltages stay
			// unread.
			if (arr1 != null && arr1.Length > 0) {
				// Unit2Idx maps each stored unit code to a list index; setting SelectedIndex fires
				// cb1_SelectedIndexChanged, which only queues a write once initialReadDone is set.
				for (int q = 0; q < 4; q++) (pan2.Controls["cb" + (q + 1).ToString()] as ComboBox).SelectedIndex = MainVar.Unit2Idx(modbus.Arr2Short(arr1, q * 2));
			} else return;
			arr1 = MainVar.mb.ReadRegisters(MainVar.READ_HOLDING_REGISTERS, MainVar.SlaveId, regDefault, 2, ModulBaseAddr, OfflineRegisters);
			if (arr1 != null && arr1.Length > 0) {
				for (int q = 0; q < 2; q += 1) {
					regDef[q] = modbus.Arr2Short(arr1, q * 2);
					if (regDef[q] > maxU) regDef[q] = maxU;
				}
				// Millivolts to volts, e.g. 5000 gives 5.000.
				def1.Value = (decimal)(regDef[0] / d1000); def2.Value = (decimal)(regDef[1] / d1000);
			} else return;
			// Registers 1 and 2 fill regOut, the value RefreshInputData shows for an output
			// channel not in manual mode.
			arr1 = MainVar.mb.ReadRegisters(MainVar.READ_HOLDING_REGISTERS, MainVar.SlaveId, regOUTR + 1, 2, ModulBaseAddr, OfflineRegisters);
			if (arr1 != null && arr1.Length > 0) {
				for (int q = 0; q < 2; q += 1) {
					regOut[q] = modbus.Arr2Short(arr1, q * 2);
					if (regOut[q] > maxU) regOut[q] = maxU;
				}
				out1.Value = (decimal)(regOut[0] / d1000); out2.Value = (decimal)(regOut[1] / d1000);
			}
		}

		/// <summary>
		/// read inputs on module
		/// </summary>
		public override void RefreshInputData() {
			// The empty catch swallows every exception, so a failed read or Invoke ends the pass
			// silently with the display partly updated.
			try {
				bool resetRelays = false;
				// The previous relay word is kept so a change made outside this form shows up
				// after the re-read.
				ushort dOutTmp = dOutR;
				ReadRegister(Registers.ReadHolding, regOUTR, ref dOutR);
				// if relays changet (inside or over etaercat), prepare relays to write to grid
				if (dOutTmp != dOutR) {
					// Effective relay bits: a set manual flag takes the channel's manual on bit,
					// otherwise the written relay bit. E.g. valManual 01, valManual_on 00, dOutR
					// 11 gives 10: channel 0 forced off, channel 1 follows dOutR.
					valRelay = 0;
					if (UseManual) {
						for (int q = 0; q < regCount / 2; q++) {
							if (MainVar.GetBit(valManual, q) == 1)
							{//manual mode
								if (MainVar.GetBit(valManual_on, q) == 1) valRelay = MainVar.SetBit(valRelay, q);
							}
							else
							{// not in manual mode
								if (MainVar.GetBit(dOutR, q) == 1) valRelay = MainVar.SetBit(valRelay, q);
							}
						}
					}
					else {
						valRelay = dOutR;
					}
					sw = valRelay;
					MainVar.ResetLeDsRelay(grRelay, grManual2, 1, dOutR, 0, valRelay);
				}
				// read delete di and toggle
				byte[] arr1 = MainVar.mb.ReadRegisters(MainVar.READ_INPUT_REGISTERS, MainVar.SlaveId, regDI, 2, ModulBaseAddr, OfflineRegisters);
				if (arr1 != null && arr1.Length > 0) {
					di = modbus.Arr2Short(arr1, 0);
					// Only the low four bits are digital inputs; e.g. 0x00F3 becomes 3.
					di &= 15;
					toggle = modbus.Arr2Short(arr1, 2);
				}
				//add di and toggle to grid
				if (di != oldDi || toggle != oldToggle || first) {
					// grDi row 0 shows the toggle bits and row 1 the input bits.
					MainVar.AddBitRow(grDi, toggle, 0);
					MainVar.AddBitRow(grDi, di, 1);
					//
					if (grDi.Rows.Count == 2) {
						// On the first draw a third row of image cells is added for the LEDs;
						// later passes only refresh those LEDs. Invoke runs the delegate on the
						// control's thread and waits for it.
						this.Invoke(new MethodInvoker(delegate {
							grDi.Rows.Add();
							for (int i = 0; i < grDi.ColumnCount; i++) grDi.Rows[2].Cells[i] = new DataGridViewImageCell();
							grDi.ClearSelection();
						}));
					}
					else MainVar.ResetLeDs(grDi, grManual, regCount / 2, di, 0);
					first = false;
					oldDi = di; oldToggle = toggle;
				}
				// read manual
				arr1 = MainVar.mb.ReadRegisters(MainVar.READ_INPUT_REGISTERS, MainVar.SlaveId, regMan, 4, ModulBaseAddr, OfflineRegisters);
				ushort tmp1, tmp2;
				if (arr1 != null && arr1.Length > 0) {
					tmp1 = modbus.Arr2Short(arr1, 0);
					tmp2 = modbus.Arr2Short(arr1, 2);
					// Shifted right by 2, bits 0..1 of the manual registers refer to the voltage
					// outputs; valManual2 and valManual_on2 below keep the shifted values.
					if (tmp1 != valManual || tmp2 != valManual_on) {// if manual state chanaged, refresh relay colors
						valManual = tmp1;
						valManual_on = tmp2;
						// grRelay row 2 shows the relays' manual state from the unshifted bits.
						MainVar.AddBitRowManual(grRelay, valManual, valManual_on, 2);
						valManual2 = (ushort)(tmp1 >> 2);
						valManual_on2 = (ushort)(tmp2 >> 2);
						// grUO row 0 shows the voltage outputs' manual state; RefreshOutColor
						// reads the "A" marks from this row.
						MainVar.AddBitRowManual(grUO, valManual2, valManual_on2, 0);
						// Makes the relay rows redraw further down in this pass.
						resetRelays = true;
					}
					//
					pot = MainVar.GetBitRow(grUO, 0);
					for (int q = 0; q < 2; q++) {
						// Potentiometer values start at the third register of the block, byte
						// offset 4.
						regPot[q] = modbus.Arr2Short(arr1, 4 + q * 2);
						if (regPot[q] > maxU) regPot[q] = maxU;
					}
					this.Invoke(new MethodInvoker(delegate {
						pot1.Value = (decimal)(regPot[0] / d1000); pot2.Value = (decimal)(regPot[1] / d1000);
					}));
				}
				// Recomputed every pass because the manual state may have changed just above.
				valRelay = 0;
				if (UseManual) {
					for (int q = 0; q < regCount / 2; q++)
					{
						if (MainVar.GetBit(valManual, q) == 1)
						{//manual mode
							if (MainVar.GetBit(valManual_on, q) == 1) valRelay = MainVar.SetBit(valRelay, q);
						}
						else
						{// not in manual mode
							if (MainVar.GetBit(dOutR, q) == 1) valRelay = MainVar.SetBit(valRelay, q);
						}
					}
				}
				else {
					valRelay = dOutR;
				}
				sw = valRelay;
				// grRelay row 0 shows the effective relay bits.
				MainVar.AddBitRow(grRelay, valRelay, 0);
				//
				bool reset = (grRelay.Rows.Count == 1);
				// With only row 0 present, an image row is added as row 1 and the manual row 2
				// filled; the written relay row then sits at index 3 with manual mode or 2
				// without, the rows grRelay_CellClick toggles.
				if (reset) {
					this.Invoke(new MethodInvoker(delegate {
						grRelay.Rows.Add();
						for (int i = 0; i < grRelay.ColumnCount; i++) grRelay.Rows[1].Cells[i] = new DataGridViewImageCell();
						if (UseManual) MainVar.AddBitRowManual(grRelay, valManual, valManual_on, 2);
					}));
				} else if (resetRelays && UseManual) MainVar.AddBitRowManual(grRelay, valManual, valManual_on, 2);
				// value relay if no manual
				if (UseManual) MainVar.AddBitRow(grRelay, dOutR, 3);
				else MainVar.AddBitRow(grRelay, dOutR, 2);
				// add relay to display
				if (resetRelays) {
					MainVar.AddBitRow(grRelay, valRelay, 0);
					MainVar.ResetLeDsRelay(grRelay, grManual2, 1, dOutR, 0, valRelay);
					this.Invoke(new MethodInvoker(delegate {
						grRelay.Invalidate();
					}));
				}
				//config pannel enable refresh
				if (cEnabled != MainVar.isConfEnabled) {
					// Controls are touched only when the global flag changes, not on every pass.
					cEnabled = MainVar.isConfEnabled;
					this.Invoke(new MethodInvoker(delegate {
						for (int q = 0; q < regCount; q++)
							pan2.Controls["cb" + (q + 1).ToString()].Enabled = cEnabled;
					}));
				}
				if (dEnabled != MainVar.isDefEnabled) {
					dEnabled = MainVar.isDefEnabled;
					this.Invoke(new MethodInvoker(delegate {
						for (int q = 0; q < 2; q++)
							pan3.Controls["def" + (q + 1).ToString()].Enabled = dEnabled;
					}));
				}
				// read input values
				arr1 = MainVar.mb.ReadRegisters(MainVar.READ_INPUT_REGISTERS, MainVar.SlaveId, startA1, 4, ModulBaseAddr, OfflineRegisters);
				if (arr1 != null && arr1.Length > 0) {
					for (int q = 0; q < regCount; q++) {
						tmp1 = modbus.Arr2Short(arr1, q * 2);
						//
						if (tmp1 != reg[q]) {
							reg[q] = tmp1;
							// Invoke is synchronous, so the captured q still holds this
							// iteration's index; reg is updated even when canWrite is false, only
							// the label is skipped.
							if (canWrite) this.Invoke(new MethodInvoker(delegate {
								Control ctl = pan.Controls["r" + (q + 1).ToString()];
								if (ctl != null) ctl.Text = MainVar.GetVal(pan2.Controls["cb" + (q + 1).ToString()] as ComboBox, reg);
							}));
						}
					}
				} else return;
				// read 0-10V output values
				arr1 = MainVar.mb.ReadRegisters(MainVar.READ_HOLDING_REGISTERS, MainVar.SlaveId, regOUTR + 1, 2, ModulBaseAddr, OfflineRegisters);
				if (arr1 != null && arr1.Length > 0) {
					for (int q = 0; q < 2; q++) {
						regUOut[q] = modbus.Arr2Short(arr1, q * 2);
						if (regUOut[q] > maxU) regUOut[q] = maxU;
					}
				}
				// Shown voltage: in manual mode the potentiometer value if the on bit is set, else
				// 0; otherwise the set value from regOut. E.g. valManual2 01, valManual_on2 01,
				// regPot[0] 3300 gives U01 = 3.3.
				for (int i = 0; i < 2; i++) {
					if (MainVar.GetBit(valManual2, i) == 1) {
						if (MainVar.GetBit(valManual_on2, i) == 1) {
							regUOut[i] = regPot[i];
						} else regUOut[i] = 0;
					}
					else {
						regUOut[i] = regOut[i];
					}
				}
				this.Invoke(new MethodInvoker(delegate {
					lOut1.Text = string.Format("U0{0} = {1}", 1, regUOut[0] / d1000);
					lOut2.Text = string.Format("U0{0} = {1}", 2, regUOut[1] / d1000);
					// Enables and colours out1 and out2 to match the manual marks just drawn.
					RefreshOutColor(0, null); RefreshOutColor(1, null);
				}));
			}
			catch {
			}
		}

		private void grManual_CellClick(object sender, DataGridViewCellEventArgs e) {
			// Only LED rows 0..2, and only while configuration editing is enabled.
			if (e.RowIndex >= 0 && e.RowIndex <= 2 && e.ColumnIndex >= 0 && e.ColumnIndex <= grManual.ColumnCount - 1 && MainVar.isConfEnabled) {
				object value = grManual.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
				if (value != null) {
					// Any value other than "0" toggles to 0.
					if (value.ToString() == "0")
						grManual.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = (byte)1;
					else
						grManual.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = (byte)0;
					//
					ushort val = MainVar.GetBitRow(grManual, e.RowIndex), val2 = MainVar.GetBitRow(grManual2, e.RowIndex);
					// Merges both grids into one LED word, e.g. grManual bits 0101 (5) and
					// grManual2 bits 10 (2) give (2 << 4) + 5 = 37, written to its register plus
					// 100 × ModulBaseAddr.
					val = (ushort)((val2 << 4) + val);
					//
					if (e.RowIndex == 0)
						MainVar.AddRegisterToWrite(Registers.WriteHolding, (ushort)(regRed + 100 * ModulBaseAddr), val);
					else if (e.RowIndex == 1)
						MainVar.AddRegisterToWrite(Registers.WriteHolding, (ushort)(regGreen + 100 * ModulBaseAddr), val);
					else if (e.RowIndex == 2)
						MainVar.AddRegisterToWrite(Registers.WriteHolding, (ushort)(regILed + 100 * ModulBaseAddr), val);
					// Redraws the LED row so it reflects the new mask.
					MainVar.ResetLeDs(grDi, grManual, 2, di, 0);
				}
			}
		}

		private void grManual_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e) {
			// The selection colour matches the back colour so a selected cell looks unselected.
			e.CellStyle.BackColor = MainVar.ConfigColor;
			e.CellStyle.SelectionBackColor = e.CellStyle.BackColor;
		}

		private void grDi_DataError(object sender, DataGridViewDataErrorEventArgs e) {
			// Handling the event keeps the grid from showing its default error dialog.
			e.Cancel = false;
		}

		private void grRelay_CellClick(object sender, DataGridViewCellEventArgs e) {
			// Without manual mode row 2 is the written relay row and any click there toggles it;
			// with manual mode it is row 3, and only channels marked "A" in row 2.
			if (!UseManual) {
				if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
				object value = grRelay.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
				if (value != null) {
					if (e.RowIndex == 2) {
						if (value.ToString() == "0")
							grRelay.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = (byte)1;
						else
							grRelay.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = (byte)0;
						//
						valRelay = MainVar.GetBitRow(grRelay, e.RowIndex);
						// Without manual override the effective and written relay words are the
						// same.
						dOutR = valRelay;
						//
						MainVar.AddRegisterToWrite(Registers.WriteHolding, (ushort)(regOUTR + 100 * ModulBaseAddr), dOutR);
						MainVar.ResetLeDsRelay(grRelay, grManual2, 1, dOutR, 0, valRelay);
						//
						MainVar.AddBitRow(grRelay, valRelay, 0);
					}
				}
			}
			else {
				if (e.RowIndex == 3 && e.ColumnIndex >= 0 && e.ColumnIndex < grRelay.ColumnCount) {
					object value = grRelay.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
					if (value != null) {
						// A channel accepts clicks only when its manual cell in row 2 shows "A".
						if (e.RowIndex == 3 && grRelay.Rows[2].Cells[e.ColumnIndex].Value.ToString() == "A") {
							if (value.ToString() == "0")
								grRelay.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = (byte)1;
							else
								grRelay.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = (byte)0;
							//
							dOutR = MainVar.GetBitRow(grRelay, e.RowIndex);
							//
							MainVar.AddRegisterToWrite(Registers.WriteHolding, (ushort)(regOUTR + 100 * ModulBaseAddr), dOutR);
							//
							valRelay = 0;
							// Same override rule as in RefreshInputData, applied to the newly
							// written dOutR.
							for (int q = 0; q < regCount / 2; q++)
							{
								if (MainVar.GetBit(valManual, q) == 1)
								{//manual mode
									if (MainVar.GetBit(valManual_on, q) == 1) valRelay = MainVar.SetBit(valRelay, q);
								}
								else
								{// not in manual mode
									if (MainVar.GetBit(dOutR, q) == 1) valRelay = MainVar.SetBit(valRelay, q);
								}
							}
							sw = valRelay;
							//
							MainVar.AddBitRow(grRelay, valRelay, 0);
							MainVar.ResetLeDsRelay(grRelay, grManual2, 1, dOutR, 0, valRelay);
						}
					}
				}
			}
		}

		private void grRelay_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e) {
			// Yellow marks relay cells that can be clicked, light gray the rest; in manual mode
			// row 2 is painted BurlyWood like grUO.
			if (!UseManual) {
				if (e.RowIndex == 2)
					if (MainVar.mainF.GetF16SWManual(ModulNum, e.ColumnIndex + 1) == "A") {
						e.CellStyle.BackColor = Color.Yellow;
						e.CellStyle.SelectionBackColor = e.CellStyle.BackColor;
					}
					else {
						e.CellStyle.BackColor = Color.LightGray;
						e.CellStyle.SelectionBackColor = e.CellStyle.BackColor;
					}
			}
			else {
				if (e.RowIndex == 2) {
					e.CellStyle.BackColor = Color.BurlyWood;
					e.CellStyle.SelectionBackColor = e.CellStyle.BackColor;
				}
				else if (e.RowIndex == 3) {
					// Row 3 follows the "A" mark of the same column in row 2.
					if (grRelay.Rows[2].Cells[e.ColumnIndex].Value.ToString() == "A") {
						e.CellStyle.BackColor = Color.Yellow;
						e.CellStyle.SelectionBackColor = e.CellStyle.BackColor;
					}
					else {
						e.CellStyle.BackColor = Color.LightGray;
						e.CellStyle.SelectionBackColor = e.CellStyle.BackColor;
					}
				}
			}
		}

		private void grUO_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e) {
			e.CellStyle.BackColor = Color.BurlyWood;
			e.CellStyle.SelectionBackColor = e.CellStyle.BackColor;
		}

		private void RefreshOutColor(int num, Control cb) {
			// With no control given, out1 or out2 is looked up in pan by channel number.
			if (cb == null) cb = pan.Controls["out" + (num + 1).ToString()];
			if (cb != null) {
				// An output box is editable only while its grUO manual cell shows "A".
				cb.Enabled = grUO.Rows[0].Cells[num].Value.ToString() == "A";
				if (!cb.Enabled) cb.BackColor = Color.LightGray;
				else cb.BackColor = Color.Yellow;
			}
		}
		private void out1_ValueChanged(object sender, EventArgs e) {
			if (canWrite) {
				NumericUpDown nud = sender as NumericUpDown;
				if (nud != null) {
					// The channel comes from the control name: "out2" gives "2", so num is 1;
					// renaming the boxes breaks this.
					int num = Int32.Parse(nud.Name.Substring(3, nud.Name.Length - 3)) - 1;
					// Volts to millivolts, e.g. 2.345 becomes 2345.
					ushort val = (ushort)(nud.Value * 1000);
					// Stored even before initialReadDone, since RefreshInputData shows regOut for
					// non-manual channels.
					regOut[num] = val;
					if (initialReadDone)
						MainVar.AddRegisterToWrite(Registers.WriteHolding, (ushort)(regOUTR + 1 + num + 100 * ModulBaseAddr), val);
					RefreshOutColor(num, nud);
				}
			}
		}

		private void def1_ValueChanged(object sender, EventArgs e) {
			// Needs default editing enabled as well; otherwise regDef is not updated either.
			if (canWrite && MainVar.isDefEnabled) {
				NumericUpDown nud = sender as NumericUpDown;
				if (nud != null) {
					// "def1" gives 0 and register 71, "def2" gives 1 and register 72.
					int num = Int32.Parse(nud.Name.Substring(3, nud.Name.Length - 3)) - 1;
					ushort val = (ushort)(nud.Value * 1000);
					regDef[num] = val;
					if (initialReadDone)
						MainVar.AddRegisterToWrite(Registers.WriteHolding, (ushort)(regDefault + num + 100 * ModulBaseAddr), val);
				}
			}
		}

		private void cb1_SelectedIndexChanged(object sender, EventArgs e) {
			// "cb3" maps to label "r3"; the label is refreshed even when canWrite is false.
			Control ctl = pan.Controls[((Control)sender).Name.Replace("cb", "r")];
			if (ctl != null) ctl.Text = MainVar.GetVal(sender as ComboBox, reg);
			if (canWrite) {
				ComboBox cb = sender as ComboBox;
				if (cb != null) {
					// "cb3" gives num 2, so the unit goes to holding register 38.
					int num = Int32.Parse(cb.Name.Substring(2, cb.Name.Length - 2)) - 1;
					// Idx2Unit reverses the Unit2Idx mapping used in ReadRegisters.
					ushort val = MainVar.Idx2Unit(cb.SelectedIndex);
					if (initialReadDone)
						MainVar.AddRegisterToWrite(Registers.WriteHolding, (ushort)(startXC1 + num + 100 * ModulBaseAddr), val);
				}
			}
		}

		private void grManual2_CellClick(object sender, DataGridViewCellEventArgs e) {
			if (e.RowIndex >= 0 && e.RowIndex <= 3 && e.ColumnIndex >= 0 && e.ColumnIndex <= grManual.ColumnCount - 1) {
				// Row 3 (default relay bits) needs default editing enabled; rows 0..2 need
				// configuration editing.
				if (e.RowIndex == 3) { if (!MainVar.isDefEnabled) return; } else { if (!MainVar.isConfEnabled) return; }
				object value = grManual2.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
				if (value != null) {
					if (value.ToString() == "0")
						grManual2.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = (byte)1;
					else
						grManual2.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = (byte)0;
					//
					MainVar.ResetLeDsRelay(grRelay, grManual2, 1, dOutR, 0, valRelay);
					ushort val;
					// The default row is written alone to register 70; LED rows are merged with
					// grManual's low bits as in grManual_CellClick.
					if (e.RowIndex == 3)
						val = MainVar.GetBitRow(grManual2, e.RowIndex);
					else {
						val = MainVar.GetBitRow(grManual, e.RowIndex); ushort val2 = MainVar.GetBitRow(grManual2, e.RowIndex);
						val = (ushort)((val2 << 4) + val);
					}

					if (e.RowIndex == 0)
						MainVar.AddRegisterToWrite(Registers.WriteHolding, (ushort)(regRed + 100 * ModulBaseAddr), val);
					else if (e.RowIndex == 1)
						MainVar.AddRegisterToWrite(Registers.WriteHolding, (ushort)(regGreen + 100 * ModulBaseAddr), val);
					else if (e.RowIndex == 2)
						MainVar.AddRegisterToWrite(Registers.WriteHolding, (ushort)(regILed + 100 * ModulBaseAddr), val);
					else if (e.RowIndex == 3)
						MainVar.AddRegisterToWrite(Registers.WriteHolding, (ushort)(regDefault2 + 100 * ModulBaseAddr), val);
				}
			}
		}

		private void grManual2_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e) {
			if (e.RowIndex == 3) {
				// Row 3 gets the default colour, rows 0..2 the configuration colour.
				e.CellStyle.BackColor = MainVar.DefaultColor;
				e.CellStyle.SelectionBackColor = e.CellStyle.BackColor;
			}
			else {
				e.CellStyle.BackColor = MainVar.ConfigColor;
				e.CellStyle.SelectionBackColor = e.CellStyle.BackColor;
			}
		}

		public override void SaveConfig(StreamWriter outStream) {
			// Exceptions are swallowed, so a failure leaves the output cut off at that point.
			try {
				outStream.WriteLine("");
				// In multi-slave mode the base address is shown as 0 and the register numbers
				// below are not offset.
				outStream.WriteLine("{0}e4di4xi2uo2r: HW={1}, SW={2}, BA={3}", MainVar.GetModSlave(ModulNum), modHw, modSw, modbus.MultiSlaveMode ? 0 : ModulBaseAddr * 100);
				//
				byte ba = modbus.MultiSlaveMode ? (byte)0 : (byte)ModulBaseAddr;
				MainVar.WriteRegisterLine(outStream, 'H', 100 * ba, dOutR, "relay out {0}", MainVar.Coils(0, 2, ba));
				for (int q = 1; q <= 2; q++)
					MainVar.WriteRegisterLine(outStream, 'H', q + 100 * ba, regOut[q - 1], "0-10V voltage out {0} [mV]", q);
				// LED words are rebuilt from the grids the same way as the click handlers, so the
				// file shows what was last displayed.
				ushort val = MainVar.GetBitRow(grManual, 0), val2 = MainVar.GetBitRow(grManual2, 0);
				val = (ushort)((val2 << 4) + val);
				MainVar.WriteRegisterLine(outStream, 'H', regRed + 100 * ba, val, "digin red leds (used bit 0..3) and relay red leds (used bits 4..5)");
				val = MainVar.GetBitRow(grManual, 1); val2 = MainVar.GetBitRow(grManual2, 1);
				val = (ushort)((val2 << 4) + val);
				MainVar.WriteRegisterLine(outStream, 'H', regGreen + 100 * ba, val, "digin green leds  (used bit 0..3) and relay green leds (used bits 4..5)");
				val = MainVar.GetBitRow(grManual, 2); val2 = MainVar.GetBitRow(grManual2, 2);
				val = (ushort)((val2 << 4) + val);
				MainVar.WriteRegisterLine(outStream, 'H', regILed + 100 * ba, val, "digin leds inversion  (used bit 0..3) and relay leds inversion (used bits 4..5)");
				MainVar.WriteRegisterLine(outStream, 'H', regDefault2 + 100 * ba, MainVar.GetBitRow(grManual2, 3), "default relay out {0}", MainVar.Coils(regDefault2, 2, ba));
				MainVar.WriteRegisterLine(outStream, 'H', regDefault + 100 * ba, regDef[0], "default 0-10V voltage out 1 [mV]");
				MainVar.WriteRegisterLine(outStream, 'H', regDefault + 1 + 100 * ba, regDef[1], "default 0-10V voltage out 2 [mV]");
				//
				for (int q = 1; q <= regCount; q++) {
					// One line per input unit register 36..39, with the unit code and the combo
					// box text.
					ComboBox cb = pan2.Controls["cb" + q.ToString()] as ComboBox;
					ushort unit = MainVar.Idx2Unit(cb.SelectedIndex);
					MainVar.WriteRegisterLine(outStream, 'H', q - 1 + startXC1 + 100 * ba, unit, "XI{0}: XC{1} {2} input", q, unit, cb.Text);
				}
				//
				MainVar.WriteRegisterLine(outStream, 'I', regDI + 100 * ba, di, "digin {0}", MainVar.InputStatus(regDI, regCount, ba));
				MainVar.WriteRegisterLine(outStream, 'I', regDI + 1 + 100 * ba, toggle, "digin toggle {0}", MainVar.InputStatus(regDI + 1, regCount, ba));
				//
				for (int q = 0; q < regCount; q++) {
					ComboBox cb = pan2.Controls["cb" + (q + 1).ToString()] as ComboBox;
					string unitName = MainVar.Idx2UnitName(MainVar.Idx2Unit(cb.SelectedIndex));
					MainVar.WriteRegisterLine(outStream, 'I', q + startA1 + 100 * ba, reg[q],
						"XI{0}: {1}", q + 1, unitName);
				}
				//
				MainVar.WriteRegisterLine(outStream, 'I', regMan + 100 * ba, valManual, "manual {0}", MainVar.InputStatus(regMan, regCount, ba));
				MainVar.WriteRegisterLine(outStream, 'I', regMan + 1 + 100 * ba, valManual_on, "manual_on {0}", MainVar.InputStatus(regMan + 1, regCount, ba));
				// Potentiometer registers 52 and 53.
				for (int q = 1; q <= 2; q++) MainVar.WriteRegisterLine(outStream, 'I', startPot - 1 + q + 100 * ba, regPot[q - 1], "pot {0} value", q);
			} catch { }
		}
	}
}
