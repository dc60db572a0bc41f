/*
 * Serial port error that derives from IOException, so existing IOException handlers also catch it.
 */
using System;
using System.IO;

namespace HardwareCommunicatorLib.exceptions {
    public class SerialPortException : IOException {
        public SerialPortException(string errorMessage) : base(errorMessage) { }
        public SerialPortException(string errorMessage, Exception innerEx) : base(errorMessage, innerEx) {}
    }
}
