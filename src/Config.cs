/*
 * Holds the program's settings as public fields, which XmlSerializer writes to and reads from a
 * fixed XML file in the start-up folder. Reload first puts a fresh default instance in place, then
 * replaces it with the file's contents if the file exists. A failed read keeps the defaults, sets
 * the load-error flag and logs the message. Save overwrites the file with the current values.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace ModularSystem
{
    /// <summary>
    /// The program's settings, kept in one XML file beside the program. Defaults until loaded.
    /// </summary>
    public class Config
    {
        /// <summary>
        /// 0 → Modbus RTU, 1 → Modbus TCP
        /// </summary>
        public byte modtype = 0;
        public string portname = "COM1";
        // Indexes into MainVar.BaudRates, DataBits and Parity: 38400 8N1.
        public int baudid = 3;
        public int databits = 3;
        public int parity = 0;
        public int IPbaudid = 3;
        public byte slaveId = 1;
        public byte unitId = 1;
        public string ipaddr = "127.0.0.1";
        public int ipport = 502;
        public bool useLog = false;
        public bool OfflineMode = false;
        public string SaveConfDir = "";
        public Size wSize = Size.Empty;
        public Point wPoint = new Point(-1, -1);

        // Times in ms.
        public int ModulesRefreshTimeout = 500;
        public int ReadWriteTimeout = 1000;
        public int RTUBytesTimeout = 50;
        public int IPReadWriteTimeout = 1000;
        public int IPBytesTimeout = 100;

        /// <summary>
        /// Created by the static initializer, so callers get defaults even before any Reload.
        /// </summary>
        private static Config instance = new Config();
        private static bool loadError = false;

        public static Config Instance
        {
            get { return instance; }
        }

        public static string FileName
        {
            get { return Path.Combine(Application.StartupPath, "ModularSystem.config.xml"); }
        }

        /// <summary>
        /// Loads the settings file; without one the defaults stay.
        /// </summary>
        public static void Reload()
        {
            // Cleared first so that the flag reports only this call.
            loadError = false;
            // Reset before reading, so a missing or unreadable file leaves the defaults instead of
            // the previous settings.
            instance = new Config();
            if (!File.Exists(FileName))
                return;
            try
            {
                // XmlSerializer builds the object through the parameterless constructor, so fields
                // missing from the file keep their initializer defaults.
                using (FileStream fs = File.OpenRead(FileName))
                    instance = (Config)new XmlSerializer(typeof(Config)).Deserialize(fs);
            }
            catch (Exception e)
            {
                loadError = true;
                Logger.toLog("Error loading {0}: {1}", FileName, e.Message);
            }
        }

        public static bool isLoadError()
        {
            return loadError;
        }

        public void Save()
        {
            // File.Create truncates an existing file, so the whole file is replaced.
            using (FileStream fs = File.Create(FileName))
                new XmlSerializer(typeof(Config)).Serialize(fs, this);
        }
    }
}
