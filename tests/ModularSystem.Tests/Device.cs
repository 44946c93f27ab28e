/*
 * Starts the Python device script from the stubs folder on a temporary map file, serving Modbus
 * TCP on a free loopback port or RTU through a socat pty pair. The constructor returns once the
 * TCP device answers, or after a fixed pause for RTU. Tests change registers with Set, which
 * rewrites the map file, and read one register back with Read over TCP. Dispose kills the
 * processes the constructor started.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace ModularSystem.Tests
{
    /// <summary>
    /// Runs the device stand-in (stubs/device.py) on a map of its own, over TCP on loopback or
    /// over RTU on one end of a socat pty pair, and reads its registers back over Modbus TCP.
    /// </summary>
    sealed class Device : IDisposable
    {
        public readonly int Port;
        /// <summary>
        /// GetTempFileName creates an empty file, which the constructor then fills with the map.
        /// </summary>
        public readonly string Map = Path.GetTempFileName();
        public readonly string Pty;
        private readonly Process proc;
        private readonly Process socat;

        public static string Stubs
        {
            get
            {
                DirectoryInfo d = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
                while (!File.Exists(Path.Combine(d.FullName, "stubs", "device.py"))) d = d.Parent;
                return Path.Combine(d.FullName, "stubs");
            }
        }

        public static string Sample
        {
            get { return File.ReadAllText(Path.Combine(Stubs, "sample.map")); }
        }

        public Device(string map, bool multi = false, bool rtu = false)
        {
            File.WriteAllText(Map, map);
            // FreePort releases the port again, so the device can bind it.
            Port = FreePort();
            string args = "\"" + Path.Combine(Stubs, "device.py") + "\" \"" + Map + "\" " + (multi ? "--multi " : "");
            if (rtu)
            {
                // The form opens the .prog end and the device the .dev end, and socat joins the
                // two.
                Pty = Map + ".prog";
                socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + Map + ".dev pty,raw,echo=0,link=" + Pty) { UseShellExecute = false });
                // Waits up to 100 × 50 ms for socat to create the link.
                for (int i = 0; i < 100 && !File.Exists(Pty); i++) Thread.Sleep(50);
                args += "--rtu " + Map + ".dev --baud 38400";
            }
            else
                args += "--tcp 127.0.0.1:" + Port;
            ProcessStartInfo psi = new ProcessStartInfo("/usr/bin/python3", args) { UseShellExecute = false };
            psi.EnvironmentVariables.Remove("LD_PRELOAD");
            proc = Process.Start(psi);
            // For TCP, input register 0 is polled until it answers, for up to about 10 s. RTU has
            // no port to poll, so a fixed 1.5 s pause is used instead.
            if (!rtu)
                for (int i = 0; i < 100 && Read(3, 0) < 0; i++) Thread.Sleep(100);
            else
                Thread.Sleep(1500);
        }

        /// <summary>
        /// Changes a register of the stand-in through its map file.
        /// </summary>
        public void Set(string name, int value)
        {
            // Every line whose name before "=" matches is dropped before the new one is added, so
            // a register set twice still has one line.
            List<string> lines = File.ReadAllLines(Map).Where(l => l.Split('=')[0].Trim() != name).ToList();
            lines.Add(name + " = " + value);
            File.WriteAllLines(Map, lines);
            // Set returns only after 600 ms, giving the device that long to see the change before
            // the test reads.
            Thread.Sleep(600);
        }

        /// <summary>
        /// One register over Modbus TCP (fc 3 or 4); -1 when the read fails.
        /// </summary>
        public int Read(byte fc, int reg, byte unit = 1)
        {
            try
            {
                using (TcpClient c = new TcpClient("127.0.0.1", Port))
                {
                    c.ReceiveTimeout = 1000;
                    // Modbus TCP request: transaction 1, protocol 0, length 6, then unit, function
                    // code, register high and low byte, and a quantity of 1.
                    byte[] q = { 0, 1, 0, 0, 0, 6, unit, fc, (byte)(reg >> 8), (byte)reg, 0, 1 };
                    NetworkStream s = c.GetStream();
                    s.Write(q, 0, q.Length);
                    byte[] r = new byte[11];
                    int n = 0;
                    while (n < 9) n += s.Read(r, n, r.Length - n);
                    // An exception reply is 9 bytes with fc | 0x80 in byte 7, so it gives -1. A
                    // normal reply is big-endian, so bytes 0x00 and 0x19 give 25.
                    return r[7] == fc ? (r[9] << 8) + r[10] : -1;
                }
            }
            catch { return -1; }
        }

        public void Dispose()
        {
            foreach (Process p in new[] { proc, socat })
                if (p != null && !p.HasExited) { p.Kill(); p.WaitForExit(); }
        }

        private static int FreePort()
        {
            // Port 0 asks the system for any free port.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }
    }
}
