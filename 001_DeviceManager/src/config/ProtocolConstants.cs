/*
 * Holds the text tokens exchanged with the device: the request sent, the reply expected, and the
 * delimiter.
 */
using System;

namespace DeviceManager.config {
    class ProtocolConstants {

        // commands
        public static readonly String REQUEST_HARDWARE_INFO = "rhi";

        // from device
        public static readonly String RECEIVE_HARDWARE_INFO = "thi";

        // general
        public static readonly String COMMAND_DELIMITER = ";";
    }
}
