/*
 * Copies the stored user settings into the fields. Connect checks the fields, saves them back,
 * points the serial conversation at the chosen port and baud rate, and opens it. A request writes
 * the hardware info command and arms the answer watchdog for Timeout seconds. The answer comes
 * through the shared IncomingSerialCommand event and is moved onto the UI thread with BeginInvoke,
 * where it stops the watchdog and is logged; if the watchdog runs out first, answerTimeout logs
 * that instead. While connected, the keepalive watchdog repeats the request every Keepalive
 * seconds, and disconnect stops both watchdogs and the poll timer before closing the port.
 */
using System;
using System.Windows.Forms;
using DeviceManager.config;
using HardwareCommunicatorLib.events;
using HardwareCommunicatorLib.exceptions;
using HardwareCommunicatorLib.logger;
using HardwareCommunicatorLib.manager;
using HardwareCommunicatorLib.util;
using TargetSystemEmulator.util;

namespace DeviceManager {
    /// <summary>
    /// Main window: edits the user settings, talks to the device and logs what happens
    /// </summary>
    public partial class MainForm : Form {
        /// <summary>
        /// Outgoing commands get the delimiter appended, and incoming data is split on it.
        /// </summary>
        private readonly SerialConversation conversation = new SerialConversation(ProtocolConstants.COMMAND_DELIMITER);
        private readonly SerialLogger logger;
        private readonly Watchdog answerWatchdog;
        private readonly Watchdog keepaliveWatchdog;

        public MainForm() {
            InitializeComponent();
            // The logger writes into textBoxLog, so it can only be built after InitializeComponent
            // has created that control.
            logger = new SerialLogger(textBoxLog);
            // Each watchdog gets its overflow handler here; its timeout is set just before each
            // run, from the settings in effect at that time.
            answerWatchdog = new Watchdog(answerTimeout);
            keepaliveWatchdog = new Watchdog(keepalive);
            textBoxPortname.Text = UserSettings.Portname;
            textBoxBaudrate.Text = UserSettings.Baudrate.ToString();
            textBoxTimeout.Text = UserSettings.Timeout.ToString();
            textBoxKeepalive.Text = UserSettings.Keepalive.ToString();
            // The event is shared by every connection in the process, so commandReceived has to
            // filter by sender.
            IncomingSerialCommand.Instance.addEventHandler(commandReceived);
        }

        /// <summary>
        /// Lets only the keys for whole numbers into the numeric fields
        /// </summary>
        private void numericField_KeyDown(object sender, KeyEventArgs e) {
            // With true, digits, keypad digits and Back pass, while the library tests show the
            // decimal key is refused; the field can still receive other text by pasting, which
            // readNumber catches.
            e.SuppressKeyPress = !Toolbox.checkIfNumericKey(e.KeyCode, true);
        }

        /// <summary>
        /// Reads a numeric field, logs it when it is no number
        /// </summary>
        /// <returns>True if the field holds a number</returns>
        private bool readNumber(TextBox field, string name, out int value) {
            // An out parameter must be assigned on every path, including the failure return.
            value = 0;
            if (!Toolbox.isNumber(field.Text)) {
                logger.addLine(name + " '" + field.Text + "' is not a number!");
                return false;
            }
            // isNumber also accepts decimals, so the text is parsed as a double and truncated:
            // "12.5" becomes 12.
            value = (int) double.Parse(field.Text);
            return true;
        }

