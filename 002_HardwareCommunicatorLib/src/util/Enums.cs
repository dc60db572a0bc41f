// ReSharper disable InconsistentNaming
namespace HardwareCommunicatorLib.util {
    /// <summary>
    /// Groups enum-like classes; each has a private constructor, so only its static readonly
    /// instances can exist.
    /// </summary>
    public class Enums {
        public class FileFormat {
            public static readonly FileFormat EXCEL = new FileFormat("Excel", "xlsx");
            public static readonly FileFormat XML = new FileFormat("XML", "xml");
            public static readonly FileFormat CSV = new FileFormat("CSV", "csv");

            private readonly string extension;
            private readonly string name;

            private FileFormat(string name, string extension) {
                this.name = name;
                this.extension = extension;
            }

            /// <summary>
            /// Yields the three formats in declaration order, as a lazy sequence built anew on each
            /// enumeration.
            /// </summary>
            public static System.Collections.Generic.IEnumerable<FileFormat> Values {
                get {
                    yield return EXCEL;
                    yield return XML;
                    yield return CSV;
                }
            }

            public string Name {
                get { return name; }
            }

            public string Extension {
                get { return extension; }
            }

            /// <summary>
            /// Builds a file-dialog style label, e.g. EXCEL gives "Excel (*.xlsx)".
            /// </summary>
            public string NiceString() {
                return name + " (*." + extension + ")";
            }
        }

        /// <summary>
        /// Comparison operators for logic conditions; EQUALS is the only instance and maps to the
        /// symbol "=".
        /// </summary>
        public class LogicOperator {
            public static readonly LogicOperator EQUALS = new LogicOperator("=");

            private readonly string operatorString;

            private LogicOperator(string operatorString) {
                this.operatorString = operatorString;
            }

            /// <summary>
            /// Yields only EQUALS, so callers that list operators get a single entry.
            /// </summary>
            public static System.Collections.Generic.IEnumerable<LogicOperator> Values {
                get {
                    yield return EQUALS;
                }
            }

            public string OperatorString {
                get { return operatorString; }
            }
        }
    }
}
