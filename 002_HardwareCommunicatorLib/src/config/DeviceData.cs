/*
 * Holds one device reading with its id, value, command and describing Frame, stamped with the time
 * it was created.
 */
using System;

// ReSharper disable InconsistentNaming
namespace HardwareCommunicatorLib.config {
    public class DeviceData {
        public DeviceData() {}
        public DeviceData(int Id, string Value, string Command, Frame DataFrame) {
            this.Id = Id;
            // The stamp is local time as day.month.year - 24-hour time text; the empty constructor
            // leaves it null.
            Timestamp = DateTime.Now.ToString("dd.MM.yyyy - HH:mm:ss");
            this.Value = Value;
            this.Command = Command;
            this.DataFrame = DataFrame;
        }

        public int Id { get; set; }
        public string Timestamp { get; set; }
        public string Value { get; set; }
        public string Command { get; set; }
        public Frame DataFrame { get; set; }
    }
}
