/*
 * Tests the main window end to end by filling its fields and clicking its buttons, with PtyPair
 * providing a pseudo-terminal whose peer end acts as the device. Every wait goes through
 * PtyPair.waitFor, which pumps window messages so that the BeginInvoke calls and WinForms timers
 * can run while the test waits.
 */
using System.Windows.Forms;
using DeviceManager;
using Xunit;

namespace Tests {
    /// <summary>
    /// Drives the main window as a user would, the test playing the device on the peer end
    /// </summary>
    public class FormTests {
        /// <summary>
        /// The form is shown before clicking, so its handle exists and BeginInvoke from the receive
        /// path can work.
        /// </summary>
        private static MainForm start(string port, string baudrate, string timeout, string keepalive) {
            var form = new MainForm();
            form.Show();
            field(form, "textBoxPortname").Text = port;
            field(form, "textBoxBaudrate").Text = baudrate;
            field(form, "textBoxTimeout").Text = timeout;
            field(form, "textBoxKeepalive").Text = keepalive;
            click(form, "buttonConnect");
            return form;
        }

        private static TextBox field(Form form, string name) {
            // Searching without children works because every control is added directly to the
            // form.
            return (TextBox) form.Controls.Find(name, false)[0];
        }

        private static void click(Form form, string name) {
            ((Button) form.Controls.Find(name, false)[0]).PerformClick();
        }

        private static bool logShows(Form form, string text) {
            // The log has up to 4000 ms to contain the text.
            return PtyPair.waitFor(() => field(form, "textBoxLog").Text.Contains(text), 4000);
        }

        [Fact]
        public void requestHardwareInfoShowsTheAnswerAndKeepsSettings() {
            using (var pty = new PtyPair())
            using (MainForm form = start(pty.Port, "19200", "5", "0")) {
                click(form, "buttonRequest");
                Assert.Equal("rhi;", pty.read("rhi;"));
                // The device's answer is split into values and joined with spaces in the log.
                pty.Peer.Write("thi Arm 2.1;");
                Assert.True(logShows(form, "Hardware info: Arm 2.1"));
                // A fresh form reads back the settings that the successful connect saved.
                using (var next = new MainForm()) {
                    Assert.Equal(pty.Port, field(next, "textBoxPortname").Text);
                    Assert.Equal("19200", field(next, "textBoxBaudrate").Text);
                }
                // A second Connect click disconnects.
                click(form, "buttonConnect");
                Assert.True(logShows(form, "Disconnected"));
            }
        }

        [Fact]
        public void silentDeviceGivesTimeout() {
            using (var pty = new PtyPair())
            using (MainForm form = start(pty.Port, "9600", "1", "0")) {
                click(form, "buttonRequest");
                // With a 1 s timeout and no answer from the peer, the answer watchdog overflows
                // after about 1000 ms.
                Assert.True(logShows(form, "did not answer within 1 s"));
            }
        }

        [Fact]
        public void keepaliveRequestsHardwareInfoAgain() {
            using (var pty = new PtyPair())
            using (MainForm form = start(pty.Port, "9600", "5", "1")) {
                // With a keepalive of 1, requests go out after about 1 s and 2 s, well within
                // PtyPair.read's default 5 s wait.
                Assert.Equal("rhi;rhi;", pty.read("rhi;rhi;"));
                click(form, "buttonConnect");
            }
        }

        [Fact]
        public void connectErrorsAndBadFieldsGoToTheLog() {
            using (MainForm form = start("/nonexistent/port", "9600", "5", "0")) {
                // The missing device path makes connect throw, and the form logs the message.
                Assert.True(logShows(form, "Could not open port /nonexistent/port!"));
                // An empty field fails isNumber, so the second connect stops before touching the
                // port.
                field(form, "textBoxTimeout").Text = "";
                click(form, "buttonConnect");
                Assert.True(logShows(form, "Timeout '' is not a number!"));
            }
        }
    }
}
