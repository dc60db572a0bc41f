using System.Windows.Forms;

namespace TargetSystemEmulator.util {
    public class Toolbox {
        /// <summary>
        /// Using this method to close console window properly 'n' safe on exit event
        /// </summary>
        /// <param name="processName">The process name you wish to close. Note: if there is more than one process with a certain name, all will be terminated</param>
        /// <param name="soft">if false, uses kill() method, otherwise closeMainWindow()</param>
        public static void closeProcess(string processName, bool soft) {
            // GetProcessesByName returns an empty array when nothing matches, so no process is
            // touched. Every process with this name is affected, not only the first.
            System.Diagnostics.Process[] processes = System.Diagnostics.Process.GetProcessesByName(processName);
            foreach (System.Diagnostics.Process proc in processes) {
                if (soft) {
                    // CloseMainWindow only sends a close request; the process may ignore it, and a
                    // process without a main window is not closed.
                    proc.CloseMainWindow();
                } else {
                    proc.Kill();
                }
            }
        }

        // if text can be parsed to double, then its a numeric value
        public static bool isNumber(string text) {
            double value;
            // TryParse uses the current culture, so whether "1,5" or "1.5" counts as a number
            // depends on the locale.
            return double.TryParse(text, out value);
        }

        public static bool checkIfNumericKey(Keys K, bool isDecimalPoint) {
            if (K == Keys.Back) {
                return true; // Allow backspaces
            }

            if (K == Keys.OemPeriod || K == Keys.Decimal) {
                // A period key is accepted only while isDecimalPoint is false.
                return !isDecimalPoint;
            }

            if (K >= Keys.D0 && K <= Keys.D9) {
                // numeric
                return true;
            }

            if (K >= Keys.NumPad0 && K <= Keys.NumPad9) {
                // numpad numeric
                return true;
            }

            // All other keys are rejected, including minus, Delete and the arrow keys.
            return false;
        }
    }
}
