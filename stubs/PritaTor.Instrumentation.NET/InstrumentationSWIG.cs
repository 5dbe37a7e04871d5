// Part of the stand-in for the instruments' SDK (PritaTor.Instrumentation.NET), which can't be had:
// its free functions, with only the one that ConfigToolViewModel calls.
using System;
using System.Linq;
using System.Net.NetworkInformation;

namespace PritaTor.Instrumentation.NET
{
    public static class InstrumentationSWIG
    {
        /// <summary>
        /// The IPv4 MTU of the adapter that holds the address.
        /// </summary>
        public static int GetMaximumTransmissionUnit(string adapterIp)
        {
            NetworkInterface adapter = NetworkInterface.GetAllNetworkInterfaces()
                .FirstOrDefault(x => x.GetIPProperties().UnicastAddresses.Any(a => a.Address.ToString() == adapterIp));
            if (adapter == null)
            {
                throw new ArgumentException("No network adapter holds the address " + adapterIp + ".", nameof(adapterIp));
            }
            return adapter.GetIPProperties().GetIPv4Properties().Mtu;
        }
    }
}
