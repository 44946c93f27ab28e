using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ModularSystem;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ModularSystem.Tests
{
    /// <summary>
    /// Drives the program's forms as a user does: pumps the message loop, reaches controls by
    /// name and answers the modal dialogs they open.
    /// </summary>
    static class Ui
    {
        public static void Pump(int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            do { Application.DoEvents(); Thread.Sleep(10); } while (DateTime.Now < end);
        }

        public static bool Until(Func<bool> cond, int ms = 15000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!cond())
            {
                if (DateTime.Now > end) return false;
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }

        public static T Get<T>(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingFieldException(name);
        }

        public static T C<T>(Control p, string name) where T : Control
        {
            return (T)p.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// The values of a grid row as one string.
        /// </summary>
        public static string Row(Control p, string grid, int row)
        {
            return string.Concat(C<DataGridView>(p, grid).Rows[row].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
        }

        public static string[] Tabs(MainF f)
        {
            return Get<TabControl>(f, "tcModules").TabPages.Cast<TabPage>().Select(p => p.Text).ToArray();
        }

        public static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        }

        /// <summary>
        /// Runs act on the first visible form of type T once the program opens it (in a modal loop).
        /// </summary>
        public static void OnDialog<T>(Action<T> act, string typeName = null) where T : Form
        {
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                T f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible && (typeName == null || x.GetType().Name == typeName));
                if (f == null) return;
                t.Stop();
                t.Dispose();
                act(f);
            };
            t.Start();
        }

        /// <summary>
        /// Answers the next message box with the button of that text.
        /// </summary>
        public static void OnMessageBox(string button)
        {
            OnDialog<Form>(f => f.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == button).PerformClick(), "MessageBoxForm");
        }

        /// <summary>
        /// Answers the next file dialog with this path.
        /// </summary>
        public static void OnFileDialog(string path)
        {
            OnDialog<Form>(f =>
            {
                f.Controls.OfType<ComboBox>().First(c => c.Text == "mb_config.txt").Text = path;
                f.Controls.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
            }, "DialogForm");
        }

        /// <summary>
        /// Starts the main window with these settings, as the program does.
        /// </summary>
        public static MainF Start(Action<Config> settings = null)
        {
            foreach (Form o in Application.OpenForms.Cast<Form>().ToArray()) o.Close();
            // The program's statics as a new process has them.
            MainVar.mb.Close();
            MainVar.LoadFromHW = false;
            MainVar.WriteToHWMode = false;
            MainVar.ModList.Clear();
            modbus.MultiSlaveMode = false;
            Application.ThreadException -= Record;
            Application.ThreadException += Record;
            Errors = null;
            Config.Reload();
            if (settings != null) settings(Config.Instance);
            Config.Instance.Save();
            MainF f = new MainF();
            f.Show();
            Pump(300);
            return f;
        }

        public static void Stop(MainF f)
        {
            if (!f.IsDisposed) f.Close();
            Pump(100);
            Assert.True(Errors == null, Errors);
        }

        /// <summary>
        /// An exception no handler of the program caught: the test fails with it at Stop.
        /// </summary>
        public static string Errors;

        static void Record(object sender, ThreadExceptionEventArgs e)
        {
            Errors += e.Exception + "\n";
        }

        public static void Tcp(Config c, Device d)
        {
            c.modtype = 1;
            c.ipaddr = "127.0.0.1";
            c.ipport = d.Port;
            c.unitId = 1;
            c.OfflineMode = false;
        }

        /// <summary>
        /// Starts the program on the stand-in over TCP, at the window's opening size (no size kept
        /// by an earlier test), and clicks Connect.
        /// </summary>
        public static MainF Connect(Device d)
        {
            MainF f = Start(c => { Tcp(c, d); c.wSize = System.Drawing.Size.Empty; });
            return Connect(f);
        }

        public static MainF Connect(MainF f)
        {
            Get<Button>(f, "btConnect").PerformClick();
            Assert.True(Until(() => Get<Label>(f, "lExt").Text != "" && Get<TabControl>(f, "tcModules").Visible), Get<Label>(f, "errLab").Text);
            Pump(300);
            return f;
        }

        public static fModTemplate Page(MainF f, int tab)
        {
            TabControl tc = Get<TabControl>(f, "tcModules");
            tc.SelectedIndex = tab;
            fModTemplate p = (fModTemplate)tc.TabPages[tab].Controls[0];
            Assert.True(Until(() => p.IsInitialReadDone()));
            Pump(200);
            return p;
        }
    }
}
