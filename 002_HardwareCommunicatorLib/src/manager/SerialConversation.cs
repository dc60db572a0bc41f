using System.IO.Ports;
using HardwareCommunicatorLib.events;
using HardwareCommunicatorLib.rs232;

namespace HardwareCommunicatorLib.manager {
    /// <summary>
    /// This class handles the communication between the target system / hardware
    /// and the application
    /// </summary>
    public class SerialConversation {
        private readonly string commandDelimiter;
        private readonly RS232Connection rs232Connection;

        public SerialConversation(string commandDelimiter) {
            // Starts as COM1 at 9600 baud. The port name can only be changed while the port is
            // closed.
            rs232Connection = new RS232Connection("COM1", 9600, commandDelimiter);
            this.commandDelimiter = commandDelimiter;
        }

        /// <summary>
        /// Getter methdo for serial port object
        /// </summary>
        public RS232Connection Rs232Connection {
            get { return rs232Connection; }
        }

        /// <summary>
        /// Connects to the given port
        /// </summary>
        public void connect() {
            rs232Connection.connect();
        }

        /// <summary>
        /// Disconnects from port
        /// </summary>
        public void disconnect() {
            rs232Connection.disconnect();
        }

        /// <summary>
        /// Sends a response message to serial port (remote observer)
        /// </summary>
        /// <param name="text">the response text (ascii)</param>
        public void transmitString(string text) {
            // When the port is closed, the text is dropped without an error. No delimiter is
            // appended here.
            if (rs232Connection.isConnected()) {
                rs232Connection.Port.Write(text);
            }
        }

        /// <summary>
        /// Sends a response message to serial port (remote observer)
        /// </summary>
        /// <param name="command">the command to send</param>
        public void transmitCommand(string command) {
            // Sends the command followed only by the delimiter.
            transmitCommand(command, "");
        }

        /// <summary>
        /// Sends a command with value(s) through the serial port (remote observer)
        /// </summary>
        /// <param name="command">the command to send</param>
        /// <param name="value">the value text to send after the command, may be empty</param>
        public void transmitCommand(string command, string value) {
            if (!rs232Connection.isConnected()) return;
            // For example, command "SET", value "5" and delimiter ";" send "SET 5;". A null value
            // throws here.
            if (value.Length > 0) {
                rs232Connection.Port.Write(command + " " + value + commandDelimiter);
            } else {
                rs232Connection.Port.Write(command + commandDelimiter);
            }
        }
    }
}
