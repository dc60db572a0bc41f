/*
 * Describes one command by its command text, dimension, name and description, all as settable
 * strings.
 */
namespace HardwareCommunicatorLib.config {
    public class Frame {
        public Frame() {
        }

        /// <summary>
        /// The parameter order differs from the property order: name comes before description here.
        /// </summary>
        public Frame(string command, string dimension, string name, string description) {
            Command = command;
            Dimension = dimension;
            Description = description;
            Name = name;
        }

        public string Command { get; set; }
        public string Dimension { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
    }
}
