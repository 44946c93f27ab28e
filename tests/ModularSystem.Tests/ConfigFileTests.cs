/*
 * Tests saving and loading configuration text files and the offline mode of MainF, driving the
 * form only through its named controls. Offline starts a form in offline mode with TCP settings
 * for a device. Saved connects, saves the device's configuration to a fresh temporary file and
 * closes the form, and Load feeds a file to the offline load menu. The tests compare tabs, labels
 * and grids with values from the sample map, and read registers back from the device after writes
 * to hardware. Each file dialog answer is queued before the click that opens the dialog.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ModularSystem.Tests
{
    public class ConfigFileTests
    {
        /// <summary>
        /// The form points at the device but starts offline, so btConnect is disabled until a test
        /// reads from or writes to the hardware through the offline buttons.
        /// </summary>
        static MainF Offline(Device d)
        {
            return Ui.Start(c => { Ui.Tcp(c, d); c.OfflineMode = true; });
        }

        /// <summary>
        /// Connects to the stand-in and saves its configuration with Save Config.
        /// </summary>
        static string Saved(Device d)
        {
            // A GUID name gives each save its own file, so runs never overwrite one another's
            // output.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
            MainF f = Ui.Connect(d);
            Ui.OnFileDialog(file);
            Ui.Get<Button>(f, "btSaveConfig").PerformClick();
            // The form is stopped before returning, so only the file is left and callers start a
            // new form to load it.
            Ui.Stop(f);
            return file;
        }

        static void Load(MainF f, string file)
        {
            Ui.OnFileDialog(file);
            Ui.Get<ToolStripMenuItem>(f, "mnLoadOfflineConfig").PerformClick();
            // The 300 ms pump lets the form finish rebuilding its tabs before the caller inspects
            // them.
            Ui.Pump(300);
        }

        [Fact]
        public void SaveConfig_WritesTheBaseSectionAndEveryModuleWithItsValues()
        {
            using (Device d = new Device(Device.Sample))
            {
                string[] lines = File.ReadAllLines(Saved(d));
                // The header names the base kind and extension count, the next line gives slave
                // address and base versions, and each HR line gives the value in decimal, hex and
                // binary: 25 = 0x0019 = 0000000000011001b.
                Assert.StartsWith("b01 system, 11 extensions, ", lines[0]);
                Assert.Equal("SlaveAdr=1 b01: HW=2600, SW=3", lines[1]);
                Assert.StartsWith("HR30 = 25    = 0x0019 = 0000000000011001b", lines[2]);
                string text = string.Join("\n", lines);
                // Register numbers in the file are absolute, the module's BA plus an offset. HR230
                // is offset 30 of the e6rw at BA=200, and HR1000 is the first register of the e8hl
                // at BA=1000.
                foreach (string s in new[] { "e16xi: HW=30, SW=2, BA=100", "e6rw: HW=50, SW=1, BA=200", "e4ii4io: HW=70, SW=1, BA=300",
                    "e4di4xi2uo2r: HW=95, SW=1, BA=400", "e16ntc: HW=140, SW=1, BA=800", "e3pwr: HW=190, SW=1, BA=900",
                    "e8hl: HW=200, SW=1, BA=1000", "e8r: HW=20, SW=1, BA=1100", "f32led: HW=110, SW=1, BA=500", "HR530 = 8193 ",
                    "HR137 = 3 ", "HR230 = 1 ", "HR302 = 20000", "HR430 = 17 ", "HR836 = 16 ", "HR954 = 50 ", "HR1000 = 3 " })
                    Assert.Contains(s, text);
            }
        }

        [Fact]
        public void OfflineMode_BuildsEmptySlotsAndReplacesThemByTheChosenKind()
        {
            using (Device d = new Device(Device.Sample))
            {
                MainF f = Offline(d);
                Assert.False(Ui.Get<Button>(f, "btConnect").Enabled);
                // Choosing a device kind shows the multi-slave box, and the box is disabled again
                // once extensions exist.
                Ui.Get<ComboBox>(f, "cbDevice").SelectedIndex = 0;
                Assert.True(Ui.Get<CheckBox>(f, "cbMultiSlave").Visible);
                // Each new slot is a page named "Empty" until a kind is chosen.
                Ui.Get<NumericUpDown>(f, "edExtCount").Value = 3;
                Assert.Equal(new[] { "1: Empty", "2: Empty", "3: Empty" }, Ui.Tabs(f));
                Assert.False(Ui.Get<CheckBox>(f, "cbMultiSlave").Enabled);

                fModTemplate slot = Ui.Page(f, 1);
                Assert.True(slot.cbModType.Visible);
                // Index 19 of the kind list is E8HL. Choosing it replaces the slot's page with a
                // new fE8HL, so the page has to be fetched again.
                slot.cbModType.SelectedIndex = 19;
                Ui.Pump(300);
                Assert.Equal("2: E8HL", Ui.Tabs(f)[1]);
                fModTemplate p = Ui.Page(f, 1);
                Assert.IsType<fE8HL>(p);
                // The new page also replaces the slot's entry in MainVar.ModList, which is keyed
                // by the slot number as a byte.
                Assert.Same(p, MainVar.ModList[(byte)2]);
                Assert.Equal("00000000", Ui.Row(p, "gr8", 3));

                // Lowering the count drops the trailing slots, including the E8HL chosen above.
                Ui.Get<NumericUpDown>(f, "edExtCount").Value = 1;
                Assert.Equal(new[] { "1: Empty" }, Ui.Tabs(f));
                Ui.Stop(f);
            }
        }

        [Fact]
        public void LoadConfig_GivesBackTheSavedTabsAndValues()
        {
            string file;
            using (Device d = new Device(Device.Sample))
                file = Saved(d);
            // Loading needs no device, so the form starts offline with default settings.
            MainF f = Ui.Start(c => c.OfflineMode = true);
            Load(f, file);
            Assert.Equal(ConnectTests.SampleTabs, Ui.Tabs(f));
            Assert.Equal("2600", Ui.Get<Label>(f, "lhw").Text);
            Assert.Equal(2.5m, Ui.Get<NumericUpDown>(f, "v1").Value);
            // Each value here comes from a register line in the saved file: the base page, several
            // extension pages and their grids, and a combo box.
            Assert.Equal("XI2 = 21.5 °C", Ui.C<Label>(Ui.Page(f, 0), "r2").Text);
            Assert.Equal("101000", Ui.Row(Ui.Page(f, 1), "gr6", 3));
            Assert.Equal(20m, Ui.C<NumericUpDown>(Ui.Page(f, 2), "out2").Value);
            Assert.Equal(1m, Ui.C<NumericUpDown>(Ui.Page(f, 3), "def1").Value);
            Assert.Equal("0.1", Ui.C<DataGridView>(Ui.Page(f, 4), "grMap1").Rows[3].Cells[0].Value);
            Assert.Equal("NTC 10K", Ui.C<ComboBox>(Ui.Page(f, 7), "cb1").Text);
            Assert.Equal("U1 = 230 V", Ui.C<Label>(Ui.Page(f, 8), "r1").Text);
            Assert.Equal("pEnergy1 = 0.0015 kW*h", Ui.C<Label>(Ui.Page(f, 8), "r11").Text);
            Assert.Equal("01100000", Ui.Row(Ui.Page(f, 9), "grManual", 1));

            // A version that is not a number must not bring the form down. Only survival is
            // checked, not the tabs that result.
            File.WriteAllText(file, File.ReadAllText(file).Replace("e6rw: HW=50,", "e6rw: HW=x,"));
            Load(f, file);
            Assert.False(f.IsDisposed);
            Ui.Stop(f);
        }

        [Fact]
        public void SaveAndLoad_KeepARemappedBaseAddress()
        {
            // The map holds one extension (IR3 = 1) at address 300 with HW 70, its base address
            // remapped as the test name says. HR301 = 8000 comes back as out1 = 8, the same ratio
            // as HR302 = 20000 and out2 = 20.
            using (Device d = new Device("IR0 = 2600\nIR3 = 1\nIR50 = 1\nIR51 = 300\nIR300 = 70\nIR301 = 1\nHR301 = 8000\n"))
            {
                string file = Saved(d);
                MainF f = Ui.Start(c => c.OfflineMode = true);
                Load(f, file);
                // The remap indicator is judged by one pixel of its image, where green (0, 192, 0)
                // shows that the remap was restored.
                Assert.Equal(Color.FromArgb(0, 192, 0), ((Bitmap)Ui.Get<Label>(f, "lbExtRemapActive").Image).GetPixel(8, 8));
                Assert.Equal(8m, Ui.C<NumericUpDown>(Ui.Page(f, 0), "out1").Value);
                Ui.Stop(f);
            }
        }

        [Fact]
        public void DefaultTxt_IsLoadedAfterConnect()
        {
            string def = Path.Combine(Application.StartupPath, "Default.txt");
            using (Device d = new Device(Device.Sample))
            {
                // With no Default.txt present, connecting reads all 11 extensions from the device.
                File.Delete(def);
                MainF f = Ui.Connect(d);
                Assert.Equal("2600", Ui.Get<Label>(f, "lhw").Text);
                Assert.Equal(11, MainVar.ModList.Count);
                Ui.Stop(f);

                // A Default.txt next to the executable is applied after connecting and replaces
                // what was read: the base shows HW 2610 and only one e8hl remains. The finally
                // block deletes it so later tests connect without it.
                File.WriteAllText(def, "b02 system, 1 extensions\nSlaveAdr=1 b02: HW=2610, SW=4\nHR30 = 40 = x\n\ne8hl: HW=200, SW=1, BA=100\nHR100 = 5 = x\n");
                try
                {
                    f = Ui.Connect(d);
                    Assert.Equal("2610", Ui.Get<Label>(f, "lhw").Text);
                    Assert.Equal(1, MainVar.ModList.Count);
                    Assert.IsType<fE8HL>(MainVar.ModList[(byte)1]);
                    Ui.Stop(f);
                }
                finally { File.Delete(def); }
            }
        }

        /// <summary>
        /// Raises HR230 from 1 to 6 and HR30 from 25 to 40 in a saved file. The trailing space
        /// stops a match on longer values such as "HR230 = 10".
        /// </summary>
        static string Edited(Device d)
        {
            string file = Saved(d);
            File.WriteAllText(file, File.ReadAllText(file).Replace("HR230 = 1 ", "HR230 = 6 ").Replace("HR30 = 25 ", "HR30 = 40 "));
            return file;
        }

        [Fact]
        public void WriteToHW_WritesTheOfflineConfigurationAfterOk()
        {
            using (Device d = new Device(Device.Sample))
            {
                string file = Edited(d);
                MainF f = Offline(d);
                Load(f, file);
                bool asked = false;
                // The dialog handler must be queued before the button opens LoadToHWDialog, and
                // pressing Ok starts the write.
                Ui.OnDialog<LoadToHWDialog>(x => { asked = true; Ui.Get<Button>(x, "btOk").PerformClick(); });
                Ui.Get<Button>(f, "btWriteHWOffline").PerformClick();
                Assert.True(asked);
                // Both edited registers reach the device, and HR302 keeps the 20000 it was saved
                // with.
                Assert.Equal(6, d.Read(3, 230));
                Assert.Equal(40, d.Read(3, 30));
                Assert.Equal(20000, d.Read(3, 302));
                Ui.Stop(f);
            }
        }

        [Fact]
        public void WriteToHW_WritesNothingOnCancelOrAMismatch()
        {
            using (Device d = new Device(Device.Sample))
            {
                string file = Edited(d);
                MainF f = Offline(d);
                Load(f, file);
                // On Cancel nothing is written, so HR230 keeps the device's value of 1.
                Ui.OnDialog<LoadToHWDialog>(x => Ui.Get<Button>(x, "btCancel").PerformClick());
                Ui.Get<ToolStripMenuItem>(f, "mnWriteToHardware").PerformClick();
                Assert.Equal(1, d.Read(3, 230));

                // IR500 holds the HW of the module at BA 500. At 150 it no longer matches the
                // file's f32led HW=110, so Ok alone is refused with a message box and nothing is
                // written.
                d.Set("IR500", 150);
                Ui.OnDialog<LoadToHWDialog>(x => Ui.Get<Button>(x, "btOk").PerformClick());
                Ui.OnMessageBox("OK");
                Ui.Get<Button>(f, "btWriteHWOffline").PerformClick();
                Assert.Equal(1, d.Read(3, 230));

                // With cbForced checked the mismatch is passed over and HR230 becomes 6.
                Ui.OnDialog<LoadToHWDialog>(x => { Ui.Get<CheckBox>(x, "cbForced").Checked = true; Ui.Get<Button>(x, "btOk").PerformClick(); });
                Ui.Get<Button>(f, "btWriteHWOffline").PerformClick();
                Assert.Equal(6, d.Read(3, 230));
                Ui.Stop(f);
            }
        }

        [Fact]
        public void LoadFromHW_ReadsTheDeviceIntoTheOfflineTabs()
        {
            using (Device d = new Device(Device.Sample))
            {
                MainF f = Offline(d);
                // Answering No leaves the offline form with no tabs.
                Ui.OnMessageBox("No");
                Ui.Get<ToolStripMenuItem>(f, "mnReadFromHardware").PerformClick();
                Assert.Empty(Ui.Tabs(f));
                Ui.OnMessageBox("Yes");
                Ui.Get<Button>(f, "btLoadHWOffline").PerformClick();
                Assert.Equal(11, Ui.Tabs(f).Length);
                Assert.Equal("2600", Ui.Get<Label>(f, "lhw").Text);
                Assert.Equal("XI1 = 2.5 V", Ui.C<Label>(Ui.Page(f, 0), "r1").Text);
                Ui.Stop(f);
            }
            // IR100 = 0 gives slot 1 a HW of 0, so that slot is skipped and only ten tabs are
            // built.
            using (Device d = new Device(Device.Sample.Replace("IR100 = 30", "IR100 = 0")))
            {
                MainF f = Offline(d);
                Ui.OnMessageBox("Yes");
                Ui.Get<Button>(f, "btLoadHWOffline").PerformClick();
                Assert.Equal(ConnectTests.SampleTabs.Skip(1).ToArray(), Ui.Tabs(f));
                // Written back, the skipped slot is passed over.
                d.Set("HR230", 7);
                Ui.OnDialog<LoadToHWDialog>(x => Ui.Get<Button>(x, "btOk").PerformClick());
                Ui.Get<Button>(f, "btWriteHWOffline").PerformClick();
                // HR230 returns to the 1 read earlier, so the write reached the e6rw at BA 200
                // even with the empty slot before it.
                Assert.Equal(1, d.Read(3, 230));
                Ui.Stop(f);
            }
        }

        [Fact]
        public void SaveOfflineConfigMenu_SavesTheOfflineConfiguration()
        {
            MainF f = Ui.Start(c => c.OfflineMode = true);
            // Device index 1 gives a b02 base, as the saved header checked below shows.
            Ui.Get<ComboBox>(f, "cbDevice").SelectedIndex = 1;
            Ui.Get<NumericUpDown>(f, "edExtCount").Value = 1;
            // Kind index 5 is E8OCPWM, which is saved with HW=60 and with BA=100 for the first
            // slot.
            Ui.Page(f, 0).cbModType.SelectedIndex = 5;
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
            Ui.OnFileDialog(file);
            Ui.Get<ToolStripMenuItem>(f, "mnSaveOfflineConfig").PerformClick();
            string text = File.ReadAllText(file);
            Assert.StartsWith("b02 system, 1 extensions", text);
            Assert.Contains("e8ocpwm: HW=60, SW=1, BA=100", text);

            // A file that cannot be made is reported, not taken for saved.
            string shown = null;
            // Saving to this path is expected to fail. The failure must appear as a message box
            // titled "Save configuration", which the handler closes by clicking its first button.
            Ui.OnFileDialog("/proc/mb_config.txt");
            Ui.OnDialog<Form>(m => { shown = m.Text; m.Controls.OfType<Button>().First().PerformClick(); }, "MessageBoxForm");
            Ui.Get<ToolStripMenuItem>(f, "mnSaveOfflineConfig").PerformClick();
            Assert.Equal("Save configuration", shown);
            Ui.Stop(f);
        }
    }
}
