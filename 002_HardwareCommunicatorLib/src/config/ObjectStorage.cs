/*
 * Saves and loads an object of type T to a file, either in binary form with BinaryFormatter or as
 * XML with XmlSerializer, as ObjectStorageType selects. The public methods pass the work to
 * private save and load helpers. Each helper opens the shared fs field and closes it in a finally
 * block through closeStream, which also clears the field. Loading a missing file never touches the
 * disk and yields default(T).
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;

// ReSharper disable InconsistentNaming
namespace HardwareCommunicatorLib.config {
    public enum ObjectStorageType {
        Binary, XML
    }
    public class ObjectStorage<T> {
        private FileStream fs;

        public void saveObject(T objectToSave, string filename, ObjectStorageType type) {
            switch (type) {
                case ObjectStorageType.Binary:
                    saveBinary(objectToSave, filename);
                    break;
                case ObjectStorageType.XML:
                    saveXml(objectToSave, filename);
                    break;
            }
        }

        /// <summary>
        /// Returns default(T), which is null for reference types, when the file is missing or the
        /// type value matches no case.
        /// </summary>
        public T loadObject(string filename, ObjectStorageType type) {
            T obj = default(T);

            if (!File.Exists(filename)) return obj;

            switch (type) {
                case ObjectStorageType.Binary:
                    obj = loadBinary(obj, filename);
                    break;
                case ObjectStorageType.XML:
                    obj = loadXml(obj, filename);
                    break;
            }
            return obj;
        }

        private void saveBinary(T obj, string filename) {
            try {
                // FileMode.Create truncates an existing file, so each save replaces the earlier
                // contents.
                fs = new FileStream(filename, FileMode.Create, FileAccess.Write);
                var bin = new BinaryFormatter();
                bin.Serialize(fs, obj);
            } finally {
                closeStream(fs);
            }
        }

        private T loadBinary(T obj, string filename) {
            try {
                fs = new FileStream(filename, FileMode.Open, FileAccess.Read);
                var bin = new BinaryFormatter();
                // Serialization and cast errors propagate here once the stream is closed, unlike
                // in loadXml.
                obj = (T) bin.Deserialize(fs);
            } finally {
                closeStream(fs);
            }
            return obj;
        }

        private void saveXml(T obj, string filename) {
            try {
                fs = new FileStream(filename, FileMode.Create, FileAccess.Write);
                // XmlSerializer needs T to be a public type with a parameterless constructor, as
                // DeviceData and Frame have.
                var serializer = new XmlSerializer(typeof (T));
                serializer.Serialize(fs,obj);
            } finally {
                closeStream(fs);
            }
        }

        private T loadXml(T obj, string filename) {
            try {
                // Any open, read or parse error is swallowed, so the caller gets back the
                // default(T) it passed in.
                try {
                    fs = new FileStream(filename, FileMode.Open, FileAccess.Read);
                    var deserializer = new XmlSerializer(typeof (T));
                    obj = (T) deserializer.Deserialize(fs);
                } catch (Exception) {}
            } finally {
                closeStream(fs);
            }
            return obj;
        }

        /// <summary>
        /// Flushes and closes the stream, then clears the field; a null stream is ignored, so a
        /// failed open that left fs null just passes through.
        /// </summary>
        private void closeStream(FileStream fs) {
            if (fs != null) {
                fs.Flush();
                fs.Close();
                this.fs = null;
            }
        }
    }
}
