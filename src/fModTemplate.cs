using System;
using System.Collections;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace ModularSystem
{
    /// <summary>
    /// Base page of every extension module. A module of an unknown HW id is shown as this page
    /// itself and named by its HW id.
    /// </summary>
    public partial class fModTemplate : Form
    {
        public string ModulName;
        public byte ModulNum;
        public ushort modHw;
        public ushort modSw;
        public ushort modBa;

        /// <summary>
        /// Registers of this module for offline reads: "HR230" → value, boxed as ushort.
        /// </summary>
        public Hashtable OfflineRegisters = new Hashtable();

        public ushort di;
        public ushort sw;
        public ushort pot;

        public bool canWrite = true;
        public bool manualclick = false;
        protected bool initialReadDone = false;

        public int ConnectType = 0;
        public int OutChannelsCountLed = 0;
        public int OutChannelsCountSw = 0;
        public int OutChannelsCountPot = 0;

        /// <summary>
        /// Set by StopReadThread; each read thread waits on the event it was started with.
        /// </summary>
        private ManualResetEvent stopRead = null;

        public fModTemplate()
        {
            InitializeComponent();
        }

        /// <param name="pnum">Позиция, в которую нужно установить модуль</param>
        /// <param name="phw">Версия HW</param>
        /// <param name="psw">Версия SW</param>
        /// <param name="pba">Адрес модуля</param>
        public fModTemplate(int pnum, ushort phw, ushort psw, ushort pba) : this()
        {
            ModulNum = (byte)pnum;
            modHw = phw;
            modSw = psw;
            modBa = pba;
            ModulName = phw.ToString();
            lName.Text = ModulName;
            CheckOfflineMode();
        }

        /// <summary>
        /// The module number used for register access: in multi-slave mode the module is its own
        /// slave SlaveId + ModulNum, otherwise its registers lie at base address * 100.
        /// </summary>
        public ushort ModulBaseAddr
        {
            get { return modbus.MultiSlaveMode ? ModulNum : modBa; }
        }

        /// <summary>
        /// The module's own slave address in multi-slave mode, 0 otherwise.
        /// </summary>
        public byte modSa
        {
            get { return modbus.MultiSlaveMode ? (byte)(MainVar.SlaveId + ModulNum) : (byte)0; }
        }

        /// <summary>
        /// Читать информацию с модуля (first full read)
        /// </summary>
        public virtual void ReadRegisters()
        {
        }

        /// <summary>
        /// Перечитать состояние входов с модуля (one poll of the read thread)
        /// </summary>
        public virtual void RefreshInputData()
        {
        }

        public virtual void SaveConfig(StreamWriter outStream)
        {
            outStream.WriteLine("");
            outStream.WriteLine("{0}{1}: HW={2}, SW={3}, BA={4}", MainVar.GetModSlave(ModulNum), ModulName.ToLower(), modHw, modSw, modbus.MultiSlaveMode ? 0 : ModulBaseAddr * 100);
        }

        public virtual ArrayList GetAllExtCh()
        {
            return null;
        }

        public virtual void CheckExtCh()
        {
        }

        /// <summary>
        /// Reads the register lines "NAME = value = ..." of this module's section into
        /// OfflineRegisters, up to the blank line that ends it or the end of the file.
        /// </summary>
        public void LoadConfig(StreamReader inStream)
        {
            string line;
            while ((line = inStream.ReadLine()) != null && line.Trim() != "")
            {
                int p = line.IndexOf('=');
                int pe = p < 0 ? -1 : line.IndexOf('=', p + 1);
                ushort val;
                if (pe < 0 || !ushort.TryParse(line.Substring(p + 1, pe - p - 1).Trim(), out val))
                    continue;
                OfflineRegisters[line.Substring(0, p).Trim()] = val;
            }
        }

        /// <summary>
        /// Reads one register of this module; true and val set when the read answered.
        /// </summary>
        public bool ReadRegister(Registers type, ushort reg, ref ushort val)
        {
            byte[] data = MainVar.mb.ReadRegisters((byte)type, MainVar.SlaveId, reg, 1, ModulBaseAddr, OfflineRegisters);
            if ((data == null) || (data.Length == 0))
                return false;
            val = modbus.Arr2Short(data, 0);
            return true;
        }

        public bool IsInitialReadDone()
        {
            return initialReadDone;
        }

        /// <summary>
        /// The first time the page is shown (its tab selected) the full read runs on the UI
        /// thread, then the read thread starts.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible && !initialReadDone && !IsDisposed)
            {
                // Pages tell the values loaded here from a user's edits by initialReadDone, so it
                // is set after the read.
                ReadRegisters();
                initialReadDone = true;
                StartReadThread();
            }
        }

        public void StartReadThread()
        {
            if (stopRead != null)
                return;
            ManualResetEvent stop = new ManualResetEvent(false);
            stopRead = stop;
            Thread t = new Thread(() =>
            {
                // The wait doubles as the pause between polls and ends at once on a stop.
                while (!stop.WaitOne(Config.Instance.ModulesRefreshTimeout))
                {
                    try { RefreshInputData(); }
                    catch { }
                }
            });
            t.IsBackground = true;
            t.Start();
        }

        /// <summary>
        /// Signals the read thread and does not wait for it: it may be inside an Invoke to the UI
        /// thread that calls this.
        /// </summary>
        public void StopReadThread()
        {
            if (stopRead != null)
                stopRead.Set();
            stopRead = null;
        }

        public void CheckOfflineMode()
        {
            cbModType.Visible = Config.Instance.OfflineMode;
            if (cbModType.Visible)
                cbModType.BringToFront();
        }

        public void HideChLabel()
        {
            Control[] c = Controls.Find("lCh", true);
            if (c.Length > 0)
                c[0].Visible = false;
        }

        /// <summary>
        /// A user's choice of another module kind replaces this slot's module (offline mode).
        /// </summary>
        private void cbModType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (MainVar.doRecreate || cbModType.SelectedIndex < 0)
                return;
            fModTemplate f = MainVar.mainF.CreateNewModType(ModulNum, cbModType.SelectedIndex);
            MainVar.ModList[ModulNum] = f;
            MainVar.mainF.RefreshModules(ModulNum);
            Close();
        }

        private void fModTemplate_FormClosed(object sender, FormClosedEventArgs e)
        {
            StopReadThread();
        }
    }
}
