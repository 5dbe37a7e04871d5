using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace ConfigToolViewModel.Services
{
    /// <summary>
    /// Network adapters of this machine, their addresses, and pings.
    /// </summary>
    public static class NetworkServices
    {
        /// <summary>
        /// Values of the adapters' "*JumboPacket" advanced property.
        /// </summary>
        public enum PacketSize
        {
            Jumbo9k = 9014
        }

        private static readonly int pingTimeoutMilliseconds = 1000;

        /// <summary>
        /// Adapters that are up, the loopback left out.
        /// </summary>
        public static List<NetworkInterface> GetAllUpNetworkAdapters()
        {
            return NetworkInterface.GetAllNetworkInterfaces()
                .Where(x => x.OperationalStatus == OperationalStatus.Up && x.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .ToList();
        }

        /// <summary>
        /// The IPv4 addresses of every adapter, with their masks.
        /// </summary>
        public static List<UnicastIPAddressInformation> ListAdaptersIPAddressInfo()
        {
            return NetworkInterface.GetAllNetworkInterfaces()
                .SelectMany(x => x.GetIPProperties().UnicastAddresses)
                .Where(x => x.Address.AddressFamily == AddressFamily.InterNetwork)
                .ToList();
        }

        /// <summary>
        /// True when the address is in the adapter address's subnet, under its mask.
        /// </summary>
        public static bool IsInRange(string address, UnicastIPAddressInformation adapterAddress)
        {
            byte[] addressBytes = IPAddress.Parse(address).GetAddressBytes();
            byte[] adapterBytes = adapterAddress.Address.GetAddressBytes();
            byte[] maskBytes = adapterAddress.IPv4Mask.GetAddressBytes();
            for (int i = 0; i < maskBytes.Length; i++)
            {
                if ((addressBytes[i] & maskBytes[i]) != (adapterBytes[i] & maskBytes[i]))
                {
                    return false;
                }
            }
            return true;
        }

        public static bool PingAddress(string ip)
        {
            using (Ping ping = new Ping())
            {
                return ping.Send(ip, pingTimeoutMilliseconds).Status == IPStatus.Success;
            }
        }

        /// <summary>
        /// One ping with the given payload, which may not be fragmented on its way.
        /// </summary>
        public static bool PingAddressWithOptions(string ip, UInt32 payloadSize)
        {
            using (Ping ping = new Ping())
            {
                PingReply reply = ping.Send(ip, pingTimeoutMilliseconds, new byte[payloadSize], new PingOptions { DontFragment = true });
                return reply.Status == IPStatus.Success;
            }
        }

        /// <summary>
        /// Sets the adapter's jumbo packet through WMI (Windows 8 and later).
        /// </summary>
        public static void SetPacketSize(NetworkInterface adapter, PacketSize size)
        {
            ManagementObjectSearcher wmiData = new ManagementObjectSearcher(@"root\StandardCimv2", "SELECT * FROM MSFT_NetAdapterAdvancedPropertySettingData WHERE RegistryKeyword = '*JumboPacket'");
            foreach (ManagementObject property in wmiData.Get())
            {
                if ((string)property["Name"] == adapter.Name)
                {
                    property["RegistryValue"] = new string[] { ((int)size).ToString() };
                    property.Put();
                }
            }
        }
    }
}
