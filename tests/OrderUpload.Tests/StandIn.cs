using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace OrderUpload.Tests
{
    /// <summary>
    /// Starts one of the stand-ins in stubs/ for a test and stops it again.
    /// </summary>
    internal sealed class StandIn : IDisposable
    {
        private readonly Process process;

        public string Address;

        private StandIn(string script, string arguments, string address)
        {
            var stubs = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(stubs, "stubs")))
                stubs = Path.GetDirectoryName(stubs.TrimEnd('/'));
            var start = new ProcessStartInfo("python3", Path.Combine(stubs, "stubs", script) + " " + arguments);
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            var started = new ManualResetEvent(false);
            process = new Process { StartInfo = start };
            process.OutputDataReceived += (sender, e) => started.Set();
            process.Start();
            process.BeginOutputReadLine();
            started.WaitOne(10000);
            Address = address;
        }

        /// <summary>The scanner stand-in with these scans; Address is the port name.</summary>
        public static StandIn Scanner(params string[] scans)
        {
            var folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            File.WriteAllLines(Path.Combine(folder, "scans.txt"), scans);
            var port = Path.Combine(folder, "scanner");
            return new StandIn("scanner.py", port + " " + Path.Combine(folder, "scans.txt"), port);
        }

        /// <summary>The store stand-in with one account; Address is the service URL.</summary>
        public static StandIn Store(string user, string password)
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return new StandIn("store.py", port + " " + user + " " + password,
                               "http://127.0.0.1:" + port + "/ProcessLoginOrder.asmx");
        }

        /// <summary>Sends the stand-in a signal, such as STOP to keep it silent and CONT.</summary>
        public void Signal(string name)
        {
            Process.Start("kill", "-" + name + " " + process.Id).WaitForExit();
        }

        public void Dispose()
        {
            process.Kill();
            process.WaitForExit();
        }
    }
}
