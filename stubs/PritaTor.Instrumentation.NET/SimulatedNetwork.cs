// Part of the stand-in for the instruments' SDK (PritaTor.Instrumentation.NET), which can't be had:
// the devices it simulates, read from the settings file that PRITATOR_INSTRUMENTS_FILE names
// (devices.sample.xml beside this file shows the form). No device is rebuilt here.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace PritaTor.Instrumentation.NET
{
    /// <summary>
    /// One simulated device. Its state lives here, so every IDevice found for it shares it.
    /// </summary>
    internal class SimulatedDevice
    {
        public string SerialNumber;
        public string Model;
        public string Platform;
        public string Version;
        public string Ip;
        public string Package;
        /// <summary>
        /// Serial number of the device that this one's sync out drives, or null.
        /// </summary>
        public string SyncOut;
        public IDevice.State State = IDevice.State.STOPPED;
        public readonly IUltrasoundConfiguration UltrasoundConfiguration = new IUltrasoundConfiguration();
    }

    /// <summary>
    /// The devices and firmware packages of the settings file. Each file is read once, so the
    /// devices keep their state for the life of the process.
    /// </summary>
    internal class SimulatedNetwork
    {
        public const string SettingsVariable = "PRITATOR_INSTRUMENTS_FILE";

        private static readonly Dictionary<string, SimulatedNetwork> networks = new Dictionary<string, SimulatedNetwork>();

        public readonly List<SimulatedDevice> Devices = new List<SimulatedDevice>();
        public readonly List<string> Packages = new List<string>();

        /// <summary>
        /// The network of the file the variable names now; an empty one when it names none.
        /// </summary>
        public static SimulatedNetwork Current
        {
            get
            {
                string path = Environment.GetEnvironmentVariable(SettingsVariable);
                if (string.IsNullOrEmpty(path))
                {
                    return new SimulatedNetwork();
                }
                lock (networks)
                {
                    if (!networks.TryGetValue(path, out SimulatedNetwork network))
                    {
                        network = Load(path);
                        networks.Add(path, network);
                    }
                    return network;
                }
            }
        }

        private static SimulatedNetwork Load(string path)
        {
            XElement root = XDocument.Load(path).Root;
            var network = new SimulatedNetwork();
            network.Packages.AddRange(root.Elements("FirmwarePackage").Select(x => (string)x.Attribute("Name")));
            network.Devices.AddRange(root.Elements("Device").Select(x => new SimulatedDevice
            {
                SerialNumber = (string)x.Attribute("SerialNumber"),
                Model = (string)x.Attribute("Model"),
                Platform = (string)x.Attribute("Platform"),
                Version = (string)x.Attribute("Version"),
                Ip = (string)x.Attribute("Ip"),
                Package = (string)x.Attribute("Package"),
                SyncOut = (string)x.Attribute("SyncOut")
            }));
            return network;
        }
    }
}
