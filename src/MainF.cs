/*
 * Main window of a tool that talks to a base module and its extension modules over Modbus, either
 * RTU on a serial port or TCP, or edits the same setup offline from text files. A connect opens
 * the link. The first rereadTimer tick then reads the base registers, probes each extension slot
 * and hosts one form per module in a tab. Later ticks poll the inputs and the extension count, and
 * timerRW queues changed holding registers and flushes them. In offline mode every read is passed
 * the OfflineRegisters table, keyed "IR<n>" or "HR<n>" and filled from a loaded file.
 * MainVar.ModList, keyed by module number, is shared with the module forms.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.Text;

namespace ModularSystem
{
    public partial class MainF : Form
    {
#region Base constants definition
        /// <summary>
        /// Base input register addresses. ReadBaseParams and CheckHWConfigForWrite read four
        /// registers starting at regHW in one request and take HW, FW, DI and the extension count
        /// from it, so these four addresses must stay consecutive from 0 to 3.
        /// </summary>
        private const ushort regHW = 0;
        private const ushort regFW = 1;
        private const ushort regDI = 2;
        /// <summary>
        /// Input register holding the monoflop bits. Each poll tick reads it and shows it as the
        /// second row of the grCh grid.
        /// </summary>
        private const ushort regMF = 10;
        /// <summary>
        /// Input register 50 holds the remap flag (1 = active). Register 50 + i holds slot i's base
        /// address times 100. GetModule and CheckExtensionBaseAddressesForWrite both read from
        /// here.
        /// </summary>
        private const ushort regRBA = 50;
        private const ushort regExtCount = 3;

        private const ushort regSerial = 4;
        /// <summary>
        /// Holding registers 30..33 are read as one block of four in ReadBaseParams, in the order
        /// timeout, config lock, default lock, monoflop time. They must stay consecutive.
        /// regTimeout is also the base of the per-module addresses built in btSetAllGreen_Click.
        /// </summary>
        private const ushort regTimeout = 30;
        private const ushort regLockConf = 31;
        private const ushort regLockDef = 32;
        /// <summary>
        /// Besides the base monoflop time, SetH_CONF_MANUAL writes this address once per extension,
        /// passing the module number as the address argument.
        /// </summary>
        private const ushort regMFtime = 33;

        /// <summary>
        /// 1 → HR backread
        /// 0 → disabled
        /// </summary>
        private const ushort regHRbackread = 50;
#endregion
        /// <summary>
        /// Values from the last base read: the hardware id, the firmware, the digital input bits,
        /// the remap flag and the monoflop bits. HW also picks the device name and the number of
        /// probe attempts in GetModule.
        /// </summary>
        public ushort HW;
        ushort FW;
        ushort DI;
        ushort RBA;
        ushort MF;
        
        /// <summary>
        /// Slot count reported by input register 3. ReLoadModules probes slots 1..ExtCount. A
        /// changed value seen during polling triggers a full reload.
        /// </summary>
        ushort ExtCount;
        ulong SerialNum;

        /// <summary>
        /// Value written to holding registers 31 and 32 to allow writes. Values read back from them
        /// are compared with it to set the "E" or "L" state of the lock buttons.
        /// </summary>
        private const ushort keyEnable = 0x1234;

        /// <summary>
        /// Mirrors of the base holding registers. H_CONF_TOUT is in tenths of a second (the v1
        /// value times 10). Each is filled by ReadBaseParams and changed by the matching control
        /// handler.
        /// </summary>
        private ushort H_CONF_TOUT;
        private ushort H_LOCK_CONFIG;
        private ushort H_LOCK_PERMANENT;
        private ushort H_MONOFLOP_TOUT;
        private ushort H_HR_BACKREAD;

        /// <summary>
        /// Cleared while the first reread builds the connection and set again in its finally block.
        /// </summary>
        private bool canWrite = true;
        /// <summary>
        /// Factor from GetFontScaling. Module forms get a width of 874 times this value so they fit
        /// at higher DPI.
        /// </summary>
        private float scaleCoeff = 1f;
        /// <summary>
        /// Highest slave id at which a module answered during the last probe. RefreshConfText shows
        /// it as the upper end of the address range.
        /// </summary>
        private byte lastId = 0;

        /// <summary>
        /// Dirty flags set by the v1, monoflop and HR backread handlers. timerRW_Tick clears each
        /// one when it queues the matching register.
        /// </summary>
        private bool tm_Changed = false;
        private bool mf_Changed = false;
        private bool hr_br_Changed = false;
        /// <summary>
        /// Result of the last MainVar.WriteAllNeedRegisters call in timerRW_Tick.
        /// btSetAllGreen_Click resets it and waits for it to turn true.
        /// </summary>
        private bool allWrited = false;

        /// <summary>
        /// While true, the next rereadTimer tick runs the full connect-and-build path instead of
        /// the light poll. A disconnect sets it again.
        /// </summary>
        private bool first_reread = true;
        /// <summary>
        /// Consecutive failed poll reads. It is reset on any successful read, and the third failure
        /// in a row forces a disconnect.
        /// </summary>
        private int errCount = 0;
        /// <summary>
        /// Offline register image, keyed "IR&lt;n&gt;" or "HR&lt;n&gt;" with ushort values. It is
        /// filled by LoadBaseConfig and AddOfflineRegister and handed to every ReadRegisters call.
        /// </summary>
        private Hashtable OfflineRegisters = new Hashtable();
        /// <summary>
        /// Set in FormClosing so that rereadTimer_Tick no longer restarts the timer.
        /// </summary>
        private bool doClosing = false;
        private object lockExt = new object();


        /// <summary>
        /// Wires up the designer controls, then gives the four status images Tag values 0..3 and
        /// publishes this form as MainVar.mainF. The title gets a version suffix. When the assembly
        /// revision is above zero it also gets a letter, 'a' for revision 1, so revision 3 gives
        /// "_c".
        /// </summary>
        public MainF()
        {
            InitializeComponent();

            Properties.Resources.gray.Tag = 0;
            Properties.Resources.red.Tag = 1;
            Properties.Resources.green.Tag = 2;
            Properties.Resources.orange.Tag = 3;

            // Published before anything else runs, so that module forms created later can call
            // back into this window.
            MainVar.mainF = this;

            MainVar.SetGridAlign(grCh);


            // Needs a window handle for CreateGraphics, so it runs after InitializeComponent.
            scaleCoeff = GetFontScaling();
            if (Assembly.GetExecutingAssembly().GetName().Version.Revision > 0)
            {
                char postfix = (char)('a' + (Assembly.GetExecutingAssembly().GetName().Version.Revision - 1));
                Text = Text + " (test ver. " + Assembly.GetExecutingAssembly().GetName().Version.ToString(3) + "_" + postfix.ToString() + ")";
            }
            else
                Text = Text + " (test ver. " + Assembly.GetExecutingAssembly().GetName().Version.ToString(3) + ")";
        }

        /// <summary>
        /// Collects a control tree depth-first, listing each child's subtree before its parent, so
        /// the control passed in ends up last in the list.
        /// </summary>
        private IEnumerable<Control> GetSelfAndChildrenRecursive(Control parent)
        {
            List<Control> controlList = new List<Control>();
            foreach (Control child in parent.Controls)
            {
                controlList.AddRange(GetSelfAndChildrenRecursive(child));
            }
            controlList.Add(parent);
            return controlList;
        }

        /// <summary>
        /// Maps a reported hardware id to a module form class by its tens range, from 10..19
        /// through 200..209. Example: 57 falls in 50..59 and gives fE6RW. Any other non-zero id
        /// gives a plain fModTemplate. An id of 0 returns f unchanged, which for every caller is
        /// the fNoModule it passed in.
        /// </summary>
        private fModTemplate CreateModuleByHW(fModTemplate f, int i, ushort modHW, ushort modFW, ushort modBA)
        {
            if (modHW >= 10 && modHW <= 19) //E16DI => 10..19
                f = new fE16DI(i, modHW, modFW, modBA);
            else if (modHW >= 20 && modHW <= 29) //E8R => 20..29
                f = new fE8R(i, modHW, modFW, modBA);
            else if (modHW >= 30 && modHW <= 39) //E16XI => 30..39
                f = new fE16XI(i, modHW, modFW, modBA);
            else if (modHW >= 40 && modHW <= 49) //E8XI4UO => 40..49
                f = new fE8XI4UO(i, modHW, modFW, modBA);
            else if (modHW >= 50 && modHW <= 59) //E6RW => 50..59
                f = new fE6RW(i, modHW, modFW, modBA);
            else if (modHW >= 60 && modHW <= 69) //E8OCPWM => 60..69
                f = new fE8OCPWM(i, modHW, modFW, modBA);
            else if (modHW >= 70 && modHW <= 79) //E4II4IO => 70..79
                f = new fE4II4IO(i, modHW, modFW, modBA);
            else if (modHW >= 80 && modHW <= 89) //E16OCPWM => 80..89
                f = new fE16OCPWM(i, modHW, modFW, modBA);
            else if (modHW >= 90 && modHW <= 99) //E4DI4XI2UO2R => 90..99
                f = new fE4DI4XI2UO2R(i, modHW, modFW, modBA);
            else if (modHW >= 100 && modHW <= 109) //E8UO => 100..109
                f = new fE8UO(i, modHW, modFW, modBA);
            else if (modHW >= 110 && modHW <= 119) //F32LED => 110..119
                f = new fF32LED(i, modHW, modFW, modBA);
            else if (modHW >= 120 && modHW <= 129) //F16SW => 120..129
                f = new fF16SW(i, modHW, modFW, modBA);
            else if (modHW >= 130 && modHW <= 139) //F8POT => 130..139
                f = new fF8POT(i, modHW, modFW, modBA);
            else if (modHW >= 140 && modHW <= 149) //E16NTC => 140..149
                f = new fE16NTC(i, modHW, modFW, modBA);
            else if (modHW >= 150 && modHW <= 159) //E8OCP => 150..159
                f = new fE8OCP(i, modHW, modFW, modBA);
            else if (modHW >= 160 && modHW <= 169) //E8TR => 160..169
                f = new fE8TR(i, modHW, modFW, modBA);
            else if (modHW >= 170 && modHW <= 179) //E8DI4R => 170..179
                f = new fE8DI4R(i, modHW, modFW, modBA);
            else if (modHW >= 180 && modHW <= 189) //E4R => 180..189
                f = new fE4R(i, modHW, modFW, modBA);
            else if (modHW >= 190 && modHW <= 199) //E3PWR => 190..199
                f = new fE3PWR(i, modHW, modFW, modBA);
            else if (modHW >= 200 && modHW <= 209) //E8HL => 200..209
                f = new fE8HL(i, modHW, modFW, modBA);
            else if (modHW > 0)
                f = new fModTemplate(i, modHW, modFW, modBA);

            return f;
        }

        /// <summary>
        /// Probes extension slot i and returns the form for whatever answers, or fNoModule when
        /// nothing does. The first attempt asks the base slave, passing the base address as the
        /// address argument. The second asks a separate slave at SlaveId plus the base address,
        /// with a negated address argument. Example: SlaveId 33 and slot 2 without remap give slave
        /// 35 on the second attempt.
        /// </summary>
        private fModTemplate GetModule(byte i)
        {
            fModTemplate f = new fNoModule(i, 0, 0, 0);
            ushort modHW = 0;
            ushort modFW = 0;
            ushort modBA = i;

            byte modSa = MainVar.SlaveId;
            // RTU links (modtype 0) get both attempts and other links only the first. HW
            // 2600..2605 always gets both.
            int tries = Config.Instance.modtype == 0 ? 2 : 1;
            if (HW >= 2600 && HW <= 2605)
                tries = 2;
            for (byte t = 1; t <= tries; t++)
            {


                // The remap flag is reread on every attempt. When it is 1, the slot's base address
                // comes from register 50 + i divided by 100, and RBA records the flag for saving.
                byte[] data = MainVar.mb.ReadRegisters(MainVar.READ_INPUT_REGISTERS, MainVar.SlaveId, regRBA, 1, 0, OfflineRegisters);
                if ((data != null) && (data.Length > 0))
                {
                    if (modbus.Arr2Short(data, 0) == 1)
                    {
                        lbExtRemapActive.Image = Properties.Resources.green;
                        RBA = 1;
                        data = MainVar.mb.ReadRegisters(MainVar.READ_INPUT_REGISTERS, MainVar.SlaveId, (ushort)(regRBA + i), 1, 0, OfflineRegisters);
                        if ((data != null) && (data.Length > 0))
                        {
                            modBA = (ushort)(modbus.Arr2Short(data, 0) / 100);
                        }
                    }
                    else
                        RBA = 0;
                }

                // Once multi-slave mode has been detected, later slots skip the base-slave attempt
                // and go straight to the second.
                if ((t == 1) && modbus.MultiSlaveMode)
                    continue;
                
                if (t == 2)
                    modSa = (byte)(modSa + modBA);



                //Read Chanel HW, ModBA
                data = MainVar.mb.ReadRegisters(MainVar.READ_INPUT_REGISTERS, modSa, regHW, 2, (t == 2) ? -modBA : modBA, OfflineRegisters);
                // A reply fixes the mode for the rest of the probe. Success on the second attempt
                // turns multi-slave mode on, so the next slots skip the first attempt. The
                // checkbox only shows the detected state; the user cannot change it.
                if ((data != null) && (data.Length > 0))
                {
                    modbus.MultiSlaveMode = (t == 2);
                    cbMultiSlave.Checked = modbus.MultiSlaveMode;
                    cbMultiSlave.Enabled = false;
                    if (!cbOffline.Checked)
                        cbMultiSlave.Visible = modbus.MultiSlaveMode;

                    modHW = modbus.Arr2Short(data, 0);
                    modFW = modbus.Arr2Short(data, 2);
                    // A hardware id of 0 means an empty slot, and the loop goes on to the next
                    // attempt. In multi-slave mode the module gets base address 0 because it is
                    // addressed by its own slave id.
                    if (modHW != 0)
                    {
                        if (modbus.MultiSlaveMode)
                            modBA = 0;
                        f = CreateModuleByHW(f, i, modHW, modFW, modBA);

                        //Find last Slave ID
                        if (!(f is fNoModule) && (modSa > lastId))
                            lastId = modSa;

                        // The first attempt that returns a non-zero id wins.
                        break;
                    }
                }
            }

            return f;
        }

        private bool CheckFirmwareVersion()
        {
            bool ret = false;
            if (ret)
            {
                MessageBox.Show(this, "Alte Firmware.\r\nBitte updaten da sonst möglicherweise neue\r\nFunktionen nicht unterstützt werden.", "Alte Firmware", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return ret;
        }

        /// <summary>
        /// Reads the base module's state into fields. This covers input registers 0..3 in one
        /// request, then holding registers 30..33 and holding register 50. Returns false when the
        /// first read gives no data or anything throws. The lock keys are written before the lock
        /// registers are read, so the lock values read next come after that write. The same path
        /// serves offline mode, with the reads answered from OfflineRegisters.
        /// </summary>
        private bool ReadBaseParams()
        {
            byte[] data;
            try
            {
                data = MainVar.mb.ReadRegisters(MainVar.READ_INPUT_REGISTERS, MainVar.SlaveId, regHW, 4, 0, OfflineRegisters);
                if ((data != null) && (data.Length > 0))
                {
                    // Data holds two bytes per register, so byte offsets 0, 2, 4 and 6 are
                    // registers 0..3. The device combo is set only for the four known HW ranges;
                    // any other id leaves its selection as it was.
                    HW = modbus.Arr2Short(data, 0);
                    if (HW >= 2600 && HW <= 2605) cbDevice.SelectedIndex = 0;
                    else if (HW >= 2610 && HW <= 2615) cbDevice.SelectedIndex = 1;
                    else if (HW >= 2640 && HW <= 2645) cbDevice.SelectedIndex = 2;
                    else if (HW >= 2650 && HW <= 2655) cbDevice.SelectedIndex = 3;

                    FW = modbus.Arr2Short(data, 2);
                    DI = modbus.Arr2Short(data, 4);
                    ExtCount = modbus.Arr2Short(data, 6);
                    CheckFirmwareVersion();
                }
                else
                    return false;

                Set_Config_and_Default_Enable();

                data = MainVar.mb.ReadRegisters(MainVar.READ_HOLDING_REGISTERS, MainVar.SlaveId, regTimeout, 4, 0, OfflineRegisters);
                if ((data != null) && (data.Length > 0))
                {
                    H_CONF_TOUT = modbus.Arr2Short(data, 0);
                    H_LOCK_CONFIG = modbus.Arr2Short(data, 2);
                    H_LOCK_PERMANENT = modbus.Arr2Short(data, 4);
                    H_MONOFLOP_TOUT = modbus.Arr2Short(data, 6);

                    // The shared MainVar flags follow the lock registers: a register holding
                    // keyEnable counts as enabled.
                    MainVar.isConfEnabled = (H_LOCK_CONFIG == keyEnable);
                    MainVar.isDefEnabled = (H_LOCK_PERMANENT == keyEnable);
                }

                // Read on its own because register 50 is not next to the 30..33 block.
                data = MainVar.mb.ReadRegisters(MainVar.READ_HOLDING_REGISTERS, MainVar.SlaveId, regHRbackread, 1, 0, OfflineRegisters);
                if ((data != null) && (data.Length > 0))
                {
                    H_HR_BACKREAD = modbus.Arr2Short(data, 0);
                }

                Logger.toLog("Read base module is OK, ExtCount={0}", ExtCount);

                return true;
            }
            catch(Exception e)
            {
                Logger.toLog("Error while read base module {0}", e.Message);
            }

            return false;
        }

        /// <summary>
        /// Maps the horizontal DPI to a width factor: 96 gives 1, 120 gives 1.35 and 144 gives 1.7.
        /// Any other DPI falls back to 1.
        /// </summary>
        private float GetFontScaling()
        {
            using (Graphics g = CreateGraphics())
            {
                if (g.DpiX == 96) return 1;
                else if (g.DpiX == 120) return 1.35f;
                else if (g.DpiX == 144) return 1.7f;
                else return 1;
            }
        }

        /// <summary>
        /// Tears down every hosted module and rebuilds them from a fresh probe of slots
        /// 1..ExtCount. The timers are stopped first so no tick runs against half-built tabs. The
        /// finally block restarts them only if the link was connected on entry and offline mode is
        /// off.
        /// </summary>
        private void ReLoadModules()
        {
            Logger.toLog("Count of modules=" + ExtCount.ToString());
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            // Captured before the rebuild so the finally block restarts the timers based on the
            // state at entry.
            bool connected = btConnect.Tag.ToString() == "D";
            try
            {
                //Query timers Stop
                timerRW.Stop();
                rereadTimer.Stop();

                //Dispose
                MainVar.ModList.Clear();

                // Two passes: every module's read thread is stopped before any form is closed.
                foreach (TabPage p in tcModules.TabPages)
                {
                    if (p.Controls.Count > 0)
                        ((fModTemplate)p.Controls[0]).StopReadThread();
                }
                foreach (TabPage p in tcModules.TabPages)
                {
                    if (p.Controls.Count > 0)
                        ((fModTemplate)p.Controls[0]).Close();
                }
                tcModules.TabPages.Clear();


                //Create
                lastId = 0;
                // A slot skipped as fNoModule gets no tab, so each module goes into the tab just
                // added, whose index may be lower than i - 1.
                for (byte i = 1; i <= ExtCount; i++)
                {
                    // A tab is added only for slots that answered. Its title is the slot number
                    // and the module name.
                    fModTemplate f = GetModule(i);
                    if (f is fNoModule)
                        continue;

                    MainVar.ModList.Add(i, f);

                    f.TopLevel = false;
                    f.FormBorderStyle = FormBorderStyle.None;
                    tcModules.TabPages.Add(i.ToString() + ": " + f.ModulName);
                    tcModules.TabPages[tcModules.TabPages.Count - 1].Controls.Add(f);
                    // Example: at 120 DPI the factor is 1.35, and 874 × 1.35 = 1179.9 is truncated
                    // to 1179 pixels.
                    f.Width = (int)(874 * scaleCoeff);
                    f.Location = new System.Drawing.Point(1, 1);
                    f.MinimumSize = new System.Drawing.Size(f.Width, f.Height);
                    f.CheckOfflineMode();
                    f.Show();
                }
                // Offline Konfiguration beim Connect prüfen
                foreach (TabPage p in tcModules.TabPages)
                {
                    if (p.Controls.Count > 0)
                    {
                        fModTemplate mod = (fModTemplate)p.Controls[0];
                        // The F32LED, F16SW and F8POT panels build their external channel lists
                        // once every module is hosted, since those lists refer to other modules.
                        if (mod is fF32LED)
                            (mod as fF32LED).extListCreate(true);
                        else if (mod is fF16SW)
                            (mod as fF16SW).extListCreate(true);
                        else if (mod is fF8POT)
                            (mod as fF8POT).extListCreate(true);
                    }
                }

                // Only the RTU text shows the slave range, which now includes the new lastId.
                if (Config.Instance.modtype == 0)
                {
                    RefreshConfText();
                }

            }
            finally
            {
                if (connected && !Config.Instance.OfflineMode)
                {
                    rereadTimer.Start();
                    timerRW.Start();
                }

                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Re-hosts the form stored under key num in tab num - 1 and selects the matching type in
        /// its combo. It expects tab num - 1 to belong to module num, which holds when no slot was
        /// skipped. MainVar.doRecreate stays true for the whole rebuild.
        /// </summary>
        public void RefreshModules(int num)
        {

            MainVar.doRecreate = true;
            tcModules.TabPages[num - 1].Controls.Clear();
            fModTemplate f = (fModTemplate)MainVar.ModList[(byte)num];
            f.TopLevel = false;
            f.FormBorderStyle = FormBorderStyle.None;
            tcModules.TabPages[num - 1].Controls.Add(f);
            tcModules.TabPages[num - 1].Text = num.ToString() + ": " + f.ModulName;
            f.Width = tcModules.Width - 20;
            f.Location = new System.Drawing.Point(1, 1);
            // Maps the hardware id back to a combo index. For 57: (57 - 7) / 10 - 1 = 4, and
            // CreateNewModType turns index 4 back into 50.
            f.cbModType.SelectedIndex = (f.modHw - (f.modHw % 10)) / 10 - 1;
            f.Dock = System.Windows.Forms.DockStyle.Top;
            f.Show();
            f.BringToFront();
            MainVar.doRecreate = false;
        }

        /// <summary>
        /// Builds a blank module of the type at combo index idx. The hardware id is (idx + 1) × 10,
        /// the firmware is 1 and the base address is the slot number. Example: idx 0 gives 10,
        /// fE16DI, and idx 4 gives 50, fE6RW. Ids outside the known ranges give a plain
        /// fModTemplate.
        /// </summary>
        public fModTemplate CreateNewModType(byte i, int idx)
        {

            fModTemplate f = new fNoModule(i, 0, 0, 0);
            ushort modHW = (byte)((idx + 1) * 10);
            ushort modFW = 1;
            ushort modBA = i;

            if (modHW >= 10 && modHW <= 19) //E16DI => 10..19
                f = new fE16DI(i, modHW, modFW, modBA);
            else if (modHW >= 20 && modHW <= 29) //E8R => 20..29
                f = new fE8R(i, modHW, modFW, modBA);
            else if (modHW >= 30 && modHW <= 39) //E16XI => 30..39
                f = new fE16XI(i, modHW, modFW, modBA);
            else if (modHW >= 40 && modHW <= 49) //E8XI4UO => 40..49
                f = new fE8XI4UO(i, modHW, modFW, modBA);
            else if (modHW >= 50 && modHW <= 59) //E6RW => 50..59
                f = new fE6RW(i, modHW, modFW, modBA);
            else if (modHW >= 60 && modHW <= 69) //E8OCPWM => 60..69
                f = new fE8OCPWM(i, modHW, modFW, modBA);
            else if (modHW >= 70 && modHW <= 79) //E4II4IO => 70..79
                f = new fE4II4IO(i, modHW, modFW, modBA);
            else if (modHW >= 80 && modHW <= 89) //E16OCPWM => 80..89
                f = new fE16OCPWM(i, modHW, modFW, modBA);
            else if (modHW >= 90 && modHW <= 99) //E4DI4XI2UO2R => 90..99
                f = new fE4DI4XI2UO2R(i, modHW, modFW, modBA);
            else if (modHW >= 100 && modHW <= 109) //E8UO => 100..109
                f = new fE8UO(i, modHW, modFW, modBA);
            else if (modHW >= 110 && modHW <= 119) //F32LED => 110..119
                f = new fF32LED(i, modHW, modFW, modBA);
            else if (modHW >= 120 && modHW <= 129) //F16SW => 120..129
                f = new fF16SW(i, modHW, modFW, modBA);
            else if (modHW >= 130 && modHW <= 139) //F8POT => 130..139
                f = new fF8POT(i, modHW, modFW, modBA);
            else if (modHW >= 140 && modHW <= 149) //E16NTC => 140..149
                f = new fE16NTC(i, modHW, modFW, modBA);
            else if (modHW >= 150 && modHW <= 159) //E8OCP => 150..159
                f = new fE8OCP(i, modHW, modFW, modBA);
            else if (modHW >= 160 && modHW <= 169) //E8TR => 160..169
                f = new fE8TR(i, modHW, modFW, modBA);
            else if (modHW >= 170 && modHW <= 179) //E8DI4R => 170..179
                f = new fE8DI4R(i, modHW, modFW, modBA);
            else if (modHW >= 180 && modHW <= 189) //E4R => 180..189
                f = new fE4R(i, modHW, modFW, modBA);
            else if (modHW >= 190 && modHW <= 199) //E3PWR => 190..199
                f = new fE3PWR(i, modHW, modFW, modBA);
            else if (modHW >= 200 && modHW <= 209) //E8HL => 200..209
                f = new fE8HL(i, modHW, modFW, modBA);
            else
                f = new fModTemplate(i, modHW, modFW, modBA);
            return f;
        }

        /// <summary>
        /// Stops both timers, disables every module panel and stops its read thread, ignoring
        /// errors. It then closes and disposes all modules, clears the tabs and closes the link.
        /// Finally it blanks the base labels and greys out the base controls.
        /// </summary>
        private void Disconnect()
        {
            try
            {
                Logger.toLog("Main module disconnect");

                rereadTimer.Stop();
                timerRW.Stop();
                foreach (TabPage p in tcModules.TabPages)
                {
                    if (p.Controls.Count > 0)
                        ((fModTemplate)p.Controls[0]).pan.Enabled = false;
                }

                foreach (TabPage p in tcModules.TabPages)
                {
                    if (p.Controls.Count > 0)
                        ((fModTemplate)p.Controls[0]).StopReadThread();
                }
            }
            catch
            {
            }


            // Modules are closed from the highest key down, and each one is removed after it is
            // disposed. The keys need not run 1..Count: a skipped slot leaves a gap.
            for (int i = MainVar.ModList.Count; i > 0; i--)
            {
                fModTemplate f = (fModTemplate)MainVar.ModList.GetByIndex(i - 1);
                f.Close();
                f.Dispose();
                f = null;

                MainVar.ModList.RemoveAt(i - 1);
            }
            tcModules.TabPages.Clear();

            try
            {
                // Errors from closing an already closed or failed link are ignored.
                MainVar.mb.Close();
            }
            catch
            {
            }

            lhw.Text = string.Empty;
            lsw.Text = string.Empty;
            lExt.Text = string.Empty;

            v1.Enabled = false;
            monoflop.Enabled = false;
            cbHRbackread.Enabled = false;
            btLockConfig.Enabled = false;
            btLockDef.Enabled = false;

            // Resets the base controls to the group box background, undoing the colours set on
            // connect.
            v1.BackColor = gbTop.BackColor;
            monoflop.BackColor = v1.BackColor;
            btLockConfig.BackColor = v1.BackColor;
            btLockDef.BackColor = v1.BackColor;
        }

        /// <summary>
        /// Writes the current link settings on the config button. RTU text has the port, baud, data
        /// bits, the first letter of the parity name, and the stop bits: 1 when the parity index is
        /// 0, else 2. Then comes the slave address. When lastId is above the configured slave id,
        /// say 35 against 33, the address shows as "33..35". A failed lookup leaves "Config ??: -".
        /// </summary>
        private void RefreshConfText()
        {
            try
            {
                if (Config.Instance.modtype == 0)
                {
                    btConfig.Text = string.Format(@"Config RTU: {0},{1},{2},{3},{4}  Addr={5}{6}", Config.Instance.portname,
                                MainVar.BaudRates[Config.Instance.baudid], MainVar.DataBits[Config.Instance.databits],
                                MainVar.Parity[Config.Instance.parity][0], Config.Instance.parity == 0 ? 1 : 2, Config.Instance.slaveId,
                                lastId > Config.Instance.slaveId ? ".." + lastId.ToString() : "");
                }
                else if (Config.Instance.modtype == 1)
                {
                    btConfig.Text = string.Format(@"Config TCP: {0}:{1}", Config.Instance.ipaddr, Config.Instance.ipport);
                }
                else
                    btConfig.Text = @"Config ??: -";

            }
            catch
            {
                btConfig.Text = @"Config ??: -";
            }
        }

        /// <summary>
        /// Loads settings, logs the start, and picks the slave id: slaveId for RTU, unitId
        /// otherwise. The saved size is restored only when it is above 150 × 100. The saved
        /// location is restored only when both coordinates lie in 0..1999. A port of 0 or below
        /// becomes 502.
        /// </summary>
        private void MainF_Load(object sender, EventArgs e)
        {
            Config.Reload();
            Logger.toLog("  ");
            Logger.toLog("**********************");
            Logger.toLog("Start {0}", Text);

            MainVar.SlaveId = Config.Instance.modtype == 0 ? Config.Instance.slaveId : Config.Instance.unitId;

            if ((Config.Instance.wSize.Height > 100) && (Config.Instance.wSize.Width > 150))
                Size = Config.Instance.wSize;

            if ((Config.Instance.wPoint.X >= 0) && (Config.Instance.wPoint.Y >= 0) && (Config.Instance.wPoint.X < 2000) && (Config.Instance.wPoint.Y < 2000))
                Location = Config.Instance.wPoint;

            if (Config.Instance.ipport <= 0)
                Config.Instance.ipport = 502;

            // Setting Checked raises CheckedChanged only when the value changes, so the handler is
            // also called directly below to cover both cases.
            cbOffline.Checked = Config.Instance.OfflineMode;

            RefreshConfText();
            if(!Config.Instance.OfflineMode)
                rereadTimer.Start();
            cbOffline_CheckedChanged(null  ,null);
        }

        /// <summary>
        /// Persists the window size and position, then saves the settings.
        /// </summary>
        private void MainF_FormClosed(object sender, FormClosedEventArgs e)
        {
            Config.Instance.wSize = Size;
            Config.Instance.wPoint = Location;
            Config.Instance.Save();
            Logger.toLog("Modular system was close");
        }

        /// <summary>
        /// Shows the offline buttons and menu in offline mode. btConfig is resized to fill the rest
        /// of the button panel. For a 1361-pixel panel online, it spans 1361 - 18 - 493 = 850
        /// pixels from the Load Config button's left edge. The extension count becomes an editable
        /// spin box in place of the read-only label.
        /// </summary>
        private void SetOfflineMode(bool isOffline)
        {
            mnOfflineMode.Visible = isOffline;
            btLoadHWOffline.Visible = isOffline;
            btWriteHWOffline.Visible = isOffline;
            btLoadOfflineConfig.Visible = isOffline;

            btConfig.Width = isOffline ? panBut.Width - 18 - btLoadHWOffline.Right : panBut.Width - 18 - btLoadOfflineConfig.Left;
            btConfig.Left = isOffline ? btLoadHWOffline.Right + 5 : btLoadOfflineConfig.Left;

            btConnect.Enabled = !isOffline;
            btSetAllGreen.Enabled = !isOffline;
            edExtCount.Font = lExt.Font;
            lExt.Visible = !isOffline;
            edExtCount.Top = lExt.Top;
            edExtCount.Visible = isOffline;
            cbMultiSlave.Visible = false;

            // Re-evaluates whether Write to HW may be enabled under the new mode.
            lhw_TextChanged(null, null);

            Config.Instance.OfflineMode = isOffline;
            errLab.Text = string.Empty;

            // With an empty list and no recreate, this only refreshes the base display from the
            // offline table, and only when offline is checked.
            ArrayList modList = new ArrayList();
            SetOfflineInside(modList, false);
        }
        
        /// <summary>
        /// Switches between offline and online work and drops any queued writes from the old mode.
        /// Going offline stops the write timer, shows the device combo and resets the offline image
        /// and module count. Going online forces the connect button's Tag to "D", so
        /// btConnect_Click runs its disconnect branch and leaves the window disconnected.
        /// </summary>
        private void cbOffline_CheckedChanged(object sender, EventArgs e)
        {
            Config.Instance.OfflineMode = cbOffline.Checked;
            MainVar.WriteRegisters.Clear();

            if (cbOffline.Checked)
            {
                timerRW.Stop();
                label3.Text = "Device:";
                cbDevice.SelectedIndex = -1;
                cbDevice.Visible = true;

                // When the count was not already 0, this raises edExtCount_ValueChanged while
                // offline is checked. That handler closes and removes every module above the new
                // count.
                edExtCount.Value = 0;
                OfflineRegisters.Clear();
            }
            else
            {
                cbDevice.Visible = false;
                label3.Text = "Modul 2020:";
            }

            SetOfflineMode(cbOffline.Checked);
            
            MainVar.ReadOffline = cbOffline.Checked;
            if (!cbOffline.Checked)
            {
                btConnect.Tag = "D";
                btConnect_Click(null, null);
            }

            // Module panels stay editable only offline; online they are enabled by the read logic.
            foreach (DictionaryEntry dm in MainVar.ModList)
            {
                (dm.Value as fModTemplate).HideChLabel();
                (dm.Value as fModTemplate).pan.Enabled = cbOffline.Checked;
            }
        }

        /// <summary>
        /// Opens or closes the link, depending on the button's Tag: "C" connects and "D"
        /// disconnects. Connecting first drops all modules, except in write-to-hardware mode, where
        /// the offline modules must survive to be written. On success the reread timer starts only
        /// for a real click (sender not null). Programmatic calls come from paths that manage that
        /// timer themselves. Exceptions are ignored, and the button is re-enabled only online.
        /// </summary>
        private void btConnect_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            btConnect.Enabled = false;
            btConnect.Invalidate();
            try
            {

                if (btConnect.Tag.ToString() == "C")
                {
                    errLab.Text = string.Empty;
                    bool res;
                    if (!MainVar.WriteToHWMode)
                    {
                        MainVar.ModList.Clear();
                        foreach (TabPage p in tcModules.TabPages)
                        {
                            if (p.Controls.Count > 0)
                                ((fModTemplate)p.Controls[0]).Close();
                        }
                        tcModules.TabPages.Clear();
                    }
                    MainVar.mb.Close();
                    MainVar.mb.OverTcp = Config.Instance.modtype == 1;
                    // TCP is used for modtype 1. Serial uses the configured port, baud, data bits
                    // and parity; stop-bit index 0 goes with no parity and 2 otherwise.
                    if (MainVar.mb.OverTcp)
                        res = MainVar.mb.OpenTcp(Config.Instance.ipaddr, Config.Instance.ipport);
                    else
                    {
                        res = MainVar.mb.Open(
                             Config.Instance.portname,
                             int.Parse(MainVar.BaudRates[Config.Instance.baudid]),
                             int.Parse(MainVar.DataBits[Config.Instance.databits]),
                             MainVar.Int2Parity(Config.Instance.parity),
                             MainVar.Int2StopBits(Config.Instance.parity == 0 ? 0 : 2));
                    }

                    if (!res)
                        errLab.Text = MainVar.mb.modbusStatus;
                    else
                    {
                        MainVar.WriteRegisters.Clear();
                        tm_Changed = false;
                        mf_Changed = false;
                        hr_br_Changed = false;
                        btConnect.Text = @"Disconnect";
                        btConnect.Tag = "D";
                        btConnect.Image = Properties.Resources.connect;
                        btConnect.Invalidate();
                        // Restarts the pending flags and queue, so changes made before connecting
                        // are not written.
                        if(sender != null)
                            rereadTimer.Start();
                        errLab.Text = string.Empty;
                        if(!Config.Instance.OfflineMode)
                            timerRW.Start();

                        v1.BackColor = MainVar.DefaultColor;
                        v1.Enabled = true;
                        monoflop.BackColor = MainVar.ConfigColor;
                        monoflop.Enabled = true;
                        cbHRbackread.Enabled = true;

                        btLockConfig.BackColor = MainVar.ConfigColor;
                        btLockConfig.Enabled = true;
                        btLockDef.BackColor = MainVar.DefaultColor;
                        btLockDef.Enabled = true;

                        btSetAllGreen.Enabled = true;

                        // While connected online, offline mode cannot be switched on.
                        if (!cbOffline.Checked)
                            cbOffline.Enabled = false;
                    }
                }
                else
                {
                    // Disconnect branch. It resets first_reread and the 200 ms interval so the
                    // next connect again runs the full build path quickly.
                    lbExtRemapActive.Image = Properties.Resources.gray;
                    btSetAllGreen.Enabled = false;
                    timerRW.Stop();
                    rereadTimer.Stop();
                    Disconnect();
                    first_reread = true;
                    rereadTimer.Interval = 200;

                    btConnect.Text = @"Connect";
                    btConnect.Tag = "C";
                    btConnect.Image = Properties.Resources.disconnect;

                    cbOffline.Enabled = true;
                    // During a load from hardware the multi-slave checkbox stays visible.
                    if (!MainVar.LoadFromHW)
                    {
                        cbMultiSlave.Visible = false;
                    }
                    modbus.MultiSlaveMode = false;
                    label3.Text = "Modul 2020:";
                }
                mnConnect.Text = btConnect.Text;
                mnConnect.Image = btConnect.Image;
            }
            catch
            {
                
            }
            btConnect.Enabled = !cbOffline.Checked;
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Opens the communication settings dialog. On OK an open link is closed first, since the
        /// new settings only apply on the next connect.
        /// </summary>
        private void btConfig_Click(object sender, EventArgs e)
        {
            using (Modules.fConfig f = new Modules.fConfig())
            {
                if (f.ShowDialog() == DialogResult.OK)
                {
                    if (btConnect.Tag.ToString() == "D")
                    {
                        btConnect_Click(null, null);
                    }

                    RefreshConfText();

                    mnOfflineMode.Visible = Config.Instance.OfflineMode;
                }
            }
        }

        private void grCh_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void grCh_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
        }
        
        /// <summary>
        /// Close runs FormClosing, which disconnects when needed.
        /// </summary>
        private void mnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void mnHelp_Click(object sender, EventArgs e)
        {
            using (fHelp f = new fHelp())
            {
                f.ShowDialog();
            }
        }

        /// <summary>
        /// Shows the config lock state kept in the button's Tag: "L" is red LOCKED text and
        /// anything else is ENABLED. Only the enabled branch resets the back colour.
        /// </summary>
        private void btLockConfigColor()
        {
            if (btLockConfig.Tag.ToString() == "L")
            {
                btLockConfig.Text = "CONFIG LOCKED";
                btLockConfig.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                btLockConfig.Text = "CONFIG ENABLED";
                btLockConfig.BackColor = MainVar.ConfigColor;
                btLockConfig.ForeColor = System.Drawing.Color.Black;
            }
        }

        /// <summary>
        /// Writes the manual flag into register 33 of each module, as the loop comment describes.
        /// An exception ends the loop and is ignored, so the remaining modules are not written. It
        /// runs after the first full read and whenever the default lock is switched back to
        /// enabled.
        /// </summary>
        private void SetH_CONF_MANUAL()
        {
            try
            {
                for (int n = 0; n < MainVar.ModList.Count; n++)
                {
                    if (MainVar.ModList.GetByIndex(n) is fF32LED)
                        continue;
                    if (MainVar.ModList.GetByIndex(n) is fF16SW)
                        continue;
                    if (MainVar.ModList.GetByIndex(n) is fE3PWR)
                        continue;
                    // Register 33 is written per extension, with the module number (the list key,
                    // which a skipped slot leaves out) passed as the address argument. F32LED,
                    // F16SW and E3PWR modules are skipped. The value is 1 when the config button
                    // is in the "L" state and 0 otherwise.
                    MainVar.mb.WriteSingleRegister((byte)Registers.WriteHolding, MainVar.SlaveId, regMFtime, btLockConfig.Tag.ToString() == "L" ? (ushort)1 : (ushort)0, (byte)MainVar.ModList.GetKey(n));
                }
            }
            catch
            {
                
            }
        }

        /// <summary>
        /// Включить доступ записи в конфигурацию
        /// Включить доступ записи в значения по умолчанию
        /// </summary>
        private void Set_Config_and_Default_Enable()
        {
            // Address argument 0 targets the base module itself. ReadBaseParams calls this on
            // every base read.
            MainVar.mb.WriteSingleRegister((byte)Registers.WriteHolding, MainVar.SlaveId, regLockConf, keyEnable, 0);
            MainVar.mb.WriteSingleRegister((byte)Registers.WriteHolding, MainVar.SlaveId, regLockDef, keyEnable, 0);
        }

        /// <summary>
        /// Toggles the config lock: keyEnable is written when locked and 0 when enabled. The Tag,
        /// the shared flag and the colours change only when the write returns data, so a failed
        /// write leaves the button as it was.
        /// </summary>
        private void btLockConfig_Click(object sender, EventArgs e)
        {
            byte[] data = MainVar.mb.WriteSingleRegister((byte)Registers.WriteHolding, MainVar.SlaveId, regLockConf, btLockConfig.Tag.ToString() == "L" ? keyEnable : (ushort)0, 0);
            if ((data != null) && (data.Length > 0))
            {
                if (btLockConfig.Tag.ToString() == "L")
                {
                    btLockConfig.Tag = "E";
                    MainVar.isConfEnabled = true;
                }
                else
                {
                    btLockConfig.Tag = "L";
                    MainVar.isConfEnabled = false;
                }

                btLockConfigColor();
            }
        }

        /// <summary>
        /// Same display rule as btLockConfigColor, for the default lock.
        /// </summary>
        private void btLockDefColor()
        {
            if (btLockDef.Tag.ToString() == "L")
            {
                btLockDef.Text = "DEFAULT LOCKED";
                btLockDef.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                btLockDef.Text = "DEFAULT ENABLED";
                btLockDef.BackColor = MainVar.DefaultColor;
                btLockDef.ForeColor = System.Drawing.Color.Black;
            }
        }

        /// <summary>
        /// Toggles the default lock in the same way as btLockConfig_Click. Re-enabling also
        /// re-sends the per-module register 33 through SetH_CONF_MANUAL.
        /// </summary>
        private void btLockDef_Click(object sender, EventArgs e)
        {
            byte[] data = MainVar.mb.WriteSingleRegister((byte)Registers.WriteHolding, MainVar.SlaveId, regLockDef, btLockDef.Tag.ToString() == "L" ? keyEnable : (ushort)0, 0);
            if ((data != null) && (data.Length > 0))
            {
                if (btLockDef.Tag.ToString() == "L")
                {
                    btLockDef.Tag = "E";
                    MainVar.isDefEnabled = true;
                    SetH_CONF_MANUAL();
                }
                else
                {
                    btLockDef.Tag = "L";
                    MainVar.isDefEnabled = false;
                }

                btLockDefColor();
            }
        }

        private void mnAbout2_Click(object sender, EventArgs e)
        {
            using (fAbout f = new fAbout())
            {
                f.ShowDialog();
            }
        }

        /// <summary>
        /// The timer is stopped while a tick runs, so a slow write cannot overlap the next tick.
        /// Changed base values are queued, then everything pending is flushed. The timer restarts
        /// only while connected and online. btWriteHWOffline_Click also calls this directly for a
        /// single flush.
        /// </summary>
        private void timerRW_Tick(object sender, EventArgs e)
        {
            timerRW.Stop();
            try
            {
                if (tm_Changed)
                {
                    tm_Changed = false;
                    MainVar.AddRegisterToWrite(Registers.WriteHolding, regTimeout, H_CONF_TOUT);
                }

                if (mf_Changed)
                {
                    mf_Changed = false;
                    MainVar.AddRegisterToWrite(Registers.WriteHolding, regMFtime, H_MONOFLOP_TOUT);
                }

                if (hr_br_Changed)
                {
                    hr_br_Changed = false;
                    MainVar.AddRegisterToWrite(Registers.WriteHolding, regHRbackread, H_HR_BACKREAD);
                }

                allWrited = MainVar.WriteAllNeedRegisters();
            }
            finally
            {
                if (btConnect.Tag.ToString() == "D" && !Config.Instance.OfflineMode)
                    timerRW.Start();
            }
        }

        /// <summary>
        /// The control has one decimal place in seconds, and the register holds tenths: 2.5 s
        /// becomes 25.
        /// </summary>
        private void v1_ValueChanged(object sender, EventArgs e)
        {
            H_CONF_TOUT = (ushort)(v1.Value * 10);
            tm_Changed = true;
        }

        /// <summary>
        /// Copied unchanged; the 0..65535 range of the control matches a ushort.
        /// </summary>
        private void monoflop_ValueChanged(object sender, EventArgs e)
        {
            H_MONOFLOP_TOUT = (ushort)monoflop.Value;
            mf_Changed = true;
        }

        private void cbHRbackread_CheckedChanged(object sender, EventArgs e)
        {
            if (cbHRbackread.Checked)
                H_HR_BACKREAD = 1;
            else
                H_HR_BACKREAD = 0;

            hr_br_Changed = true;
        }
        
        /// <summary>
        /// Maps a base hardware id to its device code, using the same ranges as ReadBaseParams and
        /// SaveBaseConfig. Any other id gives "?".
        /// </summary>
        private string HWID_To_Name(ushort hwid)
        {
            //2600..2605 => b01
            //2610..2615 => b02
            //2640..2645 => b03
            //2650..2655 => r01
            string ret = "?";
            if (hwid >= 2600 && hwid <= 2605) ret = "b01";
            else if (hwid >= 2610 && hwid <= 2615) ret = "b02";
            else if (hwid >= 2640 && hwid <= 2645) ret = "b03";
            else if (hwid >= 2650 && hwid <= 2655) ret = "r01";
            return ret;
        }

        /// <summary>
        /// Each tick takes one of two paths. Once first_reread is false, the light poll reads the
        /// inputs and the extension count and reacts to changes. Otherwise the full path connects
        /// if needed, reads the base module, fills the controls and builds the modules. The timer
        /// is stopped on entry and restarted only where a path asks for it.
        /// </summary>
        private void rereadTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                rereadTimer.Stop();
                if (!first_reread)
                {
                    // Registers 2 and 3 come together: the digital inputs and the extension count.
                    byte[] data = MainVar.mb.ReadRegisters(MainVar.READ_INPUT_REGISTERS, MainVar.SlaveId, regDI, 2, 0, OfflineRegisters);
                    if ((data != null) && (data.Length > 0))
                    {
                        errCount = 0;

                        ushort di = modbus.Arr2Short(data, 0);
                        ushort ec = modbus.Arr2Short(data, 2);
                        // A count of 0 while modules are known is checked again with a read of
                        // register 3 alone before it is trusted.
                        if (ec == 0 && ExtCount > 0)
                        {
                            data = MainVar.mb.ReadRegisters(MainVar.READ_INPUT_REGISTERS, MainVar.SlaveId, regExtCount, 1, 0, OfflineRegisters);
                            if ((data != null) && (data.Length > 0))
                            {
                                ec = modbus.Arr2Short(data, 0);
                            }
                            else
                                return;
                        }

                        // A count above MainVar.MaxModuleCount is treated as a failed read and
                        // ends the connection.
                        if (ec > MainVar.MaxModuleCount)
                        {
                            errLab.Text = "Error extentions count = " + ec.ToString() + " ( >" + MainVar.MaxModuleCount.ToString() + " )";
                            Logger.toLog(errLab.Text);
                           
                            if(btConnect.Tag.ToString() == "D")
                                btConnect_Click(null, null);
                            return;
                        }

                        // Each grid row is rewritten only when its value changed: row 0 for the
                        // inputs, row 1 for the monoflop bits.
                        if (DI != di)
                        {
                            DI = di;
                            MainVar.AddBitRow(grCh, DI, 0);
                        }

                        data = MainVar.mb.ReadRegisters(MainVar.READ_INPUT_REGISTERS, MainVar.SlaveId, regMF, 1, 0, OfflineRegisters);
                        // When the monoflop read fails, the previous value is kept and row 1 is
                        // left as it was.
                        ushort mf = MF;
                        if ((data != null) && (data.Length > 0))
                        {
                            mf = modbus.Arr2Short(data, 0);
                        }

                        if (MF != mf)
                        {
                            MF = mf;
                            MainVar.AddBitRow(grCh, MF, 1);
                        }

                        // A changed count rebuilds all module tabs.
                        if (ExtCount != ec)
                        {
                            ExtCount = ec;
                            lExt.Text = ExtCount.ToString();
                            ReLoadModules();
                        }
                    }
                    else
                    {
                        // Three failed polls in a row disconnect. With a 200 ms interval that is
                        // about 0.6 s without a reply.
                        errCount++;
                        if (errCount >= 3)
                        {
                            errLab.Text = "Error reading Base module: " + MainVar.mb.modbusStatus;
                            Logger.toLog(errLab.Text);

                            if (btConnect.Tag.ToString() == "D")
                                btConnect_Click(null, null);
                            return;
                        }
                    }

                    if(!doClosing && !Config.Instance.OfflineMode)
                        rereadTimer.Start();

                    return;
                }

                // Full path. The tabs are hidden while they are rebuilt.
                tcModules.Visible = false;
                canWrite = false;
                try
                {
                    if (btConnect.Tag.ToString() == "C")
                        btConnect_Click(null, null);

                    if (MainVar.mb.IsOpen() && ReadBaseParams())
                    {

                        lhw.Text = HW.ToString();
                        lsw.Text = FW.ToString();
                        lExt.Text = ExtCount.ToString();
                        label3.Text = "Modul 2020: " + HWID_To_Name(HW);
                        // HW 2640..2645 has no base input grid, so the grid and its labels are
                        // hidden.
                        if (HW >= 2640 && HW <= 2645)
                        {
                            grCh.Visible = false;
                            label2.Visible = false;
                            label8.Visible = false;
                            label11.Visible = false;
                        }
                        else
                        {
                            grCh.Visible = true;
                            label2.Visible = true;
                            label8.Visible = true;
                            label11.Visible = true;
                            grCh.Rows.Clear();
                            MainVar.AddBitRow(grCh, DI);
                            MainVar.AddBitRow(grCh, MF);
                        }
                        v1.Value = (decimal)H_CONF_TOUT / 10;
                        monoflop.Value = H_MONOFLOP_TOUT;
                        cbHRbackread.Checked = (H_HR_BACKREAD == 1) ? true : false;

                        btLockConfig.Enabled = true;
                        btLockDef.Enabled = true;
                        // Lock buttons start from the values just read: keyEnable gives "E",
                        // anything else "L".
                        btLockConfig.Tag = (H_LOCK_CONFIG == keyEnable) ? "E" : "L";
                        btLockConfigColor();
                        btLockDef.Tag = (H_LOCK_PERMANENT == keyEnable) ? "E" : "L";
                        btLockDefColor();

                        ReLoadModules();
                        SetH_CONF_MANUAL();

                        // Loads Default.txt from the startup folder. When the file does not exist,
                        // opening it throws and LoadConfig's catch ends the call.
                        LoadConfig(string.Empty);

                        first_reread = false;
                        // After the first full read, polling moves to the configured refresh
                        // interval.
                        rereadTimer.Interval = Config.Instance.ModulesRefreshTimeout;
                        if(!doClosing && !Config.Instance.OfflineMode)
                            rereadTimer.Start();
                    }
                    else
                    {
                        // When the base read fails, an open link is closed. Otherwise the base
                        // display is reset to its empty, locked state.
                        errLab.Text = "Error reading Base module: " + MainVar.mb.modbusStatus;
                        Logger.toLog(errLab.Text);
                        if (btConnect.Tag.ToString() == "D")
                            btConnect_Click(null, null);
                        else
                        {
                            lhw.Text = string.Empty;
                            lsw.Text = string.Empty;
                            lExt.Text = string.Empty;

                            grCh.Rows.Clear();

                            v1.Value = 0;
                            monoflop.Value = 0;
                            cbHRbackread.Checked = false;

                            btLockConfig.Tag = "L";
                            btLockConfigColor();
                            btLockDef.Tag = "L";
                            btLockDefColor();

                            btLockConfig.Enabled = false;
                            btLockConfig.BackColor = System.Drawing.Color.LightGray;
                            btLockDef.Enabled = false;
                            btLockDef.BackColor = System.Drawing.Color.LightGray;
                        }
                    }
                }
                finally
                {
                    tcModules.Visible = true;
                    canWrite = true;
                }
            }
            catch(Exception ex)
            {
                errLab.Text = "Exception: " + ex.Message;
                Logger.toLog(errLab.Text);
            }
        }

        private void LoadBaseConfig(StreamReader inStream)
        {
            OfflineRegisters.Clear();
            string line = inStream.ReadLine();
            string[] words;

            words = line.Split(new char[] { ',' });
            if (words[0][0] == 'b' && words[0][1] == '?' && words[0][2] == '?')
            {
                line = inStream.ReadLine();
                cbDevice.SelectedIndex = -1;
            }
            else
            {
                if (words[0][0] == 'b' && words[0][1] == '0' && words[0][2] == '1')
                {
                    cbDevice.SelectedIndex = 0;
                    MainVar.mb.OverTcp = false;
                    line = inStream.ReadLine();
                }
                else
                {
                    if (words[0][0] == 'b' && words[0][1] == '0' && words[0][2] == '2')
                        cbDevice.SelectedIndex = 1;
                    else if (words[0][0] == 'b' && words[0][1] == '0' && words[0][2] == '3')
                        cbDevice.SelectedIndex = 2;
                    else if (words[0][0] == 'r' && words[0][1] == '0' && words[0][2] == '1')
                        cbDevice.SelectedIndex = 3;

                    line = inStream.ReadLine();
                    if (line.StartsWith("IP="))
                    {
                        Config.Instance.modtype = 2;
                        line = inStream.ReadLine();
                    }
                    else
                    {
                        Config.Instance.modtype = 1;
                    }
                    MainVar.mb.OverTcp = true;
                }
            }

            // Parses the line written by SaveBaseConfig. For "SlaveAdr=33 b01: HW=2601, SW=5",
            // splitting on ',' and '=' gives 33 for the slave id, 2601 for IR0 and 5 for IR1.
            if (line.StartsWith("SlaveAdr="))
            {
                words = line.Split(new char[] { ',' });
                MainVar.SlaveId = byte.Parse(words[0].Split(new char[] { '=' })[1].Split(new char[] { ' ' })[0].Trim());
                lhw.Text = words[0].Split(new char[] { '=' })[2].Trim();
                OfflineRegisters.Add("IR0", ushort.Parse(lhw.Text));
                lsw.Text = words[1].Split(new char[] { '=' })[1].Trim();
                OfflineRegisters.Add("IR1", ushort.Parse(lsw.Text));
            }
            // For each register line, the name is the text before the first '=' and the value is
            // the number between the first and second '='. For "X = 25 = text", X gets 25.
            while (line.Trim() != "")
            {
                line = inStream.ReadLine();
                if (inStream.EndOfStream || line.Trim() == "")
                    break;
                if (line != null)
                {
                    int p = line.IndexOf('=');
                    int pe = line.IndexOf('=', p + 1);
                    string name = line.Substring(0, p).Trim();
                    ushort data = ushort.Parse(line.Substring(p + 1, pe - p - 1).Trim());
                    OfflineRegisters.Add(name, data);
                }
            }
            // The remap lamp follows the loaded IR50 value: green for 1, grey otherwise.
            if (OfflineRegisters.ContainsKey("IR50"))
            {
                if ((ushort)OfflineRegisters["IR50"] == 1)
                    lbExtRemapActive.Image = Properties.Resources.green;
                else
                    lbExtRemapActive.Image = Properties.Resources.gray;
            }
        }
        /// <summary>
        /// Loads a whole configuration file; an empty name means Default.txt in the startup folder.
        /// The base section comes first. Each following non-blank line starts a module section,
        /// numbered 1, 2, 3 in file order, and the module reads its own lines. The tabs are built
        /// in SetOfflineInside, which acts only in offline mode. Any exception is ignored and
        /// leaves what has been loaded so far.
        /// </summary>
        public void LoadConfig(string confName)
        {
            try
            {
                if(confName == string.Empty)
                    confName = Application.StartupPath + @"\Default.txt";
                using (StreamReader inStream = new StreamReader(confName, Encoding.UTF8))
                {
                    tcModules.TabPages.Clear();

                    LoadBaseConfig(inStream);


                    ArrayList modList = new ArrayList();
                    MainVar.ModList.Clear();
                    while (!inStream.EndOfStream)
                    {
                        string line = "";
                        // Blank lines between module sections are skipped. A header on the very
                        // last line is a module without register lines.
                        while (line.Trim() == "")
                        {
                            line = inStream.ReadLine();
                            if (inStream.EndOfStream)
                                break;
                        }
                        if (line.Trim() != "")
                        {
                            // Modules are numbered by their position in the file, so keys are
                            // always consecutive from 1.
                            byte i = (byte)(modList.Count + 1);
                            fModTemplate mod = LoadModuleConfig(inStream, line, i);
                            modList.Add(mod);
                            MainVar.ModList.Add(i, mod);
                        }
                    }

                    inStream.Close();

                    SetOfflineInside(modList, true);
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Replaces an existing entry, so that repeated setup does not throw on a duplicate key.
        /// </summary>
        private void AddOfflineRegister(string name, ushort data)
        {
            if (OfflineRegisters.Contains(name)) OfflineRegisters.Remove(name);
            OfflineRegisters.Add(name, data);
        }

        /// <summary>
        /// Offline only: refreshes the base display from the offline table, and with recreate also
        /// hosts the loaded modules. IR3 takes the list size when recreating and the spin box value
        /// otherwise. HR31 and HR32 get keyEnable so both locks read as enabled. Reads go to the
        /// table unless a hardware load is running.
        /// </summary>
        private void SetOfflineInside(ArrayList arr, bool recreate)
        {
            if (!cbOffline.Checked) return;
            try
            {
                AddOfflineRegister("IR3", recreate ? (ushort)arr.Count : (ushort)edExtCount.Value);
                AddOfflineRegister("HR31", keyEnable);
                AddOfflineRegister("HR32", keyEnable);

                MainVar.ReadOffline = !MainVar.LoadFromHW;
                MainVar.OfflineRefreshCnt = 0;
                ReadBaseParams();

                lhw.Text = HW.ToString();
                lsw.Text = FW.ToString();
                if (recreate) lExt.Text = ExtCount.ToString();


                grCh.Rows.Clear();
                MainVar.AddBitRow(grCh, DI);
                MainVar.AddBitRow(grCh, MF);

                v1.Value = (decimal)H_CONF_TOUT / 10;
                monoflop.Value = H_MONOFLOP_TOUT;
                cbHRbackread.Checked = (H_HR_BACKREAD == 1) ? true : false;

                btLockConfig.Enabled = true;
                btLockDef.Enabled = true;
                btLockConfig.Tag = (H_LOCK_CONFIG == keyEnable) ? "E" : "L";
                btLockConfigColor();
                btLockDef.Tag = (H_LOCK_PERMANENT == keyEnable) ? "E" : "L";
                btLockDefColor();

                v1.BackColor = MainVar.DefaultColor;
                v1.Enabled = true;
                monoflop.BackColor = MainVar.ConfigColor;
                monoflop.Enabled = true;
                cbHRbackread.Enabled = true;

                btLockConfig.BackColor = MainVar.ConfigColor;
                btLockConfig.Enabled = true;
                btLockDef.BackColor = MainVar.DefaultColor;
                btLockDef.Enabled = true;

                // Without recreate, only the base display is refreshed.
                if (!recreate) return;

                tcModules.TabPages.Clear();
                for (byte i = 0; i < arr.Count; i++)
                {
                    if (arr[i] is fModTemplate)
                    {
                        fModTemplate f = arr[i] as fModTemplate;
                        f.TopLevel = false;
                        f.FormBorderStyle = FormBorderStyle.None;
                        tcModules.TabPages.Add((i + 1).ToString() + ": " + f.ModulName);
                        tcModules.TabPages[i].Controls.Add(f);
                        f.Width = (int)(874 * scaleCoeff);
                        f.Location = new System.Drawing.Point(1, 1);
                        f.MinimumSize = new System.Drawing.Size(f.Width, f.Height);
                        MainVar.doRecreate = true;
                        // Index example: modHw 57 gives 57 / 10 - 1 = 4. doRecreate is set only
                        // around this assignment.
                        f.cbModType.SelectedIndex = f.modHw / 10 - 1;
                        MainVar.doRecreate = false;
                        f.Show();
                    }
                }
                // Here ExtCount came from IR3, which was just set to arr.Count, so it equals the
                // number of tabs. Modules whose first read is not done are selected one at a time,
                // with messages pumped in between.
                for (int i = 0; i < ExtCount; i++)
                {
                    if (tcModules.TabPages[i].Controls.Count > 0)
                    {

                        fModTemplate mod = (fModTemplate)tcModules.TabPages[i].Controls[0];
                        if(!mod.IsInitialReadDone())
                        {
                            tcModules.SelectTab(i);
                            Application.DoEvents();
                        }
                    }
                }

                // Offline Konfiguration beim Laden prüfen
                foreach (TabPage p in tcModules.TabPages)
                {
                    if (p.Controls.Count > 0)
                    {
                        fModTemplate mod = (fModTemplate)p.Controls[0];
                        // The channel lists of the F-type panels are built once every module is
                        // hosted, with the current offline flag.
                        if (mod is fF32LED)
                            (mod as fF32LED).extListCreate(Config.Instance.OfflineMode);
                        else if (mod is fF16SW)
                            (mod as fF16SW).extListCreate(Config.Instance.OfflineMode);
                        else if (mod is fF8POT)
                            (mod as fF8POT).extListCreate(Config.Instance.OfflineMode);
                    }
                }
            }
            catch
            {
            }
        }
        
        /// <summary>
        /// The header line "name: HW=hw, SW=sw" may end in ", BA=base address * 100". A
        /// "SlaveAdr=" prefix switches on multi-slave mode and is skipped when locating the first
        /// '='.
        /// </summary>
        private fModTemplate LoadModuleConfig(StreamReader inStream, string line, int i)
        {
            // Example header "E8R: HW=21, SW=3": the first '=' and the first ',' bracket 21. The
            // next '=' and ',' after that bracket the software value. When no ',' follows, the
            // rest of the line, trimmed, is the software value.
            int p = 0;
            int pe = 0;

            if (line.StartsWith("SlaveAdr="))
            {
                modbus.MultiSlaveMode = true;
                cbMultiSlave.Checked = true;
                cbMultiSlave.Enabled = false;

                p = line.IndexOf('=', 9);
            }
            else
            {
                p = line.IndexOf('=');
            }


            pe = line.IndexOf(',');
            ushort baddr = 0;
            ushort hw;
            ushort sw;
            hw = ushort.Parse(line.Substring(p + 1, pe - p - 1));
            p = line.IndexOf('=', pe);
            pe = line.IndexOf(',', p);
            // Without a BA field, i is used for the base address. With one, its value is divided
            // by 100. Example: 300 gives 3.
            if (pe < 0)
            {
                sw = ushort.Parse(line.Substring(p + 1).Trim());
                baddr = (ushort)i;
            }
            else
            {
                sw = ushort.Parse(line.Substring(p + 1, pe - p - 1));
                p = line.LastIndexOf('=');
                baddr = (ushort)(ushort.Parse(line.Substring(p + 1).Trim()) / 100);
            }
            // The module reads its own register lines from the stream, so the stream is left at
            // the next section.
            fModTemplate f = new fNoModule(i, 0, 0, 0);
            f = CreateModuleByHW(f, i, hw, sw, baddr);
            f.LoadConfig(inStream);
            return f;
        }

        /// <summary>
        /// Writes the base section in the format LoadBaseConfig reads back. The first word is the
        /// device code: from the combo offline ("b??" when none is chosen), from the HW range
        /// online. The timeout, both locks, monoflop time, HR backread, digital inputs and remap
        /// flag follow as register lines.
        /// </summary>
        private void SaveBaseConfig(StreamWriter outStream)
        {
            DateTime dt = DateTime.Now;
            string name = "b??";
            if (cbOffline.Checked)
            {
                if(cbDevice.SelectedIndex != -1)
                    name = cbDevice.Text;
            }
            else
            {
                if (HW >= 2600 && HW <= 2605) name = "b01";
                else if (HW >= 2610 && HW <= 2615) name = "b02";
                else if (HW >= 2640 && HW <= 2645) name = "b03";
                else if (HW >= 2650 && HW <= 2655) name = "r01";
            }
            
            // The file header always carries the three-part version without the revision suffix.
            string appName = "Modular System 2020 (test ver. " + Assembly.GetExecutingAssembly().GetName().Version.ToString(3) + ")";
            // The header's first three characters must stay the device code, since LoadBaseConfig
            // identifies the device by them.
            MainVar.WriteLine(outStream, "{0} system, {1} extensions, {2}, {3}, {4}", name, ExtCount, dt.ToString("dd.MM.yyyy"), dt.ToString("HH:mm"), appName);
            MainVar.WriteLine(outStream, "SlaveAdr={0} {1}: HW={2}, SW={3}", MainVar.SlaveId, name, HW, FW);

                                            //6 regTimeout      H100 Parametrierung Ansprechzeit Eingang für Ausgangskanäle
            MainVar.WriteRegisterLine(outStream, 'H', regTimeout, H_CONF_TOUT, "timeout [0,1sec]");

                                            //6 regLockConf         H101 Konfigurationsparameter-Schutz  0x1234 = Schreibzugriff möglich        0000 no permanent
            MainVar.WriteRegisterLine(outStream, 'H', regLockConf, H_LOCK_CONFIG, "config {0}, not permanent", H_LOCK_CONFIG == keyEnable ? "enabled" : "disabled");

                                            //6 regLockDef            H102 Werkseinstellung-Schutz    0x1234 = Schreibzugriff möglich
            MainVar.WriteRegisterLine(outStream, 'H', regLockDef, H_LOCK_PERMANENT, "default {0}, not permanent", H_LOCK_PERMANENT == keyEnable ? "enabled" : "disabled");

                                            //6 regMFtime               H103 Dauer des Monoflops, Zeitkonstante 100ms               1=100ms  not permanent
            MainVar.WriteRegisterLine(outStream, 'H', regMFtime, H_MONOFLOP_TOUT, "monoflop timeout [0,1sec]");

                                            //6 regHRbackread               H150 Backread HR-Ausgänge Modul 2020 (für Coils ab 800)         1=aktiv   0=nicht aktiv
            MainVar.WriteRegisterLine(outStream, 'H', regHRbackread, H_HR_BACKREAD, "HR output backread enabled(=1)/disabled(=0) {0}", "(coil 800)");


                                            //2 regDI               IP2 Eingang digin Modul 2020 (Bit 0..7 = DI1..DI8)
            MainVar.WriteRegisterLine(outStream, 'I', regDI, DI, "digin {0}", MainVar.InputStatus(regDI, 8, 0));

                                            // regRBA = 50;IP50 Kanaladressenmapping nach H01..H20 für Erweiterungsmodule aktiv(1)/inaktiv(0)
            MainVar.WriteRegisterLine(outStream, 'I', regRBA, RBA, @"extension base address remap active(=1)/inactive(=0) {0}", MainVar.InputStatus(regRBA, 1, 0));
        }

        /// <summary>
        /// Writes the base section, then each tab's module in tab order, taking the first
        /// fModTemplate found on each page. On reload, modules are numbered by this order. Errors
        /// are shown in a message box; an empty name saves to Default.txt.
        /// </summary>
        public void SaveConfig(string confName)
        {
            try
            {
                if(confName == string.Empty)
                    confName = Application.StartupPath + @"\Default.txt";
                using (StreamWriter outStream = new StreamWriter(confName, false, Encoding.UTF8))
                {
                    SaveBaseConfig(outStream);

                    ArrayList modList = new ArrayList();
                    foreach (TabPage p in tcModules.TabPages)
                    {
                        foreach (object o in p.Controls)
                        {
                            if (o is fModTemplate)
                            {
                                modList.Add(o);
                                break;
                            }
                        }
                    }

                    for (int i = 0; i < modList.Count; i++)
                    {
                        (modList[i] as fModTemplate).SaveConfig(outStream);
                    }

                    outStream.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "Save configuration", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Marks closing first so rereadTimer_Tick stops rescheduling, then tears down the modules
        /// when connected or offline.
        /// </summary>
        private void MainF_FormClosing(object sender, FormClosingEventArgs e)
        {
            doClosing = true;
            if (btConnect.Tag.ToString() == "D" || cbOffline.Checked)
                Disconnect();
        }

        /// <summary>
        /// Online, each module whose first read is not done is selected in turn, so its values are
        /// read before anything is saved. The short sleep and message pump let the last selection
        /// finish. The folder chosen in the dialog is remembered for the next save or load.
        /// </summary>
        private void btSaveConfig_Click(object sender, EventArgs e)
        {
            if (!cbOffline.Checked)
            {
                //Запросить EXT_CH_TYPE_EEPROM у всех Ext
                //1. Прокрутить все вкладки модулей
                Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                tcModules.Enabled = false;
                for (int i = 0; i < tcModules.TabPages.Count; i++)
                {
                    if (tcModules.TabPages[i].Controls.Count > 0)
                    {

                        fModTemplate mod = (fModTemplate)tcModules.TabPages[i].Controls[0];
                        if (!mod.IsInitialReadDone())
                        {
                            tcModules.SelectTab(i);
                            Application.DoEvents();
                        }
                    }
                }
                tcModules.Enabled = true;
                Thread.Sleep(100);
                Application.DoEvents();

                Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
            //2. Сохранить конфигурацию на ПЭВМ

            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = "Config files (*.txt)|*.txt|All files (*.*)|*.*";
            if (Config.Instance.SaveConfDir == "")
                saveFileDialog1.InitialDirectory = System.IO.Path.GetDirectoryName(Application.ExecutablePath);
            else
                saveFileDialog1.InitialDirectory = Config.Instance.SaveConfDir;
            saveFileDialog1.FileName = "mb_config.txt";

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                Config.Instance.SaveConfDir = System.IO.Path.GetDirectoryName(saveFileDialog1.FileName);
                SaveConfig(saveFileDialog1.FileName);
            }
        }

        /// <summary>
        /// DO all modules "Set All Green" (All LED color set to off)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btSetAllGreen_Click(object sender, EventArgs e)
        {
            // Queues the writes for every module except E3PWR, then waits up to 30 s, pumping
            // messages, until timerRW_Tick reports a full flush. The modules are reloaded
            // afterwards. allWrited is reset first so that only a flush after the queuing counts.
            btSetAllGreen.Enabled = false;
            Cursor.Current = Cursors.WaitCursor;
            Application.UseWaitCursor = true;
            Application.DoEvents();

            try
            {
                for (int i = 1; i <= MainVar.ModList.Count; i++)
                {
                    // The module number is the list key, which a skipped slot leaves out.
                    int m = (byte)MainVar.ModList.GetKey(i - 1);
                    if (MainVar.ModList.GetByIndex(i - 1) is fE3PWR)
                        continue;

                    if (MainVar.ModList.GetByIndex(i - 1) is fF32LED)
                    {
                        // F32LED: 32 map registers at regTimeout + m × 100 + x. For module 2,
                        // channel 5 is 30 + 200 + 5 = 235.
                        for (int x = 0; x < 32; x++)
                        {
                            ushort val = ((fF32LED)MainVar.ModList.GetByIndex(i - 1)).GetMapReg(x);
                            // Clears bits 12..14 and sets bit 13; the other bits are kept.
                            // Example: 0x7123 & 0x8FFF = 0x0123, and | 0x2000 gives 0x2123.
                            val &= 0x8FFF;
                            val |= 0x2000;
                            MainVar.AddRegisterToWrite(Registers.WriteHolding, (ushort)(regTimeout + (m * 100) + x), val);
                        }
                    }
                    else if (MainVar.ModList.GetByIndex(i - 1) is fF16SW)
                    {
                        // F16SW: 16 map registers starting 6 higher, so module 2, channel 0 is 30
                        // + 200 + 6 = 236.
                        for (int x = 0; x < 16; x++)
                        {
                            ushort val = ((fF16SW)MainVar.ModList.GetByIndex(i - 1)).GetMapReg(x);
                            val &= 0x8FFF;
                            val |= 0x2000;
                            MainVar.AddRegisterToWrite(Registers.WriteHolding, (ushort)(regTimeout + (m * 100) + x + 6), val);
                        }
                    }
                    else
                    {
                        // Other modules get three registers from their base: 0, 0xFFFF, 0.
                        MainVar.AddRegisterToWrite(Registers.WriteHolding, (ushort)(regTimeout + (m * 100) + 0), 0);
                        MainVar.AddRegisterToWrite(Registers.WriteHolding, (ushort)(regTimeout + (m * 100) + 1), 0xFFFF);
                        MainVar.AddRegisterToWrite(Registers.WriteHolding, (ushort)(regTimeout + (m * 100) + 2), 0);
                    }
                }

                allWrited = false;
                DateTime st = DateTime.Now;
                do
                {
                    Thread.Sleep(10);
                    Application.DoEvents();
                    if (allWrited)
                        break;
                    TimeSpan tick = DateTime.Now - st;
                    if (tick.TotalSeconds >= 30)
                        break;
                }while(true);
                ReLoadModules();
            }
            catch
            {
                
            }

            btSetAllGreen.Enabled = true;
            Cursor.Current = Cursors.Default;
            Application.UseWaitCursor = false;
        }

        /// <summary>
        /// Вернуть состояние входа по его номеру
        /// </summary>
        /// <param name="idx"></param>
        /// <returns></returns>
        public bool GetBaseIn(int idx)
        {
            idx--;
            if (idx < 0 || idx > 8)
                return false;
            return MainVar.GetBit(DI, idx) == 1;
        }

        /// <summary>
        /// Вернуть состояние входа по его номеру
        /// </summary>
        /// <param name="extNum"></param>
        /// <param name="idx"></param>
        /// <returns></returns>
        public bool GetExtIn(byte extNum, int idx)
        {
            if (MainVar.ModList.ContainsKey(extNum))
            {
                fModTemplate f = (fModTemplate)MainVar.ModList[extNum];
                if((f.ModulName == "E4DI4XI2UO2R") && (idx > 4))
                    return MainVar.GetBit(f.sw, idx - 5) == 1;
                else if ((f.ModulName == "E8DI4R") && (idx > 8))
                    return MainVar.GetBit(f.sw, idx - 9) == 1;
                else
                {
                    idx--;
                    return MainVar.GetBit(f.di, idx) == 1;
                }
            }
            else 
                return false;
        }

        /// <summary>
        /// Вернуть состояние входа по его номеру
        /// </summary>
        /// <param name="extNum"></param>
        /// <param name="idx"></param>
        /// <returns></returns>
        public bool GetExtSW(byte extNum, int idx)
        {
            foreach (DictionaryEntry dm in MainVar.ModList)
            {
                if ((byte)dm.Key == extNum)
                {
                    fModTemplate f = (fModTemplate)dm.Value;
                    idx--;
                    return MainVar.GetBit(f.sw, idx) == 1;
                }
            }
            return false;
        }

        /// <summary>
        /// Despite the name, F16SW modules are refreshed too.
        /// </summary>
        public void RefreshF32LED()
        {
            foreach (DictionaryEntry dm in MainVar.ModList)
            {
                if(dm.Value is fF32LED)
                    (dm.Value as fF32LED).RefreshLEDs();
                else if(dm.Value is fF16SW)
                    (dm.Value as fF16SW).RefreshLEDs();
            }
            
        }

        /// <summary>
        /// Проверяем все отображаемые каналы каналов на совпадение извне подключаемых Ext_Ch_TYPE
        /// Если нашлось совпадение, то отмечаем их признаком Err и обновляем цвета поиском
        /// </summary>
        public void CheckAllExtCh()
        {
            // lockExt serialises callers, because ExtChList is shared and is cleared and rebuilt on
            // each call.
            lock (lockExt)
            {
                //1. Собираем все отображаемые каналы
                
                MainVar.ExtChList.Clear();
                fModTemplate mod;
                ArrayList a;
                foreach (DictionaryEntry dm in MainVar.ModList)
                {
                    mod = ((fModTemplate)dm.Value);
                    a = mod.GetAllExtCh();
                    if (a != null)
                    {
                        foreach (sExtCh i in a)
                        {
                            MainVar.ExtChList.Add(i);
                        }
                    }
                }
                //2. Без разницы, каналы на одном или на разных модулях проверяем попарно
                for (int n = 0; n < MainVar.ExtChList.Count; n++)
                {
                    sExtCh tr = (sExtCh)MainVar.ExtChList[n];
                    if (tr.ext.Trim().Length == 0)
                        continue;

                    for (int m = n + 1; m < MainVar.ExtChList.Count; m++)
                    {
                        sExtCh tt = (sExtCh)MainVar.ExtChList[m];
                        if (tr.ext == tt.ext && tr.ch == tt.ch)
                        {
                            if ((tr.swpot == 1 && tt.swpot == 2) || (tt.swpot == 1 && tr.swpot == 2)
                                || (tr.swpot == 0 && tt.swpot > 0) || (tt.swpot == 0 && tr.swpot > 0))
                                continue;

                            // The changed entry is stored back at its index so the list holds the
                            // err mark.
                            tr.err = true;
                            MainVar.ExtChList[n] = tr;
                            tt.err = true;
                            MainVar.ExtChList[m] = tt;
                        }
                    }
                }

                //3. Повторно проверяем доступность всех каналов
                foreach (DictionaryEntry dm in MainVar.ModList)
                {
                    ((fModTemplate)dm.Value).CheckExtCh();
                    ((fModTemplate)dm.Value).Refresh();
                }
            }
        }
        
        /// <summary>
        /// Asks each F8POT module in turn and returns the first value found. When none knows the
        /// module and channel, pot is 0 and the result is false.
        /// </summary>
        public bool GetF8PotValue(byte mNum, int ch, out ushort pot)
        {
            foreach (DictionaryEntry dm in MainVar.ModList)
            {
                if (dm.Value is fF8POT)
                {
                    bool ret = (dm.Value as fF8POT).GetPotValue(mNum, ch.ToString(), out pot);
                    if (ret)
                        return true;
                }
            }
            pot = 0;
            return false;
        }

        /// <summary>
        /// The first non-empty answer from an F16SW module wins; when none has one, the result is
        /// "A".
        /// </summary>
        public string GetF16SWManual(byte mNum, int ch)
        {
            foreach (DictionaryEntry dm in MainVar.ModList)
            {
                if (dm.Value is fF16SW)
                {
                    string ret = (dm.Value as fF16SW).GetSWManual(mNum, ch.ToString());
                    if (ret == "")
                        continue;
                    return ret;
                }
            }
            return "A";
        }

        /// <summary>
        /// The first non-empty answer from an F8POT module wins; when none has one, the result is
        /// "A".
        /// </summary>
        public string GetF8POTManual(byte mNum, int ch)
        {
            foreach (DictionaryEntry dm in MainVar.ModList)
            {
                if (dm.Value is fF8POT)
                {
                    string ret = (dm.Value as fF8POT).GetPOTManual(mNum, ch.ToString());
                    if (ret == "")
                        continue;
                    return ret;
                }
            }
            return "A";
        }
        public void CheckOfflineMode()
        {
            foreach (DictionaryEntry dm in MainVar.ModList)
            {
                (dm.Value as fModTemplate).CheckOfflineMode();
            }
        }

        /// <summary>
        /// These three type checks return false for a module number not in the list.
        /// </summary>
        public bool IsF8POT(byte modulnum)
        {
            if (MainVar.ModList.ContainsKey(modulnum))
                return MainVar.ModList[modulnum] is fF8POT;
            else
                return false;
        }

        public bool IsF16SW(byte modulnum)
        {
            if (MainVar.ModList.ContainsKey(modulnum))
                return MainVar.ModList[modulnum] is fF16SW;
            else
                return false;
        }

        public bool IsF32LED(byte modulnum)
        {
            if (MainVar.ModList.ContainsKey(modulnum))
                return MainVar.ModList[modulnum] is fF32LED;
            else
                return false;
        }

        /// <summary>
        /// Shared by lhw and lsw. Offline, Write to HW is enabled only when both the hardware and
        /// the software fields are filled.
        /// </summary>
        private void lhw_TextChanged(object sender, EventArgs e)
        {
            if (cbOffline.Checked)
            {
                btWriteHWOffline.Enabled = lhw.Text.Length > 0 && lsw.Text.Length > 0;
            }
        }
        
        /// <summary>
        /// Load configuration from HW.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btLoadHWOffline_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, "Do you really want to load configuration from HW?", "Read configuration from HW", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                try
                {
                    Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                    MainVar.ReadOffline = false;
                    MainVar.LoadFromHW = true;
                    Config.Instance.OfflineMode = false;
                    first_reread = true;
                    rereadTimer_Tick(null, null);
                    rereadTimer_Tick(null, null);
                    tcModules.Enabled = false;
                    // Selecting tabs 1 up to the last triggers each module's first read through
                    // tcModules_Selected. Tab 0 is already selected after the reload. A skipped
                    // slot has no tab, so there may be fewer tabs than ExtCount.
                    for (int i = 1; i < tcModules.TabPages.Count; i++)
                    {
                        tcModules.SelectTab(i);
                    }
                    tcModules.Enabled = true;
                }
                finally
                {
                    Cursor.Current = System.Windows.Forms.Cursors.Default;
                }
            }
        }

        /// <summary>
        ///  Проверка перед записью в HW on-line конфигурации
        ///  Количество устройств должно совпадать
        ///  Тип устройств должен совпадать
        /// </summary>
        /// <returns></returns>
        private bool CheckHWConfigForWrite()
        {
            try
            {
                MainVar.ReadOffline = false;
                //Проверяем количество на HW с конфигурацией
                byte[] data = MainVar.mb.ReadRegisters(MainVar.READ_INPUT_REGISTERS, MainVar.SlaveId, regHW, 4, 0, null);
                if ((data != null) && (data.Length > 0))
                {
                    ushort equipCount = modbus.Arr2Short(data, 6);
                    if (ExtCount != equipCount)
                        return false;

                    for (byte moduleNum = 1; moduleNum <= equipCount; moduleNum++)
                    {

                        //Проверяем совпадает ли по типу на HW с конфигурацией
                        fModTemplate mod = (fModTemplate)MainVar.ModList[moduleNum];
                        // A skipped slot has no module, and nothing to check.
                        if (mod == null) continue;
                        // A module with a slave address is addressed by its number, otherwise by
                        // its base address.
                        data = MainVar.mb.ReadRegisters(MainVar.READ_INPUT_REGISTERS, MainVar.SlaveId, regHW, 1, mod.modSa > 0 ? moduleNum : mod.modBa, null);
                        if ((data == null) || (data.Length == 0))
                            return false;
                        ushort type = modbus.Arr2Short(data, 0);
                        if ((type / 10 * 10) != (mod.modHw / 10 * 10))
                            return false;
                    }
                }
                else
                    return false;

                return true;
            }
            finally
            {
                MainVar.ReadOffline = true;
            }
        }

        /// <summary>
        /// Checks the hardware base-address mapping against the configuration; multi-slave setups
        /// are not checked. Without remap, every module's base address must equal its slot number.
        /// With remap, registers 51..65 are read and each value / 100 must match: 300 fits a module
        /// with base address 3. Offline reads are switched back on however it ends.
        /// </summary>
        private bool CheckExtensionBaseAddressesForWrite()
        {
            try
            {
                if (modbus.MultiSlaveMode)
                    return true;

                MainVar.ReadOffline = false;
                //Проверяем количество на HW с конфигурацией
                byte[] data = MainVar.mb.ReadRegisters(MainVar.READ_INPUT_REGISTERS, MainVar.SlaveId, regRBA, 1, 0, null);
                if ((data != null) && (data.Length > 0))
                {
                    if (modbus.Arr2Short(data, 0) == 0)
                    {
                        for (byte moduleNum = 1; moduleNum <= ExtCount; moduleNum++)
                        {
                            if (MainVar.ModList[moduleNum] != null && moduleNum != ((fModTemplate)MainVar.ModList[moduleNum]).modBa)
                                return false;
                        }
                    }
                    else
                    {
                        data = MainVar.mb.ReadRegisters(MainVar.READ_INPUT_REGISTERS, MainVar.SlaveId, (ushort)(regRBA + 1), 15, 0, null);
                        if ((data != null) && (data.Length > 0))
                        {
                            for (byte moduleNum = 1; moduleNum <= ExtCount; moduleNum++)
                            {
                                // Each register takes two bytes, so module n sits at byte offset
                                // (n - 1) × 2.
                                if (MainVar.ModList[moduleNum] != null && (modbus.Arr2Short(data, (moduleNum - 1) * 2) / 100) != ((fModTemplate)MainVar.ModList[moduleNum]).modBa)
                                    return false;
                            }
                        }
                        else
                            return false;
                    }
                }
                else
                    return false;

                return true;
            }
            finally
            {
                MainVar.ReadOffline = true;
            }
        }


        /// <summary>
        ///  Запрос подтверждения от оператора о записи конфигурации на HW
        ///  Пересоздать массив Write Reg'ов для записи Ext Reg'ов
        ///  Отсылка конфигурации Ext модулей через формирование дампа в временный файл и считывание его
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btWriteHWOffline_Click(object sender, EventArgs e)
        {
            try
            {
                // Write-to-hardware mode makes the connect branch keep the loaded modules. The Tag
                // is set to "C" so btConnect_Click takes its connect branch.
                MainVar.WriteToHWMode = true;
                btConnect.Tag = "C";
                if (btConnect.Tag.ToString() == "C")
                    btConnect_Click(null, null);

                bool forcedWrite = true;
                using (LoadToHWDialog dlg = new LoadToHWDialog())
                {
                    if (dlg.ShowDialog() != DialogResult.OK)
                        return;
                    forcedWrite = dlg.ForcedWrite;
                }

                Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                tcModules.Enabled = false;
                // Modules whose first read is not done are selected first, so every module has its
                // values before the checks.
                for (int i = 0; i < tcModules.TabPages.Count; i++)
                {
                    if (tcModules.TabPages[i].Controls.Count > 0)
                    {

                        fModTemplate mod = (fModTemplate)tcModules.TabPages[i].Controls[0];
                        if (!mod.IsInitialReadDone())
                        {
                            tcModules.SelectTab(i);
                            Application.DoEvents();
                        }
                    }
                }
                tcModules.Enabled = true;
                Cursor.Current = Cursors.Default;
                if (!CheckExtensionBaseAddressesForWrite())
                {
                    MessageBox.Show(this, "Can't write to HW!\r\nExtension base addresses configuration differ from current HW configuration.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Without forced write, the hardware module count and types must also match.
                if (!forcedWrite)
                {
                    if (!CheckHWConfigForWrite())
                    {
                        MessageBox.Show(this, "Can't write to HW!\r\nThe configuration for write does not match to HW configuration.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }

                //Write Operation
                Cursor.Current = Cursors.WaitCursor;
                // Forces the base timeout and monoflop time into the next flush. SaveConfig writes
                // the whole configuration to a new temporary file, and the direct timerRW_Tick
                // call then flushes all queued registers once.
                tm_Changed = true;
                mf_Changed = true;
                SaveConfig(Path.GetTempFileName());
                timerRW_Tick(null, null);
                timerRW.Stop();
            }
            finally
            {
                // The link is always closed afterwards, and the button is set back to its connect
                // state.
                MainVar.WriteToHWMode = false;
                MainVar.mb.Close();
                btConnect.Tag = "C";
                Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Loads a configuration file picked by the user; the folder is remembered for later
        /// dialogs.
        /// </summary>
        private void btLoadOfflineConfig_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "Config files (*.txt)|*.txt|All files (*.*)|*.*";
            if (Config.Instance.SaveConfDir == "")
                openFileDialog1.InitialDirectory = System.IO.Path.GetDirectoryName(Application.ExecutablePath);
            else
                openFileDialog1.InitialDirectory = Config.Instance.SaveConfDir;
            openFileDialog1.FileName = "mb_config.txt";

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                Config.Instance.SaveConfDir = System.IO.Path.GetDirectoryName(openFileDialog1.FileName);
                LoadConfig(openFileDialog1.FileName);
            }
        }

        /// <summary>
        /// values keeps the previous and current spin box values, so a refused change can be
        /// undone. canChange false makes the handler ignore the change caused by that undo.
        /// </summary>
        private decimal[] values = new decimal[2];
        private bool canChange = true;

        /// <summary>
        /// Offline only: keeps the hosted modules in step with the count in the spin box. Growing
        /// from 2 to 5 adds fNoModule placeholders with keys 3, 4 and 5 in tabs 2, 3 and 4.
        /// Shrinking from 5 to 2 closes keys 5, 4 and 3 and removes their tabs. Keys are expected
        /// to run 1..Count, as LoadConfig and this handler build them. Afterwards IR3 is updated
        /// from the box and the base display refreshed.
        /// </summary>
        private void edExtCount_ValueChanged(object sender, EventArgs e)
        {
            if (!cbOffline.Checked)
                return;
            ArrayList modList;
            try
            {
                if (!canChange)
                {
                    canChange = true;
                    return;
                }
                values[0] = values[1];
                values[1] = edExtCount.Value;
                // The multi-slave choice can only change while no modules are defined.
                if (edExtCount.Value != 0)
                    cbMultiSlave.Enabled = false;
                else
                    cbMultiSlave.Enabled = true;
                int d = (int)(edExtCount.Value - MainVar.ModList.Count);
                if (d > 0)
                {
                    byte from = (byte)(edExtCount.Value - d + 1);
                    for (byte i = from; i <= edExtCount.Value; i++)
                    {
                        fModTemplate f = new fNoModule(i, 0, 0, 0);

                        f.TopLevel = false;
                        f.FormBorderStyle = FormBorderStyle.None;
                        tcModules.TabPages.Add(i.ToString() + ": " + f.ModulName);
                        tcModules.TabPages[i - 1].Controls.Add(f);
                        f.Width = tcModules.Width - 20;
                        f.Location = new System.Drawing.Point(1, 1);
                        f.MinimumSize = new System.Drawing.Size(f.Width, f.Height);
                        f.Show();
                        MainVar.ModList.Add(i, f);
                    }
                }
                else if (d < 0)
                {
                    int newCnt = MainVar.ModList.Count + d;
                    bool ask = false;
                    if (ask)
                        if (MessageBox.Show(this, "Your changes will not be stored, to continue?", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                        {
                            canChange = false;
                            edExtCount.Value = values[0];
                            return;
                        }

                    for (int i = MainVar.ModList.Count; i > newCnt; i--)
                    {
                        fModTemplate f = (fModTemplate)MainVar.ModList[(byte)i];
                        f.Close();
                        f.Dispose();
                        f = null;

                        MainVar.ModList.Remove((byte)i);
                        tcModules.TabPages.RemoveAt(i - 1);
                    }
                }
            }
            catch (Exception)
            {
            }
            modList = new ArrayList();
            SetOfflineInside(modList, false);
        }

        /// <summary>
        /// Mirrors the extension count label into the spin box, where empty means 0. The
        /// value-changed handler returns at once unless offline is checked.
        /// </summary>
        private void lExt_TextChanged(object sender, EventArgs e)
        {
            if (lExt.Text == "")
                edExtCount.Value = 0;
            else
                edExtCount.Value = int.Parse(lExt.Text);
        }

        /// <summary>
        /// Stops the read thread of the module on the tab at SelectedIndex; a negative index means
        /// no tab.
        /// </summary>
        private void tcModules_Deselected(object sender, TabControlEventArgs e)
        {
            if (tcModules.SelectedIndex < 0)
                return;

            if (tcModules.TabPages[tcModules.SelectedIndex].Controls.Count > 0)
            {
                ((fModTemplate)tcModules.TabPages[tcModules.SelectedIndex].Controls[0]).StopReadThread();
            }
        }

        /// <summary>
        /// Starts the read thread of the module on the newly selected tab, but only once its first
        /// read is done.
        /// </summary>
        private void tcModules_Selected(object sender, TabControlEventArgs e)
        {
            if (tcModules.SelectedIndex < 0)
                return;

            if (tcModules.TabPages[tcModules.SelectedIndex].Controls.Count > 0)
            {
                fModTemplate f = (fModTemplate)tcModules.TabPages[tcModules.SelectedIndex].Controls[0];
                if(f.IsInitialReadDone())
                    f.StartReadThread();
            }
        }

        /// <summary>
        /// The checkbox drives the shared multi-slave flag directly.
        /// </summary>
        private void cbMultiSlave_CheckedChanged(object sender, EventArgs e)
        {
            modbus.MultiSlaveMode = cbMultiSlave.Checked;
        }

        /// <summary>
        /// Offline, the multi-slave checkbox is shown only for b01 (index 0) and can be changed
        /// only while there are no modules. Any other device hides it and turns the mode off.
        /// </summary>
        private void cbDevice_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbOffline.Checked && cbDevice.SelectedIndex == 0)
            {
                if (edExtCount.Value == 0)
                {
                    cbMultiSlave.Enabled = true;
                }
                cbMultiSlave.Visible = true;
            }
            else
            {
                cbMultiSlave.Visible = false;
                modbus.MultiSlaveMode = false;
            }
        }
    }
}
