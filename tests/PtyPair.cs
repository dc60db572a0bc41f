using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Tests {
    /// <summary>
    /// A virtual serial line made by socat: the code under test opens Port, the test plays the
    /// device on Peer
    /// </summary>
    public sealed class PtyPair : IDisposable {
        private readonly Process socat;
        public readonly string Port;
        public readonly SerialPort Peer;

        public PtyPair() {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Port = Path.Combine(dir, "port");
            string peer = Path.Combine(dir, "peer");
            socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + Port + " pty,raw,echo=0,link=" + peer) { UseShellExecute = false });
            waitFor(() => File.Exists(Port) && File.Exists(peer));
            Peer = new SerialPort(peer);
            Peer.Open();
        }

        /// <summary>
        /// Reads what the peer got until it holds the expected text or the wait ends
        /// </summary>
        public string read(string expected) {
            string text = "";
            waitFor(() => (text += Peer.BytesToRead > 0 ? Peer.ReadExisting() : "").Contains(expected));
            return text;
        }

        /// <summary>
        /// Pumps the window messages until the condition holds, at most the given time
        /// </summary>
        public static bool waitFor(Func<bool> condition, int milliseconds = 5000) {
            var watch = Stopwatch.StartNew();
            while (!condition()) {
                if (watch.ElapsedMilliseconds > milliseconds) return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        public void Dispose() {
            Peer.Close();
            socat.Kill();
            socat.WaitForExit();
        }
    }
}
