using System;
using System.Windows.Forms;

namespace HardwareCommunicatorLib.logger {
    public class SerialLogger {
        private readonly TextBox loggerTextBox;

        /// <summary>
        /// All members change the text box, so they must be called on the thread that created it.
        /// </summary>
        public SerialLogger(TextBox textBox) {
            loggerTextBox = textBox;
        }

        /// <summary>
        /// To add a nice timestamp at the start of a new line in the log output window
        /// </summary>
        private void addTimestamp() {
            // Each += rewrites the whole text, so appending costs more as the log grows.
            loggerTextBox.Text += "[" + DateTime.Now.ToString("HH:mm:ss") + "] ";
        }

        /// <summary>
        /// Scrolls text box to end to always show the last message send / received
        /// </summary>
        private void scrollToEnd() {
            // Putting the caret at the end before ScrollToCaret is what brings the newest line
            // into view.
            loggerTextBox.SelectionStart = loggerTextBox.Text.Length;
            loggerTextBox.ScrollToCaret();
            // Repaints at once, so new lines appear even while the UI thread is busy.
            loggerTextBox.Refresh();
        }

        /// <summary>
        /// Adds a line (timestamp + message + newline) to the console output
        /// </summary>
        /// <param name="msg">the message to send (or log)</param>
        public void addLine(string msg) {
            addTimestamp();
            loggerTextBox.Text += msg + Environment.NewLine;
            scrollToEnd();
        }

        /// <summary>
        /// Adds a text w/o newline to the console output
        /// </summary>
        /// <param name="msg">the message to send (or log)</param>
        public void addText(string msg) {
            // Consecutive addText calls on one line each add their own timestamp.
            addTimestamp();
            loggerTextBox.Text += msg;
            scrollToEnd();
        }
    }
}
