/*
 * Each test starts MainF through Ui.Start, which closes open forms, resets the program's statics,
 * reloads Config, applies the given settings and saves them before showing the window. Settings
 * therefore carry from one start to the next only through the saved Config. Dialogs are answered
 * by handlers registered with Ui.OnDialog before the menu click that opens them, because that
 * click blocks in the modal loop. Every test ends with Ui.Stop, which fails on any recorded
 * UI-thread exception.
 */
using System.Drawing;
using System.Windows.Forms;
using ModularSystem.Modules;
using Xunit;

namespace ModularSystem.Tests
{
    public class StartTests
    {
        [Fact]
        public void Start_OpensMainWindowWithVersionAndIcons()
        {
            MainF f = Ui.Start(c => c.OfflineMode = true);
            Assert.Contains("(test ver. 1.0.0)", f.Text);
            Button connect = Ui.Get<Button>(f, "btConnect");
            Assert.Equal("Connect", connect.Text);
            Assert.NotNull(connect.Image);
            // The pixel at (8, 8) of the remap label's image is expected to be opaque grey
            // 128,128,128.
            Assert.Equal(Color.FromArgb(255, 128, 128, 128), ((Bitmap)Ui.Get<Label>(f, "lbExtRemapActive").Image).GetPixel(8, 8));
            Ui.Stop(f);
        }

        [Fact]
        public void CommunicationConfig_ApplyStoresSettingsKeptAfterRestart()
        {
            // modtype starts at 0, so the value 1 seen after the restart can only come from
            // choosing TCP in the dialog.
            MainF f = Ui.Start(c => { c.OfflineMode = true; c.modtype = 0; });
            Ui.OnDialog<fConfig>(d =>
            {
                Ui.Get<RadioButton>(d, "rbTCP").Checked = true;
                Ui.Get<TextBox>(d, "edIpAddr").Text = "127.0.0.1";
                Ui.Get<NumericUpDown>(d, "edIpPort").Value = 1502;
                Ui.Get<CheckBox>(d, "cbOfflineMode").Checked = true;
                Ui.Get<Button>(d, "btOk").PerformClick();
            });
            Ui.Get<ToolStripMenuItem>(f, "mnConnectionConfig").PerformClick();
            Assert.Equal("Config TCP: 127.0.0.1:1502", Ui.Get<Button>(f, "btConfig").Text);
            Ui.Stop(f);

            // Starting without settings keeps what the dialog's OK saved, so both modtype and the
            // button text come from the stored Config.
            f = Ui.Start();
            Assert.Equal(1, Config.Instance.modtype);
            Assert.Equal("Config TCP: 127.0.0.1:1502", Ui.Get<Button>(f, "btConfig").Text);
            Ui.Stop(f);
        }

        [Fact]
        public void HelpAndAbout_OpenAndClose()
        {
            MainF f = Ui.Start(c => c.OfflineMode = true);
            bool help = false, about = false;
            Ui.OnDialog<fHelp>(d => { help = true; Ui.Get<Button>(d, "btClose").PerformClick(); });
            Ui.Get<ToolStripMenuItem>(f, "mnHelp").PerformClick();
            Ui.OnDialog<fAbout>(d => { about = Ui.Get<Label>(d, "lName").Text == "ModularSystem" && Ui.Get<Label>(d, "lVersion").Text == "Version 1.0.0"; Ui.Get<Button>(d, "btOk").PerformClick(); });
            Ui.Get<ToolStripMenuItem>(f, "mnAbout2").PerformClick();
            Assert.True(help && about);
            // Only the main window remains open, so both dialogs closed when their buttons were
            // clicked.
            Assert.Single(Application.OpenForms);
            Ui.Stop(f);
        }

        [Fact]
        public void Exit_KeepsWindowSizeAndPlace()
        {
            MainF f = Ui.Start(c => c.OfflineMode = true);
            f.Size = new Size(1000, 640);
            f.Location = new Point(40, 30);
            Ui.Get<ToolStripMenuItem>(f, "mnExit").PerformClick();
            // The pump lets the exit and the Config save finish before the window is checked as
            // disposed.
            Ui.Pump(100);
            Assert.True(f.IsDisposed);

            // Reloading reads back what the exit stored, rather than the values still in memory.
            Config.Reload();
            Assert.Equal(new Size(1000, 640), Config.Instance.wSize);
            Assert.Equal(new Point(40, 30), Config.Instance.wPoint);
            f = Ui.Start();
            Assert.Equal(new Size(1000, 640), f.Size);
            Ui.Stop(f);
        }
    }
}
