/*
 * Keeps one shared instance that collects handlers and, on runEvent, wraps the command and its
 * values in CommandEventArgs and passes them with the sender to every registered handler.
 */
using System.Collections.Generic;

namespace HardwareCommunicatorLib.events
    {
    #region EventRegistar Singleton Class to register all handlers and inform them of events
    /// <summary>
    /// registers the handlers and informs them when a command is comm is received
    /// </summary>
    public class IncomingSerialCommand {

        #region singleton
        private static IncomingSerialCommand instance;

        public static IncomingSerialCommand Instance {
            get {
                // Created on first access and reused afterwards.
                return instance ?? (instance = new IncomingSerialCommand());
            }
        }
        #endregion

        #region handlers
        private event SenderHandler handlers;
        public void addEventHandler(SenderHandler handler) {
            // Adding the same handler twice makes it run twice per event.
            handlers += handler;
        }

        #endregion
        #region runtime method
        public void runEvent(object obj, string command, List<string> values) {
            // The local copy makes the null check and the call use the same handler list.
            SenderHandler current = handlers;
            if (current != null) {
                current.Invoke(obj, new CommandEventArgs(command, values));
            }
        }
        #endregion

        #region delegates
        public delegate void SenderHandler(object sender, CommandEventArgs e);
        #endregion

    }
    #endregion
    }
