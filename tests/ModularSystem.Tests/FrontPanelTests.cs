/*
 * Checks the front-panel pages of the sample map and how they tie to other modules. LED grids
 * follow their mapped inputs, a switch in manual greys the relay it maps, pot values answer only
 * for mapped channels, set-all-green writes LED words and reloads, and the mapping check colours
 * bad map entries. Led reads the int Tag of the bitmap shown in an LED cell, and Formatted raises
 * cell formatting by hand to read the back colour the grid would paint.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace ModularSystem.Tests
{
    /// <summary>
    /// F32LED (tab 5), F16SW (tab 6) and F8POT (tab 7) of the sample map.
    /// </summary>
    public class FrontPanelTests
    {
        static int Led(Control p, string grid, int x)
        {
            object v = Ui.C<DataGridView>(p, grid).Rows[0].Cells[x].Value;
            // An empty cell gives -1. Otherwise the int Tag of the cell's bitmap is returned,
            // which the tests compare as 0 for off and 3 for lit.
            return v == null ? -1 : (int)((Bitmap)v).Tag;
        }

        static Color Formatted(Control p, string grid, int row, int col)
        {
            // The event args take column before row, and the style starts empty, so any colour
            // comes from the grid's own handler.
            DataGridViewCellFormattingEventArgs e = new DataGridViewCellFormattingEventArgs(col, row, null, typeof(string), new DataGridViewCellStyle());
            Ui.Call(Ui.C<DataGridView>(p, grid), "OnCellFormatting", e);
            return e.CellStyle.BackColor;
        }

        [Fact]
        public void F32LED_LedLightsInItsColoursWhileItsMappedInputIsOn()
        {
            using (Device d = new Device(Device.Sample))
            {
                MainF f = Ui.Connect(d);
                fModTemplate p = Ui.Page(f, 4);
                Assert.Equal("0.1", Ui.C<DataGridView>(p, "grMap1").Rows[3].Cells[0].Value);
                Assert.Equal(3, Led(p, "grLed1", 0));
                Assert.Equal(0, Led(p, "grLed1", 2));
                // IR2 = 4 leaves only bit 2 set, turning LED 1 off (0). IR2 = 1 sets bit 0 and
                // lights it again (3).
                d.Set("IR2", 4);
                Assert.True(Ui.Until(() => Led(p, "grLed1", 0) == 0));
                d.Set("IR2", 1);
                Assert.True(Ui.Until(() => Led(p, "grLed1", 0) == 3));
                Ui.Stop(f);
            }
        }

        [Fact]
        public void F16SW_SwitchInManual_GreysTheRelayItMaps()
        {
            // The map gives module 4 HW 90 instead of 95 and adds IR650 = 1, after which the F16SW
            // reports a manual switch for relay channel 1.
            using (Device d = new Device(Device.Sample.Replace("IR400 = 95", "IR400 = 90") + "IR650 = 1\n"))
            {
                MainF f = Ui.Connect(d);
                fModTemplate sw = Ui.Page(f, 5);
                fModTemplate p = Ui.Page(f, 3);
                Assert.Equal("0", f.GetF16SWManual(4, 1));
                Assert.Equal("A", f.GetF16SWManual(4, 2));
                Assert.Equal(Color.LightGray, Formatted(p, "grRelay", 2, 0));
                Assert.Equal(Color.Yellow, Formatted(p, "grRelay", 2, 1));
                Assert.Equal(3, Led(sw, "grLed", 0));
                Ui.Stop(f);
            }
        }

        [Fact]
        public void F8POT_AnswersForItsMappedChannelOnly()
        {
            using (Device d = new Device(Device.Sample + "IR750 = 1\nIR751 = 1\n"))
            {
                MainF f = Ui.Connect(d);
                Ui.Page(f, 6);
                ushort pot;
                // Only channel 1 of module 3 is mapped to a pot, so channel 2 gives false and the
                // manual text "A".
                Assert.True(f.GetF8PotValue(3, 1, out pot));
                Assert.Equal(512, pot);
                Assert.False(f.GetF8PotValue(3, 2, out pot));
                Assert.Equal("1", f.GetF8POTManual(3, 1));
                Assert.Equal("A", f.GetF8POTManual(3, 2));
                Ui.Stop(f);
            }
        }

        [Fact]
        public void SetAllLedGreen_WritesEveryModulesLedWordsAndReloads()
        {
            using (Device d = new Device(Device.Sample))
            {
                MainF f = Ui.Connect(d);
                Ui.Get<Button>(f, "btSetAllGreen").PerformClick();
                Assert.Equal(0x2001, d.Read(3, 530));
                Assert.Equal(0x2201, d.Read(3, 531));
                Assert.Equal(0x2000, d.Read(3, 561));
                Assert.Equal(0x2000, d.Read(3, 637));
                // On the e6rw at BA 200 HR230 is cleared and HR231 set to 0xFFFF, so after the
                // reload its six-relay manual row reads all ones.
                Assert.Equal(0, d.Read(3, 230));
                Assert.Equal(0xFFFF, d.Read(3, 231));
                Assert.Equal(0, d.Read(3, 931));
                fModTemplate p = Ui.Page(f, 1);
                Assert.Equal("111111", Ui.Row(p, "grManual", 1));
                Ui.Stop(f);
            }
        }

        [Fact]
        public void MappingCheck_MarksChannelsTakenTwiceOrAbsent()
        {
            // LED 3 on the base input of LED 1, LED 4 on the channel of switch 1, LED 5 on a
            // module that is not there, LED 6 on base input 9.
            using (Device d = new Device(Device.Sample + "HR532 = 8193\nHR533 = 9217\nHR534 = 11265\nHR535 = 8201\n"))
            {
                MainF f = Ui.Connect(d);
                DataGridViewRow map = Ui.C<DataGridView>(Ui.Page(f, 4), "grMap1").Rows[3];
                // A channel used twice marks both LEDs (cells 0 and 2). A missing module (cell 4)
                // and base input 9 (cell 5) are marked as well, while an LED on a switch's channel
                // (cell 3) is not.
                Assert.Equal(MainVar.ErrorColor, map.Cells[0].Style.BackColor);
                Assert.NotEqual(MainVar.ErrorColor, map.Cells[1].Style.BackColor);
                Assert.Equal(MainVar.ErrorColor, map.Cells[2].Style.BackColor);
                Assert.NotEqual(MainVar.ErrorColor, map.Cells[3].Style.BackColor);
                Assert.Equal(MainVar.ErrorColor, map.Cells[4].Style.BackColor);
                Assert.Equal(MainVar.ErrorColor, map.Cells[5].Style.BackColor);
                Ui.Stop(f);
            }
        }
    }
}
