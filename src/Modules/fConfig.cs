/*
 * Dialog that edits the Modbus RTU/TCP connection settings held in the shared Config singleton. On
 * Load it first fills the combo boxes from the system serial ports and the MainVar lists, then
 * applies the stored values. On any close, whether through Apply or Cancel, it writes every
 * control back to Config, sets MainVar.SlaveId and saves, unless Config reports a load error.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;

namespace ModularSystem.Modules
{
    public partial class fConfig : Form
    {
        public fConfig()
        {
            InitializeComponent();            
        }

        /// <summary>
        /// Both radio buttons share this handler, so the visible tab follows the mode, and the RTU
        /// slave address can only be edited in RTU mode.
        /// </summary>
        private void rbRTU_CheckedChanged(object sender, EventArgs e)
        {
            if (rbRTU.Checked) TC.SelectedTab = tsRTU;
            else TC.SelectedTab = tsTCP;
            edSlaveAdr.Enabled = rbRTU.Checked;
        }

        private void LoadListboxes()
        {
            string[] ports = SerialPort.GetPortNames();
            foreach (string s in ports)
            {
                lstPorts.Items.Add(s);
            }
            // The same rate list fills both combos, so baudid and IPbaudid index identical lists.
            foreach (string s in MainVar.BaudRates)
            {
                lstBaudrate.Items.Add(s);
                cbBaudIP.Items.Add(s);
            }
            foreach (string s in MainVar.DataBits)
            {
                lstDataBits.Items.Add(s);
            }
            foreach (string s in MainVar.Parity)
            {
                lstParity.Items.Add(s);
            }
        }

        private void SetParams()
        {
            // SelectedIndex throws on an index outside the filled items, for example a stored
            // baudid of 20 with ten rates, so each box is left unselected instead of aborting the
            // load.
            try { lstPorts.Text          = Config.Instance.portname; } catch { }
            try { lstBaudrate.SelectedIndex   = Config.Instance.baudid; } catch { }
            try { cbBaudIP.SelectedIndex = Config.Instance.IPbaudid; } catch { }
            try { lstDataBits.SelectedIndex   = Config.Instance.databits; } catch { }
            try { lstParity.SelectedIndex     = Config.Instance.parity; } catch { }
            edIpAddr.Text                     = Config.Instance.ipaddr;
            // NumericUpDown throws outside its Minimum and Maximum, which are 1 to 32000 for the
            // port and 0 to 255 for the addresses, so the defaults 502, 1 and 255 are used
            // instead.
            try { edIpPort.Value = Config.Instance.ipport ; } catch { edIpPort.Value = 502; }
            try { edSlaveAdr.Value = Config.Instance.slaveId; } catch { edSlaveAdr.Value = 1; }
            try { edTcpSlave.Value = Config.Instance.unitId; } catch { edTcpSlave.Value = 255; }
            // A modtype of 0 means RTU and any other value means TCP; checking a button also runs
            // rbRTU_CheckedChanged, which syncs the tab.
            if (Config.Instance.modtype == 0) rbRTU.Checked = true; else rbTCP.Checked = true;
            cbUseLog.Checked         = Config.Instance.useLog;
            cbOfflineMode.Checked    = Config.Instance.OfflineMode;
        }

        private void fConfig_Load(object sender, EventArgs e)
        {
            LoadListboxes();
            SetParams();
        }

        private void fConfig_FormClosed(object sender, FormClosedEventArgs e)
        {
        if (!Config.isLoadError())
        {    
          Config.Instance.modtype      = rbRTU.Checked ? (byte)0 : (byte)1;
          Config.Instance.portname     = lstPorts.Text;
          // An empty selection is stored as -1.
          Config.Instance.baudid      = lstBaudrate.SelectedIndex;
          Config.Instance.databits     = lstDataBits.SelectedIndex;
          Config.Instance.parity       = lstParity.SelectedIndex;
          Config.Instance.ipaddr       = edIpAddr.Text;
          Config.Instance.ipport       = (int)edIpPort.Value;
          Config.Instance.IPbaudid     = cbBaudIP.SelectedIndex;
          // Both editors are capped at 255, so their values fit in a byte.
          Config.Instance.slaveId      = (byte)edSlaveAdr.Value;
          Config.Instance.unitId       = (byte)edTcpSlave.Value;
          // The active id follows the mode; for example, TCP with unitId 255 gives a SlaveId of
          // 255.
          MainVar.SlaveId              = Config.Instance.modtype == 0 ? Config.Instance.slaveId : Config.Instance.unitId;
          Config.Instance.useLog       = cbUseLog.Checked;
          Config.Instance.OfflineMode  = cbOfflineMode.Checked;  
            Config.Instance.Save();
           }
        }

    }
}
