/*
 * Tests SerialConversation over a PtyPair pseudo-terminal: writes made before connecting are
 * dropped, the default port is used and an empty port name is ignored, and received bytes are
 * split into commands. Data is fed to dataReceived by direct calls once all bytes have arrived, so
 * the tests control exactly what each call sees, including a partial command that has to wait for
 * the next call.
 */
using System.Collections.Generic;
using HardwareCommunicatorLib.events;
using HardwareCommunicatorLib.exceptions;
using HardwareCommunicatorLib.manager;
using Xunit;

namespace Tests {
    public class SerialTests {
        [Fact]
        public void transmitWritesCommandsOnlyWhileConnected() {
            using (var pty = new PtyPair()) {
                var conversation = new SerialConversation(";");
                // Both writes happen before connect, and the peer's read shows neither of them.
                conversation.transmitCommand("rhi");
                conversation.transmitString("lost");
                conversation.Rs232Connection.changePort(pty.Port);
                conversation.connect();
                // The command and its values are joined by a space and get the delimiter;
                // transmitString adds no delimiter, so "raw text" ends without one.
                conversation.transmitCommand("set", "1 2");
                conversation.transmitCommand("rhi");
                conversation.transmitString("raw text");
                Assert.Equal("set 1 2;rhi;raw text", pty.read("raw text"));
            }
        }

        [Fact]
        public void connectAndDisconnect() {
            using (var pty = new PtyPair()) {
                var conversation = new SerialConversation(";");
                // With no port set, the conversation tries COM1, which fails on this system.
                var ex = Assert.Throws<SerialPortException>(() => conversation.connect());
                Assert.Equal("Could not open port COM1!", ex.Message);
                conversation.Rs232Connection.changePort(pty.Port);
                // The empty name is ignored, as the next assertion shows.
                conversation.Rs232Connection.changePort("");
                Assert.Equal(pty.Port, conversation.Rs232Connection.Port.PortName);
                conversation.connect();
                Assert.True(conversation.Rs232Connection.isConnected());
                conversation.disconnect();
                Assert.False(conversation.Rs232Connection.isConnected());
            }
        }

        [Fact]
        public void dataReceivedSplitsCommandsAndKeepsThePartialOne() {
            using (var pty = new PtyPair()) {
                var conversation = new SerialConversation(";");
                var connection = conversation.Rs232Connection;
                var got = new List<string>();
                IncomingSerialCommand.Instance.addEventHandler((sender, e) => {
                    if (sender == connection) got.Add(e.Command + "[" + string.Join(",", e.Values) + "]");
                });
                connection.changePort(pty.Port);
                conversation.connect();
                // The write is 20 bytes: "thi A B;" is 8, "\r\n" is 2, "rhi;" is 4, "\t" is 1 and
                // "thi C" is 5.
                pty.Peer.Write("thi A B;\r\nrhi;\tthi C");
                PtyPair.waitFor(() => connection.Port.BytesToRead == 20);
                // Waiting for all 20 bytes lets a single call see the whole input.
                connection.dataReceived(null, null);
                // The whitespace between commands is dropped, values are split on spaces, and "thi
                // C" has no delimiter yet, so it is held back.
                Assert.Equal(new[] { "thi[A,B]", "rhi[]" }, got);
                pty.Peer.Write(" D;");
                PtyPair.waitFor(() => connection.Port.BytesToRead == 3);
                // The 3 bytes " D;" complete the held "thi C" into "thi C D", which is reported
                // with the values C and D.
                connection.dataReceived(null, null);
                Assert.Equal(new[] { "thi[A,B]", "rhi[]", "thi[C,D]" }, got);

                // a line delimiter is kept by the clean up
                conversation.disconnect();
                // The handler's lambda captures the variable, so after this reassignment it
                // accepts commands from the new connection.
                connection = new SerialConversation("\n").Rs232Connection;
                connection.changePort(pty.Port);
                connection.connect();
                pty.Peer.Write("thi E\r\n");
                // "thi E\r\n" is 7 bytes; the \r is cleaned away while the \n delimiter still ends
                // the command, which gives the fourth entry thi[E].
                PtyPair.waitFor(() => connection.Port.BytesToRead == 7);
                connection.dataReceived(null, null);
                Assert.Equal("thi[E]", got[3]);
                connection.disconnect();
            }
        }
    }
}
