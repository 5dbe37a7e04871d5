using ConfigToolViewModel.Interfaces;
using System;
using System.Linq;
using System.Management;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace ConfigToolViewModel.Model
{
    /// <summary>
    /// Wraps one network adapter: its IPv4 parameters, its link, and the address it should use,
    /// which it takes from the shared resolver when it is built.
    /// </summary>
    public class NetworkAdapterModel
    {
        private readonly ILoggerViewModel logger;
        private bool enableAddressLog;

        public NetworkAdapterModel(NetworkInterface networkAdapter, IAddressResolver addressResolver, ILoggerViewModel logger)
        {
            NetworkAdapter = networkAdapter;
            this.logger = logger;

            UnicastIPAddressInformation ipv4 = networkAdapter.GetIPProperties().UnicastAddresses
                .FirstOrDefault(x => x.Address.AddressFamily == AddressFamily.InterNetwork);
            Ip = ipv4 == null ? "" : ipv4.Address.ToString();
            HasValidIpParameters = ipv4 != null && ipv4.IPv4Mask != null
                && !ipv4.Address.Equals(IPAddress.Any) && !ipv4.IPv4Mask.Equals(IPAddress.Any)
                && !Ip.StartsWith("169.254.");

            ReadDuplex();

            // An own address from the resolver's list is kept; any other adapter takes the next
            // free one, reserved so that the next adapter gets another.
            AddressToUse = addressResolver.GetAllAddresses().Contains(Ip) ? Ip : addressResolver.GetNextAvailable();
            addressResolver.Reserve(AddressToUse);
        }

        public NetworkInterface NetworkAdapter { get; private set; }

        public string Name { get { return NetworkAdapter.Name; } }

        /// <summary>
        /// The adapter's IPv4 address, empty when it has none.
        /// </summary>
        public string Ip { get; private set; }

        public bool HasValidIpParameters { get; private set; }

        public bool IsDuplexInfoAvailable { get; private set; }

        public bool IsFullDuplex { get; private set; }

        /// <summary>
        /// Empty when the resolver had no address left.
        /// </summary>
        public string AddressToUse { get; private set; }

        public bool AddressToUseIsValid { get { return AddressToUse != ""; } }

        public bool AddressToUseHasChanged { get { return AddressToUse != Ip; } }

        /// <summary>
        /// Setting it logs the address the adapter is to use.
        /// </summary>
        public bool EnableAddressLog
        {
            get { return enableAddressLog; }
            set
            {
                enableAddressLog = value;
                if (!enableAddressLog)
                {
                    return;
                }
                if (!AddressToUseIsValid)
                {
                    logger.AppendEntry("No address is left for network adapter \"" + Name + "\".", LogEntryModel.LogSeverity.ERROR);
                }
                else if (AddressToUseHasChanged)
                {
                    logger.AppendEntry("Network adapter \"" + Name + "\" will use address " + AddressToUse + ".", LogEntryModel.LogSeverity.WARN);
                }
                else
                {
                    logger.AppendEntry("Network adapter \"" + Name + "\" keeps address " + AddressToUse + ".", LogEntryModel.LogSeverity.GOOD);
                }
            }
        }

        /// <summary>
        /// Sets the adapter's static IPv4 parameters through WMI.
        /// </summary>
        public void SetStatic(string ip, string gateway, string mask)
        {
            ManagementObjectSearcher wmiData = new ManagementObjectSearcher("SELECT * FROM Win32_NetworkAdapterConfiguration");
            foreach (ManagementObject configuration in wmiData.Get())
            {
                if ((string)configuration["SettingID"] == NetworkAdapter.Id)
                {
                    ManagementBaseObject staticParameters = configuration.GetMethodParameters("EnableStatic");
                    staticParameters["IPAddress"] = new string[] { ip };
                    staticParameters["SubnetMask"] = new string[] { mask };
                    configuration.InvokeMethod("EnableStatic", staticParameters, null);

                    ManagementBaseObject gatewayParameters = configuration.GetMethodParameters("SetGateways");
                    gatewayParameters["DefaultIPGateway"] = new string[] { gateway };
                    configuration.InvokeMethod("SetGateways", gatewayParameters, null);
                }
            }
        }

        /// <summary>
        /// Reads the link's duplex from WMI (Windows 8 and later); both flags stay false where it
        /// can't be read.
        /// </summary>
        private void ReadDuplex()
        {
            try
            {
                ManagementObjectSearcher wmiData = new ManagementObjectSearcher(@"root\StandardCimv2", "SELECT DeviceID, FullDuplex FROM MSFT_NetAdapter");
                foreach (ManagementObject adapter in wmiData.Get())
                {
                    if ((string)adapter["DeviceID"] == NetworkAdapter.Id && adapter["FullDuplex"] != null)
                    {
                        IsDuplexInfoAvailable = true;
                        IsFullDuplex = (bool)adapter["FullDuplex"];
                    }
                }
            }
            catch (ManagementException) { }
            catch (NotImplementedException) { }
        }
    }

    /// <summary>
    /// Two models are equal when they wrap the same adapter, so the same adapter compares equal
    /// from one discovery to the next.
    /// </summary>
    public class NetworkAdapterComparer : System.Collections.Generic.IEqualityComparer<NetworkAdapterModel>
    {
        public bool Equals(NetworkAdapterModel x, NetworkAdapterModel y)
        {
            return string.Equals(x.NetworkAdapter.Id, y.NetworkAdapter.Id);
        }

        public int GetHashCode(NetworkAdapterModel obj)
        {
            return obj.NetworkAdapter.Id.GetHashCode();
        }
    }
}
