/*
 * Writes an XML snapshot of one network adapter and its device list into a fixed subfolder of the
 * shared Common Documents folder. The constructor only stores the adapter and the list, and
 * nothing touches the disk until Write. Write resolves and creates the folder through
 * GetOutputFolder, records the full path in FileFullQualifiedName, then streams the document. The
 * list is read as it stands when Write runs.
 */
using ConfigToolViewModel.Model;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace ConfigToolViewModel.Services
{
    public class DeviceNetworkWriter
    {
        private readonly NetworkAdapterModel activeAdapter;

        private readonly List<DeviceModel> devices;

        /// <summary>
        /// Empty until the first Write call; it is set before the file is opened, so it names the
        /// target even if writing then fails.
        /// </summary>
        public string FileFullQualifiedName { get; private set; }

        /// <summary>
        /// Relative path under Common Documents; DirectoryInfo.Create builds every missing level of
        /// it in one call.
        /// </summary>
        private readonly string outputPathSuffix = @"Example Instruments\OpenView\1.0\";

        public DeviceNetworkWriter(NetworkAdapterModel activeAdapter, List<DeviceModel> devices)
        {
            this.activeAdapter = activeAdapter;
            this.devices = devices;
            FileFullQualifiedName = string.Empty;
        }

        public void Write(string filename)
        {
            FileFullQualifiedName = Path.Combine(GetOutputFolder(), filename);

            var xmlSettings = new XmlWriterSettings() { Indent = true, NewLineChars = "\r\n" };
            // The writer is disposed even when a write throws, so the file handle is released at
            // once.
            using (XmlWriter writer = XmlWriter.Create(FileFullQualifiedName, xmlSettings))
            {
                // Produces Adapter (Name attribute, Ip child) wrapping Devices (Count attribute),
                // which holds one Device per list entry with a SerialNumber attribute and Name, Ip
                // and IsMaster children. IsMaster is written by bool.ToString, so it reads True or
                // False.
                writer.WriteStartDocument();
                writer.WriteStartElement("Adapter");
                writer.WriteAttributeString("Name", activeAdapter.Name);
                writer.WriteStartElement("Ip");
                writer.WriteString(activeAdapter.Ip);
                writer.WriteEndElement();

                writer.WriteStartElement("Devices");
                writer.WriteAttributeString("Count", devices.Count.ToString());
                foreach (var device in devices)
                {
                    writer.WriteStartElement("Device");
                    writer.WriteAttributeString("SerialNumber", device.SerialNumber);

                    writer.WriteStartElement("Name");
                    writer.WriteString(device.Name);
                    writer.WriteEndElement();

                    writer.WriteStartElement("Ip");
                    writer.WriteString(device.Ip);
                    writer.WriteEndElement();

                    writer.WriteStartElement("IsMaster");
                    writer.WriteString(device.IsMaster.ToString());
                    writer.WriteEndElement();

                    writer.WriteEndElement();
                }

                writer.WriteEndElement(); //Devices
                writer.WriteEndElement(); //Adapter
                writer.WriteEndDocument();
                writer.Close();
            }
        }

        private string GetOutputFolder()
        {
            string commonDocumentsFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments);
            // GetFolderPath returns an empty string when the folder isn't defined on this system,
            // and that is turned into an IOException before any path is built.
            if (commonDocumentsFolderPath == "")
            {
                throw new IOException("Public documents folder does not exists for current user.");
            }

            var outputFolder = new DirectoryInfo(Path.Combine(commonDocumentsFolderPath, outputPathSuffix));
            if (!outputFolder.Exists)
            {
                outputFolder.Create();
            }

            return outputFolder.FullName;
        }
    }
}
