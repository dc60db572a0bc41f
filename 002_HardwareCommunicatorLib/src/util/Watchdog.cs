using System;
using System.Windows.Forms;

namespace HardwareCommunicatorLib.util {
    /// <summary>
    /// This class represents a simple watchdog timer for software commands
    /// </summary>
    public class Watchdog {
        public delegate void SenderHandler(object sender);
        /// <summary>
        /// A Windows Forms timer raises Tick on the UI thread's message loop, so the watchdog needs
        /// a running message loop.
        /// </summary>
        private readonly Timer timer = new Timer();

        /// <param name="handlers">A szervernek szánt timeout handlerek.</param>
        public Watchdog(SenderHandler handlers) {
            // 60000 ms, so 60 seconds until setTimeout is called.
            timer.Interval = 60000;
            timer.Tick += overflow;
            this.handlers += handlers;
        }
        
        private event SenderHandler handlers;

        /// <summary>
        /// Setter method for watchdog timeout [seconds]
        /// </summary>
        /// <param name="timeout">The desired timeout value (seconds)</param>
        public void setTimeout(int timeout) {
            bool wasRunning = isRunning();
            // Stopping first makes the countdown restart with the full new interval.
            stop();
            // Seconds to milliseconds: 5 gives 5000. Zero or a negative value throws, and values
            // above 2147483 overflow int.
            timer.Interval = timeout * 1000;
            if (wasRunning) {
                run();
            }
        }

        /// <summary>
        /// Getter method for currently set timeout value
        /// </summary>
        /// <returns>Timeout in milliseconds</returns>
        public int getTimeout() {
            return timer.Interval;
        }

        /// <summary>
        /// Start the watchdog timer
        /// </summary>
        public void run() {
            timer.Start();
        }

        /// <summary>
        /// Halt the watchdog timer
        /// </summary>
        public void stop() {
            timer.Stop();
        }

        /// <summary>
        /// Answers if this watchdog is running at the time
        /// </summary>
        /// <returns>Boolean true if this watchdog is running, false otherwise</returns>
        public bool isRunning() {
            return timer.Enabled;
        }

        /// <summary>
        /// Resets the state of the watchdog
        /// </summary>
        public void reset() {
            // Stop then Start restarts the countdown from zero. A stopped watchdog stays stopped.
            bool wasRunning = isRunning();
            stop();
            if (wasRunning) {
                run();
            }
        }

        /// <summary>
        /// Overflow method
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="args"></param>
        private void overflow(Object obj, EventArgs args) {
            // One-shot: the timer stops before the handlers run, so it fires once per run.
            // Handlers must call run or reset to rearm it.
            stop();
            // obj is the Forms timer, not this Watchdog.
            handlers(obj);
        }
    }
}
