using System;
using System.IO;
using System.Windows.Forms;

namespace ModularSystem
{
    /// <summary>
    /// Time-stamped log lines while Config.Instance.useLog is set: the program's log, and the log
    /// of register writes in a file of its own. Callable from any thread.
    /// </summary>
    public static class Logger
    {
        private static readonly object logLock = new object();

        public static string LogFile
        {
            get { return Path.Combine(Application.StartupPath, "ModularSystem.log"); }
        }

        public static string LogFileSW
        {
            get { return Path.Combine(Application.StartupPath, "ModularSystemSW.log"); }
        }

        public static void toLog(string format, params object[] args)
        {
            Write(LogFile, format, args);
        }

        public static void toLogSW(string format, params object[] args)
        {
            Write(LogFileSW, format, args);
        }

        private static void Write(string file, string format, object[] args)
        {
            if (!Config.Instance.useLog)
                return;
            try
            {
                string line = args.Length > 0 ? string.Format(format, args) : format;
                lock (logLock)
                    File.AppendAllText(file, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff ") + line + Environment.NewLine);
            }
            catch { }
        }
    }
}