        private void buttonConnect_Click(object sender, EventArgs e) {
            // The one button both connects and disconnects, depending on the port state.
            if (conversation.Rs232Connection.isConnected()) {
                disconnect();
                return;
            }
            int baudrate, timeout, keepaliveTime;
            // The checks short-circuit, so only the first bad field is logged and nothing is
            // saved; for example, an empty timeout logs "Timeout '' is not a number!".
            if (!readNumber(textBoxBaudrate, "Baudrate", out baudrate) || !readNumber(textBoxTimeout, "Timeout", out timeout)
                || !readNumber(textBoxKeepalive, "Keepalive", out keepaliveTime)) {
                return;
            }
            // The settings are stored before the connection attempt, so they are kept even if the
            // port then fails to open.
            UserSettings.Portname = textBoxPortname.Text;
            UserSettings.Baudrate = baudrate;
            UserSettings.Timeout = timeout;
            UserSettings.Keepalive = keepaliveTime;
            // The serial tests show that an empty port name leaves the previous port unchanged.
            conversation.Rs232Connection.changePort(UserSettings.Portname);
            conversation.Rs232Connection.changeBaudrate(UserSettings.Baudrate);
            try {
                conversation.connect();
            } catch (SerialPortException ex) {
                // If the port does not open, the message is logged, for example "Could not open
                // port /nonexistent/port!", and the button keeps saying Connect.
                logger.addLine(ex.Message);
                return;
            }
            logger.addLine("Connected to " + conversation.Rs232Connection.Port.PortName + " at " + UserSettings.Baudrate + " baud");
            buttonConnect.Text = "Disconnect";
            // Mono never raises SerialPort.DataReceived, so the port is polled there
            pollTimer.Enabled = Type.GetType("Mono.Runtime") != null;
            // A keepalive of 0 or less turns off the repeated requests.
            if (UserSettings.Keepalive > 0) {
                keepaliveWatchdog.setTimeout(UserSettings.Keepalive);
                keepaliveWatchdog.run();
            }
        }

        private void disconnect() {
            // The timers are stopped before the port closes, so no request or timeout message can
            // fire against a closed connection.
            pollTimer.Stop();
            answerWatchdog.stop();
            keepaliveWatchdog.stop();
            conversation.disconnect();
            buttonConnect.Text = "Connect";
            logger.addLine("Disconnected");
        }

        private void buttonRequest_Click(object sender, EventArgs e) {
            requestHardwareInfo();
        }

        /// <summary>
        /// Sends the hardware info request and waits Timeout seconds for the answer
        /// </summary>
        private void requestHardwareInfo() {
            if (!conversation.Rs232Connection.isConnected()) {
                logger.addLine("Not connected!");
                return;
            }
            conversation.transmitCommand(ProtocolConstants.REQUEST_HARDWARE_INFO);
            logger.addLine("Sent " + ProtocolConstants.REQUEST_HARDWARE_INFO + ProtocolConstants.COMMAND_DELIMITER);
            // The timeout is in seconds (the library tests show 1 becomes 1000 ms), and it is
            // re-read from the settings for every request.
            answerWatchdog.setTimeout(UserSettings.Timeout);
            answerWatchdog.run();
        }

        /// <summary>
        /// Runs when the answer watchdog overflows, because no matching answer stopped it in time.
        /// </summary>
        private void answerTimeout(object sender) {
            logger.addLine("The device did not answer within " + UserSettings.Timeout + " s!");
        }

        private void keepalive(object sender) {
            requestHardwareInfo();
            // The watchdog stops after calling its handler once, so the handler has to rearm it;
            // this gives one request for every Keepalive seconds.
            keepaliveWatchdog.run();
        }

        /// <summary>
        /// The designer sets no interval, so the WinForms default of 100 ms applies; dataReceived
        /// is called with null arguments, as the serial tests also do.
        /// </summary>
        private void pollTimer_Tick(object sender, EventArgs e) {
            if (conversation.Rs232Connection.Port.BytesToRead > 0) {
                conversation.Rs232Connection.dataReceived(this, null);
            }
        }

        /// <summary>
        /// Handles the commands from this window's connection on the UI thread
        /// </summary>
        private void commandReceived(object sender, CommandEventArgs e) {
            // Ignores commands from other connections and every command except the hardware info
            // answer.
            if (sender != conversation.Rs232Connection || e.Command != ProtocolConstants.RECEIVE_HARDWARE_INFO) return;
            // BeginInvoke queues the work and returns at once; stopping the watchdog and writing
            // to the log then happen on the UI thread.
            BeginInvoke((MethodInvoker) delegate {
                answerWatchdog.stop();
                logger.addLine("Hardware info: " + string.Join(" ", e.Values));
            });
        }
    }
}
