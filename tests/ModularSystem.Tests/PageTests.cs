/*
 * Each test gets its own Device loaded with Device.Sample and its own MainF connected to it over
 * TCP. A test selects a module tab with Ui.Page, checks what the page shows, changes a control and
 * then polls the device's holding registers through Written until the expected value arrives. Lock
 * clicks a main-window lock button. Later checks then pump the message loop and confirm that a
 * changed control left its register unchanged. Dispose closes the window before the device.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ModularSystem.Tests
{
    /// <summary>
    /// Each module page as MainF creates it after Connect to the stand-in's sample map.
    /// </summary>
    public class PageTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new PageTests for every test, so each test starts with a fresh sample map
        /// and fresh register values.
        /// </summary>
        readonly Device d = new Device(Device.Sample);
        readonly MainF f;

        public PageTests()
        {
            // Connect points the program's TCP settings at d.Port, clicks Connect and waits until
            // the module tabs are visible.
            f = Ui.Connect(d);
        }

        public void Dispose()
        {
            // The window is closed while d is still open, and Stop fails the test if any UI-thread
            // exception was recorded while it ran.
            Ui.Stop(f);
            d.Dispose();
        }

        /// <summary>
        /// DataGridViewCellEventArgs takes the column index first, so col and row are swapped here.
        /// OnCellClick is protected and is reached by reflection.
        /// </summary>
        static void ClickCell(Control p, string grid, int row, int col)
        {
            Ui.Call(Ui.C<DataGridView>(p, grid), "OnCellClick", new DataGridViewCellEventArgs(col, row));
        }

        void Written(int reg, int val)
        {
            // Until pumps the message loop for up to 15 s. If the register never reaches val, the
            // message reports the last value read.
            Assert.True(Ui.Until(() => d.Read(3, reg) == val), "HR" + reg + " = " + d.Read(3, reg) + ", expected " + val);
        }

        void Lock(string button)
        {
            // OnClick is invoked directly, so the click fires even when PerformClick would skip it
            // because the button cannot be selected.
            Ui.Call(Ui.Get<Button>(f, button), "OnClick", EventArgs.Empty);
        }

        [Fact]
        public void E16XI_ShowsInputsInTheirUnits_WritesTypes_AndLocksThem()
        {
            fModTemplate p = Ui.Page(f, 0);
            Assert.IsType<fE16XI>(p);
            Assert.Equal("XI1 = 2.5 V", Ui.C<Label>(p, "r1").Text);
            Assert.Equal("XI2 = 21.5 °C", Ui.C<Label>(p, "r2").Text);
            // Selecting index 3 is expected to write 4 to HR137.
            Ui.C<ComboBox>(p, "cb2").SelectedIndex = 3;
            Written(137, 4);
            Lock("btLockConfig");
            // Locking only disables the combo boxes once the next UI update has run, so the test
            // waits for it.
            Assert.True(Ui.Until(() => !Ui.C<ComboBox>(p, "cb1").Enabled));
            Ui.C<ComboBox>(p, "cb1").SelectedIndex = 2;
            // A locked page must not write, so after 600 ms of pumping HR136 is still 0.
            Ui.Pump(600);
            Assert.Equal(0, d.Read(3, 136));
        }

        [Fact]
        public void E16NTC_ShowsTheNtcListAndWritesTypes()
        {
            fModTemplate p = Ui.Page(f, 7);
            Assert.IsType<fE16NTC>(p);
            Assert.Equal("NTC 10K", Ui.C<ComboBox>(p, "cb1").Text);
            Assert.Equal("XI1 = 25.3 °C", Ui.C<Label>(p, "r1").Text);
            // Index 11 of the NTC list is expected to be written as 15 to HR836.
            Ui.C<ComboBox>(p, "cb1").SelectedIndex = 11;
            Written(836, 15);
        }

        [Fact]
        public void E4II4IO_ShowsCurrents_WritesOutputsInAutomatic_AndDefaultsWhileEnabled()
        {
            fModTemplate p = Ui.Page(f, 2);
            Assert.Equal("AI-I2 = 12.5 mA", Ui.C<Label>(p, "in2").Text);
            Assert.Equal(20m, Ui.C<NumericUpDown>(p, "out2").Value);
            Assert.Equal("A1AA", Ui.Row(p, "gr4", 0));
            Assert.False(Ui.C<NumericUpDown>(p, "out2").Enabled);
            Ui.C<NumericUpDown>(p, "out1").Value = 5;
            // The output is written in thousandths, so 5 mA becomes 5000. The label then echoes
            // the value read back.
            Written(301, 5000);
            Assert.True(Ui.Until(() => Ui.C<Label>(p, "uout1").Text == "AO-I1 = 5 mA"));
            Ui.C<NumericUpDown>(p, "def2").Value = 3;
            Written(372, 3000);
            Lock("btLockDef");
            // After btLockDef the change to 4 must not reach the device, and HR372 keeps 3000.
            Ui.C<NumericUpDown>(p, "def2").Value = 4;
            Ui.Pump(600);
            Assert.Equal(3000, d.Read(3, 372));
        }

        [Fact]
        public void E4DI4XI2UO2R_ShowsItsRows_AndWritesRelayLedAndOutput()
        {
            fModTemplate p = Ui.Page(f, 3);
            Assert.Equal("1000", Ui.Row(p, "grDi", 0));
            Assert.Equal("1100", Ui.Row(p, "grDi", 1));
            Assert.Equal("1A", Ui.Row(p, "grRelay", 2));
            Assert.Equal("10", Ui.Row(p, "grRelay", 3));
            Assert.Equal("1000", Ui.Row(p, "grManual", 0));
            Assert.Equal("01", Ui.Row(p, "grManual2", 3));
            Assert.Equal("XI1 = 7.5 V", Ui.C<Label>(p, "r1").Text);
            Assert.Equal("XI2 = 23 °C", Ui.C<Label>(p, "r2").Text);
            Assert.Equal(0.7m, Ui.C<NumericUpDown>(p, "pot2").Value);
            Assert.Equal(1m, Ui.C<NumericUpDown>(p, "def1").Value);
            Assert.Equal(2.5m, Ui.C<NumericUpDown>(p, "out2").Value);

            // Column 1 of row 3, which showed "10", is clicked. HR400 is expected to become 3.
            ClickCell(p, "grRelay", 3, 1);
            Written(400, 3);
            ClickCell(p, "grManual", 0, 1);
            Written(430, 19);
            Ui.C<NumericUpDown>(p, "out2").Value = 3;
            Written(402, 3000);
            Ui.C<ComboBox>(p, "cb1").SelectedIndex = 2;
            Written(436, 3);
            // The default relay row needs only the default permission.
            Lock("btLockConfig");
            ClickCell(p, "grManual2", 3, 0);
            Written(470, 3);
        }

        [Fact]
        public void E6RW_ShowsRelaysWithManualSwitches_AndWritesEachRowUnderItsLock()
        {
            fModTemplate p = Ui.Page(f, 1);
            Assert.Equal("111000", Ui.Row(p, "gr6", 0));
            Assert.Equal("A1AAAA", Ui.Row(p, "gr6", 2));
            Assert.Equal("101000", Ui.Row(p, "gr6", 3));
            ClickCell(p, "gr6", 3, 1);
            ClickCell(p, "gr6", 3, 3);
            Written(200, 13);
            ClickCell(p, "grManual", 0, 2);
            Written(230, 5);
            ClickCell(p, "grManual", 3, 0);
            Written(270, 5);
            // After the config lock, the click on grManual row 1 is ignored and HR231 keeps its
            // sample value 2.
            Lock("btLockConfig");
            ClickCell(p, "grManual", 1, 0);
            Ui.Pump(600);
            Assert.Equal(2, d.Read(3, 231));
        }

        [Fact]
        public void E8HL_ShowsOutputsAndWritesThem()
        {
            fModTemplate p = Ui.Page(f, 9);
            Assert.Equal("11000000", Ui.Row(p, "gr8", 3));
            Assert.Equal("01100000", Ui.Row(p, "grManual", 1));
            ClickCell(p, "gr8", 3, 2);
            Written(1000, 7);
            ClickCell(p, "grManual", 1, 0);
            Written(1031, 7);
            ClickCell(p, "grManual", 3, 0);
            Written(1070, 9);
        }

        [Fact]
        public void E3PWR_ShowsMeterValues_WritesTheRatio_AndClearsAfterYes()
        {
            fModTemplate p = Ui.Page(f, 8);
            Assert.Equal("U1 = 230 V", Ui.C<Label>(p, "r1").Text);
            Assert.Equal("pEnergy1 = 0.0015 kW*h", Ui.C<Label>(p, "r11").Text);
            // The ratio 0.5 is shown, and 2.5 is written as 250, in hundredths.
            Assert.Equal(0.5m, Ui.C<NumericUpDown>(p, "ctrEdit").Value);
            Ui.C<NumericUpDown>(p, "ctrEdit").Value = 2.5m;
            Written(954, 250);
            // The handler is installed before the click because the message box is modal and
            // PerformClick does not return until it is answered.
            Ui.OnMessageBox("No");
            Ui.C<Button>(p, "btClear").PerformClick();
            Ui.Pump(600);
            // Answering No leaves HR900 at 0. Only Yes writes 0xDEAD.
            Assert.Equal(0, d.Read(3, 900));
            Ui.OnMessageBox("Yes");
            Ui.C<Button>(p, "btClear").PerformClick();
            Written(900, 0xDEAD);
        }

        [Fact]
        public void PlainAndUnknownKinds_ShowTheirTabByName()
        {
            fModTemplate p = Ui.Page(f, 10);
            Assert.IsType<fE8R>(p);
            Assert.Equal("E8R", Ui.C<Label>(p, "lName").Text);
            // f is closed early so that a second window can connect to another device. The later
            // Stop in Dispose skips a window that is already disposed.
            Ui.Stop(f);
            using (Device u = new Device("IR0 = 2600\nIR3 = 1\nIR100 = 999\n"))
            {
                // With a kind the program has no page for, the tab is named by its number and
                // value, and the page is a plain fModTemplate.
                MainF g = Ui.Connect(u);
                Assert.Equal("1: 999", Ui.Get<TabControl>(g, "tcModules").TabPages[0].Text);
                Assert.Equal(typeof(fModTemplate), Ui.Page(g, 0).GetType());
                Ui.Stop(g);
            }
        }

        [Fact]
        public void EveryPage_ShowsEachOfItsControlsInsideTheTab()
        {
            TabControl tc = Ui.Get<TabControl>(f, "tcModules");
            for (int i = 0; i < tc.TabPages.Count; i++)
            {
                fModTemplate p = Ui.Page(f, i);
                // Every visible control except a Panel must fall inside the intersection of the
                // tab page's and the module page's client areas in screen coordinates.
                Rectangle tab = tc.TabPages[i].RectangleToScreen(tc.TabPages[i].ClientRectangle);
                tab.Intersect(p.RectangleToScreen(p.ClientRectangle));
                foreach (Control c in ((IEnumerable<Control>)Ui.Call(f, "GetSelfAndChildrenRecursive", p)).Where(c => c.Visible && !(c is Panel)))
                    Assert.True(tab.Contains(c.Parent.RectangleToScreen(c.Bounds)), tc.TabPages[i].Text + ": " + c.Name);
            }
        }

        [Fact]
        public void Polling_FollowsTheSelectedTabOnly()
        {
            fModTemplate p = Ui.Page(f, 0);
            Label r1 = Ui.C<Label>(p, "r1");
            // An input value of 5000 is shown as 5 V.
            d.Set("IR104", 5000);
            Assert.True(Ui.Until(() => r1.Text == "XI1 = 5 V"));
            Ui.Page(f, 1);
            d.Set("IR104", 7000);
            // While tab 1 is selected, tab 0 is not polled, so after 1.5 s r1 still shows the old
            // reading.
            Ui.Pump(1500);
            Assert.Equal("XI1 = 5 V", r1.Text);
            Ui.Page(f, 0);
            Assert.True(Ui.Until(() => r1.Text == "XI1 = 7 V"));
        }
    }
}
