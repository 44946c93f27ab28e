/*
 * Tests how MainF connects to the Python device over Modbus TCP and RTU, polls it, disconnects,
 * logs and writes base settings, and also drives the modbus class directly. Most tests start a
 * Device on the sample map, connect the form, then compare labels, grid rows and tab captions with
 * the map and read registers back to check writes. Changes made to the device while it is polled
 * are applied with Device.Set and awaited with Ui.Until. SampleTabs gives the eleven captions the
 * sample map produces and is also used by ConfigFileTests.
 */
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace ModularSystem.Tests
{
    public class ConnectTests
    {
        // The lock buttons are hidden in the main window's designer: their Click is raised directly.
        static void Click(Button b)
        {
            // PerformClick raises Click only for a control that can be selected, so a hidden
            // button gets its protected OnClick called instead.
            Ui.Call(b, "OnClick", System.EventArgs.Empty);
        }

        /// <summary>
        /// Captions read "slot: kind", with slots numbered from 1 in device order.
        /// </summary>
        internal static readonly string[] SampleTabs = { "1: E16XI", "2: E6RW", "3: E4II4IO", "4: E4DI4XI2UO2R", "5: F32LED", "6: F16SW",
            "7: F8POT", "8: E16NTC", "9: E3PWR", "10: E8HL", "11: E8R" };

        [Fact]
        public void ConnectTcp_ShowsBaseModuleAndOneTabPerExtension()
        {
            using (Device d = new Device(Device.Sample))
            {
                MainF f = Ui.Connect(d);
                Assert.Equal("2600", Ui.Get<Label>(f, "lhw").Text);
                Assert.Equal("3", Ui.Get<Label>(f, "lsw").Text);
                Assert.Equal("11", Ui.Get<Label>(f, "lExt").Text);
                Assert.Equal("Modul 2020: b01", Ui.Get<Label>(f, "label3").Text);
                Assert.Equal("10100000", Ui.Row(f, "grCh", 0));
                // Row 1 may fill in only after the first poll, so it is awaited instead of read
                // once.
                Assert.True(Ui.Until(() => Ui.Row(f, "grCh", 1) == "01000000"));
                Assert.Equal(2.5m, Ui.Get<NumericUpDown>(f, "v1").Value);
                Assert.Equal(5m, Ui.Get<NumericUpDown>(f, "monoflop").Value);
                Assert.True(Ui.Get<CheckBox>(f, "cbHRbackread").Checked);
                // After connecting, HR31 and HR32 both hold 0x1234 while config and defaults are
                // enabled. The lock test shows 0 there once locked.
                Assert.Equal(0x1234, d.Read(3, 31));
                Assert.Equal(0x1234, d.Read(3, 32));
                Assert.Equal("CONFIG ENABLED", Ui.Get<Button>(f, "btLockConfig").Text);
                Assert.Equal("DEFAULT ENABLED", Ui.Get<Button>(f, "btLockDef").Text);
                Assert.Equal(SampleTabs, Ui.Tabs(f));
                Assert.Equal("Disconnect", Ui.Get<Button>(f, "btConnect").Text);
                Ui.Stop(f);
            }
        }

        [Fact]
        public void ConnectRtu_OverThePtyPair_GivesTheSameResult()
        {
            using (Device d = new Device(Device.Sample, rtu: true))
            {
                // modtype 0 selects RTU. The settings are indices: baudid 3 shows as 38400,
                // databits 3 as 8 and parity 0 as N in the caption checked below.
                MainF f = Ui.Connect(Ui.Start(c => { c.modtype = 0; c.portname = d.Pty; c.baudid = 3; c.databits = 3; c.parity = 0; c.slaveId = 1; c.OfflineMode = false; }));
                Assert.Equal("2600", Ui.Get<Label>(f, "lhw").Text);
                Assert.Equal("10100000", Ui.Row(f, "grCh", 0));
                Assert.Equal(SampleTabs, Ui.Tabs(f));
                Assert.StartsWith("Config RTU: " + d.Pty + ",38400,8,N,1  Addr=1", Ui.Get<Button>(f, "btConfig").Text);
                Ui.Stop(f);
            }
        }

        [Fact]
        public void MultiSlave_ExtensionsAnswerAsTheirOwnSlaves()
        {
            using (Device d = new Device(Device.Sample, multi: true))
            {
                MainF f = Ui.Connect(d);
                Assert.True(Ui.Get<CheckBox>(f, "cbMultiSlave").Checked);
                // Multi-slave mode sets the static modbus.MultiSlaveMode, and extension pages
                // still read their values, as r1 shows.
                Assert.True(modbus.MultiSlaveMode);
                Assert.Equal(SampleTabs, Ui.Tabs(f));
                fModTemplate p = Ui.Page(f, 0);
                Assert.Equal("XI1 = 2.5 V", p.Controls.Find("r1", true)[0].Text);
                Ui.Stop(f);
            }
        }

        [Fact]
        public void Polling_FollowsInputsAndExtensionCount_AndDisconnectsOnErrors()
        {
            using (Device d = new Device(Device.Sample))
            {
                MainF f = Ui.Connect(d);
                // 0x82 sets bits 1 and 7, shown as "01000001" because row 0 lists bit 0 first.
                d.Set("IR2", 0x82);
                Assert.True(Ui.Until(() => Ui.Row(f, "grCh", 0) == "01000001"));
                // Ten extensions drop the eleventh tab. At 16 the count is reported as an error
                // and the form disconnects.
                d.Set("IR3", 10);
                Assert.True(Ui.Until(() => Ui.Tabs(f).Length == 10 && Ui.Get<Label>(f, "lExt").Text == "10"));
                d.Set("IR3", 16);
                Assert.True(Ui.Until(() => Ui.Get<Button>(f, "btConnect").Text == "Connect"));
                Assert.StartsWith("Error extentions count = 16", Ui.Get<Label>(f, "errLab").Text);
                Ui.Stop(f);
            }
            using (Device d = new Device(Device.Sample))
            {
                MainF f = Ui.Connect(d);
                // Killing the device while it is polled makes the base read fail, and the form
                // disconnects.
                d.Dispose();
                Assert.True(Ui.Until(() => Ui.Get<Button>(f, "btConnect").Text == "Connect"));
                Assert.StartsWith("Error reading Base module", Ui.Get<Label>(f, "errLab").Text);
                Ui.Stop(f);
            }
        }

        [Fact]
        public void BaseSettingsAndLocks_AreWrittenToTheBaseModule()
        {
            using (Device d = new Device(Device.Sample))
            {
                MainF f = Ui.Connect(d);
                Ui.Get<NumericUpDown>(f, "v1").Value = 3.7m;
                Ui.Get<NumericUpDown>(f, "monoflop").Value = 9;
                Ui.Get<CheckBox>(f, "cbHRbackread").Checked = false;
                // v1 holds tenths in HR30, so 3.7 is written as 37 just as 25 read back as 2.5.
                // monoflop goes to HR33 and the back-read box to HR50.
                Assert.True(Ui.Until(() => d.Read(3, 30) == 37 && d.Read(3, 33) == 9 && d.Read(3, 50) == 0));

                Button conf = Ui.Get<Button>(f, "btLockConfig"), def = Ui.Get<Button>(f, "btLockDef");
                // Locking config writes 0 to HR31 and clears MainVar.isConfEnabled. Unlocking
                // writes 0x1234 back and restores the config colour.
                Click(conf);
                Assert.Equal("CONFIG LOCKED", conf.Text);
                Assert.Equal(0, d.Read(3, 31));
                Assert.Equal("CONFIG LOCKED", conf.Text);
                Assert.False(MainVar.isConfEnabled);
                Click(def);
                Assert.Equal(0, d.Read(3, 32));
                Assert.Equal("DEFAULT LOCKED", def.Text);
                Click(conf);
                Assert.Equal(0x1234, d.Read(3, 31));
                Assert.Equal("CONFIG ENABLED", conf.Text);
                Assert.Equal(MainVar.ConfigColor, conf.BackColor);
                Ui.Stop(f);
            }
        }

        [Fact]
        public void ConnectToNothing_ShowsTheErrorAndStaysDisconnected()
        {
            using (Device d = new Device(Device.Sample))
            {
                // The device is stopped before the form starts, so the connect fails and the error
                // text names the loopback host and port.
                d.Dispose();
                MainF f = Ui.Start(c => Ui.Tcp(c, d));
                Ui.Get<Button>(f, "btConnect").PerformClick();
                Assert.True(Ui.Until(() => Ui.Get<Label>(f, "errLab").Text != ""));
                Assert.Contains("127.0.0.1:" + d.Port, Ui.Get<Label>(f, "errLab").Text);
                Assert.Equal("Connect", Ui.Get<Button>(f, "btConnect").Text);
                Assert.Empty(Ui.Tabs(f));
                Ui.Stop(f);
            }
        }

        [Fact]
        public void Disconnect_ClearsTabsAndLabelsAndClosesThePort()
        {
            using (Device d = new Device(Device.Sample))
            {
                MainF f = Ui.Connect(d);
                // Clicking btConnect while connected disconnects and empties MainVar.ModList.
                Ui.Get<Button>(f, "btConnect").PerformClick();
                Assert.Empty(Ui.Tabs(f));
                Assert.Equal("", Ui.Get<Label>(f, "lhw").Text);
                Assert.Equal("", Ui.Get<Label>(f, "lExt").Text);
                Assert.Equal("Connect", Ui.Get<Button>(f, "btConnect").Text);
                Assert.False(MainVar.mb.IsOpen());
                Assert.Empty(MainVar.ModList);
                Ui.Stop(f);
            }
        }

        [Fact]
        public void Logging_WritesRequestsAndRepliesWhenSet()
        {
            using (Device d = new Device(Device.Sample))
            {
                // The old log is deleted first so only this run's lines are matched.
                File.Delete(Logger.LogFile);
                MainF f = Ui.Connect(Ui.Start(c => { Ui.Tcp(c, d); c.useLog = true; }));
                Ui.Stop(f);
                string log = File.ReadAllText(Logger.LogFile);
                Assert.Contains("Read Input reg=0 cnt=4", log);
                // Requests are logged after "->" and replies after "<-" as hex bytes. A Modbus TCP
                // read request is 12 bytes long.
                Assert.Matches("-> ([0-9A-F]{2} ){12}", log);
                Assert.Matches("<- ([0-9A-F]{2} ){9}", log);
                Assert.Contains("Read base module is OK, ExtCount=11", log);
            }
        }

        [Fact]
        public void AnEmptySlot_IsSkippedAndTheNextModuleGetsItsTab()
        {
            // Slot 1 is empty, yet the remaining modules keep their own base addresses in the
            // saved file and in writes.
            using (Device d = new Device(Device.Sample.Replace("IR100 = 30", "IR100 = 0")))
            {
                MainF f = Ui.Connect(d);
                Assert.Equal(SampleTabs.Skip(1).ToArray(), Ui.Tabs(f));
                Assert.Equal("", Ui.Get<Label>(f, "errLab").Text);
                string file = Path.Combine(Path.GetTempPath(), System.Guid.NewGuid() + ".txt");
                Ui.OnFileDialog(file);
                Ui.Get<Button>(f, "btSaveConfig").PerformClick();
                Assert.Contains("e6rw: HW=50, SW=1, BA=200", File.ReadAllText(file));
                Ui.Get<Button>(f, "btSetAllGreen").PerformClick();
                // Set-all-green writes 0xFFFF to HR1131 of the e8r at BA 1100 and leaves 0 in
                // HR931 of the e3pwr.
                Assert.Equal(0xFFFF, d.Read(3, 1131));
                Assert.Equal(0, d.Read(3, 931));
                // Defaults enabled while the configuration is locked: HR33 of each extension is 1.
                Click(Ui.Get<Button>(f, "btLockConfig"));
                Click(Ui.Get<Button>(f, "btLockDef"));
                Click(Ui.Get<Button>(f, "btLockDef"));
                Assert.Equal(1, d.Read(3, 1133));
                Ui.Stop(f);
            }
        }

        [Fact]
        public void ModbusTcp_SendFc3ReadsTheRegisters_AndAPeerThatClosesGivesNoAnswer()
        {
            using (Device d = new Device(Device.Sample))
            {
                // SendFc3 reads holding registers 30 to 33, which the sample map holds as 25, 0, 0
                // and 5.
                modbus mb = new modbus { OverTcp = true };
                Assert.True(mb.OpenTcp("127.0.0.1", d.Port));
                short[] values = new short[4];
                Assert.True(mb.SendFc3(1, 30, 4, ref values), mb.modbusStatus);
                Assert.Equal(new short[] { 25, 0, 0, 5 }, values);
                mb.Close();
            }

            // The peer sends a late reply to another transaction and closes the connection.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            Task.Run(() =>
            {
                using (TcpClient c = l.AcceptTcpClient())
                {
                    byte[] q = new byte[12];
                    c.GetStream().Read(q, 0, 12);
                    // The reply keeps the first byte of the request's transaction id but adds 1 to
                    // the second. The socket closes as soon as the reply is written, so a reply
                    // with the right id never arrives.
                    c.GetStream().Write(new byte[] { q[0], (byte)(q[1] + 1), 0, 0, 0, 3, 1, 4, 0 }, 0, 9);
                }
            });
            modbus closing = new modbus { OverTcp = true };
            Assert.True(closing.OpenTcp("127.0.0.1", ((IPEndPoint)l.LocalEndpoint).Port));
            // MainVar.ReadOffline is static and shared with the other tests, so it is set false
            // before the read.
            MainVar.ReadOffline = false;
            Task<byte[]> read = Task.Run(() => closing.ReadRegisters(4, 1, 0, 4, 0, null));
            // The 10 s wait bounds the test. An empty result with the status "No answer" shows
            // that the mismatched reply was not taken as the answer.
            Assert.True(read.Wait(10000));
            Assert.Empty(read.Result);
            Assert.Equal("No answer", closing.modbusStatus);
            closing.Close();
            l.Stop();
        }
    }
}
