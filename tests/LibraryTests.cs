/*
 * Unit tests for the library helpers: ObjectStorage saving and loading in XML and binary form,
 * including a bad or missing file, the single call a Watchdog makes when it overflows, the
 * timestamp format of SerialLogger, the Toolbox number and key checks, closing processes by name,
 * the FileFormat display string, and how IncomingSerialCommand passes one command to each handler
 * in turn.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using HardwareCommunicatorLib.config;
using HardwareCommunicatorLib.events;
using HardwareCommunicatorLib.logger;
using HardwareCommunicatorLib.util;
using TargetSystemEmulator.util;
using Xunit;

namespace Tests {
    public class LibraryTests {
        [Fact]
        public void objectStorageSavesAndLoadsXmlAndBinary() {
            // One temporary file is reused for the XML save, the binary save and the bad content.
            string file = Path.GetTempFileName();
            var xmlStorage = new ObjectStorage<DeviceData>();
            var data = new DeviceData(7, "42", "thi", new Frame("thi", "mm", "Length", "arm length"));
            xmlStorage.saveObject(data, file, ObjectStorageType.XML);
            DeviceData loaded = xmlStorage.loadObject(file, ObjectStorageType.XML);
            // Packing the fields into arrays lets one assertion check them all, including the
            // timestamp that was set when data was created.
            Assert.Equal(new object[] { 7, data.Timestamp, "42", "thi" }, new object[] { loaded.Id, loaded.Timestamp, loaded.Value, loaded.Command });
            Assert.Equal(new[] { "thi", "mm", "Length", "arm length" },
                new[] { loaded.DataFrame.Command, loaded.DataFrame.Dimension, loaded.DataFrame.Name, loaded.DataFrame.Description });

            var binaryStorage = new ObjectStorage<List<string>>();
            binaryStorage.saveObject(new List<string> { "a", "b" }, file, ObjectStorageType.Binary);
            Assert.Equal(new[] { "a", "b" }, binaryStorage.loadObject(file, ObjectStorageType.Binary));

            File.WriteAllText(file, "<no xml");
            // Text that is not valid XML makes loading return null instead of throwing.
            Assert.Null(new ObjectStorage<DeviceData>().loadObject(file, ObjectStorageType.XML));
            File.Delete(file);
            // After deletion, a missing file also makes loading return null.
            Assert.Null(xmlStorage.loadObject(file, ObjectStorageType.XML));
        }

        [Fact]
        public void watchdogCallsItsHandlerOnceAtOverflow() {
            int calls = 0;
            var watchdog = new Watchdog(sender => calls++);
            watchdog.setTimeout(1);
            // setTimeout takes seconds and keeps milliseconds: 1 becomes 1000.
            Assert.Equal(1000, watchdog.getTimeout());
            var watch = Stopwatch.StartNew();
            watchdog.run();
            Assert.True(PtyPair.waitFor(() => calls > 0));
            // The range allows for timer and message-pump delays around the 1000 ms timeout.
            Assert.InRange(watch.ElapsedMilliseconds, 900, 3000);
            Assert.False(watchdog.isRunning());
            // The condition is never true, so this simply waits 1.5 s to prove that no second call
            // follows.
            PtyPair.waitFor(() => false, 1500);
            Assert.Equal(1, calls);

            watchdog.run();
            // Changing the timeout of a running watchdog leaves it running.
            watchdog.setTimeout(2);
            Assert.True(watchdog.isRunning());
            watchdog.stop();
            // The wait of 2.5 s is longer than the 2 s timeout, so the count staying at 1 shows
            // that stop cancelled the overflow.
            PtyPair.waitFor(() => false, 2500);
            Assert.Equal(1, calls);
        }

        [Fact]
        public void serialLoggerAddsTimestampedText() {
            var textBox = new TextBox { Multiline = true };
            var logger = new SerialLogger(textBox);
            logger.addLine("one");
            logger.addText("two");
            // Each entry has to start with a bracketed HH:MM:SS time, with exactly one newline
            // between the two entries and nothing after the last.
            Assert.Matches(@"^\[\d\d:\d\d:\d\d\] one" + Environment.NewLine + @"\[\d\d:\d\d:\d\d\] two$", textBox.Text);
        }

        [Fact]
        public void toolboxChecksNumbersAndKeys() {
            // isNumber accepts a decimal number but rejects empty text and trailing letters.
            Assert.True(Toolbox.isNumber("12.5"));
            Assert.False(Toolbox.isNumber(""));
            Assert.False(Toolbox.isNumber("12a"));
            foreach (Keys key in new[] { Keys.D0, Keys.D9, Keys.NumPad0, Keys.NumPad9, Keys.Back }) {
                Assert.True(Toolbox.checkIfNumericKey(key, true));
            }
            // The flag decides whether decimal keys count: false allows the period, and true
            // refuses the keypad decimal.
            Assert.True(Toolbox.checkIfNumericKey(Keys.OemPeriod, false));
            Assert.False(Toolbox.checkIfNumericKey(Keys.Decimal, true));
            Assert.False(Toolbox.checkIfNumericKey(Keys.A, false));
        }

        [Fact]
        public void closeProcessEndsProcessesOfThatName() {
            // The process ID makes the name unique, so closeProcess only hits the copy started
            // here.
            string name = "dmtest" + Process.GetCurrentProcess().Id;
            string program = Path.Combine(Path.GetTempPath(), name);
            // Copying /bin/sleep under a new name gives a process with a known name that runs for
            // 60 s; this needs a Unix system.
            File.Copy("/bin/sleep", program, true);
            Process process = Process.Start(program, "60");
            Toolbox.closeProcess(name, false);
            Assert.True(process.WaitForExit(5000));
            File.Delete(program);
        }

        [Fact]
        public void fileFormatHasNiceString() {
            Assert.Equal("Excel (*.xlsx)", Enums.FileFormat.EXCEL.NiceString());
        }

        [Fact]
        public void incomingSerialCommandTellsEveryHandler() {
            var sender = new object();
            var got = new List<string>();
            // The singleton keeps handlers from other tests, so each handler here filters on its
            // own sender object.
            IncomingSerialCommand.Instance.addEventHandler((s, e) => { if (s == sender) got.Add("1 " + e.Command + " " + string.Join(",", e.Values)); });
            IncomingSerialCommand.Instance.addEventHandler((s, e) => { if (s == sender) got.Add("2 " + e.Command + " " + string.Join(",", e.Values)); });
            IncomingSerialCommand.Instance.runEvent(sender, "thi", new List<string> { "A", "B" });
            // The handlers run in the order they were added, and each sees the same command and
            // values.
            Assert.Equal(new[] { "1 thi A,B", "2 thi A,B" }, got);
        }
    }
}
