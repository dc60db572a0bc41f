/*
 * Exposes port name, baud rate, timeout and keepalive as static properties over the shared
 * Settings.Default instance. Getters read straight through, and every setter assigns the value and
 * then calls save, so each change is persisted at once.
 */
using System;
using DeviceManager.Properties;

namespace DeviceManager.config {
    public static class UserSettings {
        public static String Portname {
            get {
                // Returns COM1 until another value has been saved.
                return DeviceManager.Properties.Settings.Default.Portname;
            }
            set {
                DeviceManager.Properties.Settings.Default.Portname = value;
                // Setting several properties in a row writes the settings store once per
                // assignment.
                save();
            }
        }

        public static int Baudrate {
            get {
                return DeviceManager.Properties.Settings.Default.Baudrate;
            }
            set {
                DeviceManager.Properties.Settings.Default.Baudrate = value;
                save();
            }
        }

        public static int Timeout {
            get {
                return DeviceManager.Properties.Settings.Default.Timeout;
            }
            set {
                DeviceManager.Properties.Settings.Default.Timeout = value;
                save();
            }
        }

        public static int Keepalive {
            get {
                return DeviceManager.Properties.Settings.Default.Keepalive;
            }
            set {
                DeviceManager.Properties.Settings.Default.Keepalive = value;
                save();
            }
        }

        public static void save() {
            // This also writes any values changed directly on Settings.Default.
            Settings.Default.Save();
        }
    }
}
