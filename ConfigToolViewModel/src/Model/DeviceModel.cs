/*
 * Wraps one discovered instrument as a bindable model. Construction reads its model, platform,
 * version, serial number and IPv4 address, checks the address, and pings it at standard and jumbo
 * frame sizes. Property setters raise PropertyChanged through UIDispatcher only when the value
 * changes, and IDataErrorInfo validates the Ip column for bindings. DeviceModelComparer treats two
 * models as the same device when their serial numbers match.
 */
using System;
using System.ComponentModel;
using ConfigToolViewModel.Services;

namespace ConfigToolViewModel.Model
{
    public class DeviceModel : INotifyPropertyChanged, IDisposable, IDataErrorInfo
    {
        #region Constants

        /// <summary>
        /// MTU sizes in bytes; the ping payloads are derived from them by subtracting the IP and
        /// ICMP header sizes below.
        /// </summary>
        public static readonly UInt32 STANDARD_MTU_BYTE_SIZE = 1500;
        public static readonly UInt32 JUMBO_MTU_BYTE_SIZE = 9000;

        #endregion

        #region Backing fields

        string model;
        string platform;
        string name;
        string serialNumber;
        string ip;
        string version;
        int deviceId;
        /// <summary>
        /// Nullable so IsMaster stays null until something assigns it.
        /// </summary>
        bool? isMaster;
        #endregion

        #region Public attributes

        public PritaTor.Instrumentation.NET.IDevice Device;

        #endregion

        #region Public properties
        public bool IsPingable { get; set; }
        public bool IsPingableJumboFrame { get; set; }
        #endregion

        #region Ping limits
        private readonly string namePrefix = "device";

        private readonly UInt32 ipHeaderByteSize = 20;
        private readonly UInt32 icmpHeaderByteSize = 8;
        #endregion

        /// <summary>
        /// InitFromDiscoveredDevice throws ArgumentNullException on a null device before any field
        /// is set. A device with id 3 is named device3 and starts with IsMaster null.
        /// </summary>
        public DeviceModel(PritaTor.Instrumentation.NET.IDevice device, int deviceId)
        {
            InitFromDiscoveredDevice(device);

            this.deviceId = deviceId;

            Name = namePrefix + deviceId.ToString();
            IsMaster = null;
        }

        void InitFromDiscoveredDevice(PritaTor.Instrumentation.NET.IDevice device)
        {
            if (device == null)
                throw new ArgumentNullException("Device is null.");

            Device = device;

            var info = Device.GetInfo();
            Model = info.GetModel().ToString();
            Platform = info.GetPlatform().ToString();
            Version = info.GetVersion().ToString();
            SerialNumber = info.GetSerialNumber().ToString();
            Ip = info.GetAddressIPv4().ToString();
            HasValidIp = CheckIfDeviceIpIsValid();

            // 1500 − 20 − 8 gives a 1472-byte payload and 9000 − 20 − 8 gives 8972, so payload
            // plus IP and ICMP headers fills exactly one standard or jumbo MTU.
            var standardSize = STANDARD_MTU_BYTE_SIZE - ipHeaderByteSize - icmpHeaderByteSize;
            IsPingable = NetworkServices.PingAddressWithOptions(Ip, standardSize);

            var jumboSize = JUMBO_MTU_BYTE_SIZE - ipHeaderByteSize - icmpHeaderByteSize;
            IsPingableJumboFrame = NetworkServices.PingAddressWithOptions(Ip, jumboSize);
        }

        /******************************************
         * Property list that support binding     *
         * *****************************************/

        #region Public Properties

        public string Name { get { return name; } set { if (name != value) { name = value; RaisePropertyChanged("Name"); }; } }
        public string Version { get { return version; } set { if (version != value) { version = value; RaisePropertyChanged("Version"); }; } }
        public string Platform { get { return platform; } set { if (platform != value) { platform = value; RaisePropertyChanged("Platform"); }; } }
        public string Model { get { return model; } set { if (model != value) { model = value; RaisePropertyChanged("Model"); }; } }
        public string SerialNumber { get { return serialNumber; } set {if (serialNumber != value){serialNumber = value;RaisePropertyChanged("SerialNumber");};} }
        public string Ip { get { return ip; } set { if (ip != value) { ip = value; RaisePropertyChanged("Ip"); }; } }
        public bool? IsMaster { get { return isMaster; } set { if (isMaster != value) { isMaster = value; RaisePropertyChanged("IsMaster"); } } }

        public bool HasValidIp { get; private set; }

        #endregion

        #region IDataErrorInfo methods
        public string Error
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// Only the Ip column is validated, and reading it also updates HasValidIp. A null Ip or
        /// any other column yields an empty string, meaning no error, and leaves HasValidIp
        /// unchanged.
        /// </summary>
        public string this[string columnName]
        {
            get
            {
                var result = string.Empty;
                if (columnName == "Ip")
                {
                    if (Ip != null)
                    {
                        if (!CheckIfDeviceIpIsValid())
                        {
                            HasValidIp = false;
                            result = "Device Ip address in invalid. Please contact Northwind support.";
                        }
                        else
                        {
                            HasValidIp = true;
                        }
                    }
                }
                return result;
            }
        }

        bool CheckIfDeviceIpIsValid()
        {
            return !Ip.EndsWith(".0.0");
        }
        #endregion

        #region Raise Property change
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raise the property changed event all values have changed
        /// </summary>
        /// <param name="property"></param>
        void RaisePropertyChanged(string property)
        {
            // The handler is read inside the dispatched action, so the subscribers present when
            // that action runs are the ones notified.
            UIDispatcher.Dispatch(() =>
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(property));
                }
            }
            );
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Disposes the wrapped device, the only disposable member this model holds.
        /// </summary>
        public void Dispose()
        {
            Device.Dispose();
        }
        #endregion
    }

    /// <summary>
    /// Equality rests only on SerialNumber, so two models of one physical device with different ids
    /// or names compare equal. GetHashCode uses the same field to stay consistent with Equals.
    /// </summary>
    public class DeviceModelComparer : System.Collections.Generic.IEqualityComparer<DeviceModel>
    {
        public bool Equals(DeviceModel x, DeviceModel y)
        {
            return string.Equals(x.SerialNumber, y.SerialNumber);
        }

        public int GetHashCode(DeviceModel obj)
        {
            return obj.SerialNumber.GetHashCode();
        }
    }
}
