using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using HardwareCommunicatorLib.events;
using HardwareCommunicatorLib.exceptions;

namespace HardwareCommunicatorLib.rs232 {
    public class RS232Connection {
        private readonly string commandDelimiter;
        private readonly SerialPort port;
        private string receivedData = "";
        
        public RS232Connection(string portName, int baudRate, string delimiter) {
            // The other settings keep the SerialPort defaults: 8 data bits, no parity, one stop
            // bit.
            port = new SerialPort(portName, baudRate);
            commandDelimiter = delimiter;
        }

        public SerialPort Port {
            get { return port; }
        }

        /// <summary>
        /// Sets port name
        /// </summary>
        /// <param name="portName">Name of port to use</param>
        public void changePort(string portName) {
            // An empty name is ignored and the current port is kept.
            if (portName.Length > 0) {
                port.PortName = portName;
            }
        }

        /// <summary>
        /// Sets port baudrate
        /// </summary>
        /// <param name="baudrate">Baudrate of port to use</param>
        public void changeBaudrate(int baudrate) {
            port.BaudRate = baudrate;
        }

        /// <summary>
        /// Connects to serial port
        /// </summary>
        public void connect() {
            try {
                port.Open();
                // The handler is attached only after Open succeeds. Calling connect on an open
                // port throws InvalidOperationException, which is not wrapped.
                port.DataReceived += dataReceived;
            } catch (IOException) {
                // Only IOException is wrapped. UnauthorizedAccessException, for a port already in
                // use, passes through unchanged.
                throw new SerialPortException("Could not open port " + port.PortName + "!");
            }
        }

        /// <summary>
        /// Disconnects serial port
        /// </summary>
        public void disconnect() {
            try {
                port.Close();
                // If Close throws, the handler stays attached.
                port.DataReceived -= dataReceived;
            } catch (IOException) {
                throw new SerialPortException("Could not close port " + port.PortName + "!");
            }
        }

        /// <summary>
        /// Returns state of serial port
        /// </summary>
        /// <returns>True if port open, false otherwise</returns>
        public bool isConnected() {
            return port.IsOpen;
        }

        /// <summary>
        /// Called when new data is present at the serial port
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        public void dataReceived(object sender, SerialDataReceivedEventArgs args) {
            // SerialPort raises this on a worker thread, and data may arrive in fragments. A
            // partial command waits in receivedData for a later event.
            receivedData += Port.ReadExisting();

            // delimiter found?
            while (receivedData.Contains(commandDelimiter)) {
                // clean up, keeping the characters of the delimiter
                if (!commandDelimiter.Contains("\n")) receivedData = receivedData.Replace("\n", "");
                // Stripping happens before splitting. With delimiter ";", "GET\r\n;" becomes
                // "GET;".
                if (!commandDelimiter.Contains("\r")) receivedData = receivedData.Replace("\r", "");
                if (!commandDelimiter.Contains("\t")) receivedData = receivedData.Replace("\t", "");

                // split line @ delimiter
                string[] receivedSubstrings = receivedData.Split(new[] { commandDelimiter }, StringSplitOptions.None);

                // check 1st substring for command 'n' values
                string[] cmdLine = receivedSubstrings[0].Split(' ');
                // Example: with ";", buffer "SET 5 7;GET;" gives cmd "SET" and vals "5","7".
                // "GET;" is handled on the next pass.
                string cmd = cmdLine[0];
                // Split keeps empty entries, so "SET  5" gives vals "" and "5".
                var vals = new List<string>(cmdLine);
                // Drops the command token, so vals is empty when the line has no space.
                vals.RemoveAt(0);

                // remove substring from data
                receivedData = receivedData.Remove(0, (receivedSubstrings[0].Length + commandDelimiter.Length));

                // notify the suscribers (IncomingSerialCommand)
                IncomingSerialCommand.Instance.runEvent(this, cmd, vals);
            }
        }
    }
}
