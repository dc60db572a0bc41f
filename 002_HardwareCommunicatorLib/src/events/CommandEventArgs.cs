/*
 * Carries one parsed serial command name and its value strings as read-only fields.
 */
using System.Collections.Generic;

namespace HardwareCommunicatorLib.events {
    public class CommandEventArgs {
        public readonly string Command;
        public readonly List<string> Values;

        public CommandEventArgs(string command, List<string> values) {
            Command = command;
            Values = values;
        }
    }
}
