using ConfigToolViewModel.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;

namespace ConfigToolViewModel.Services
{
    /// <summary>
    /// Scan for used network address to be able to assign one.
    /// </summary>
    public class AddressResolver : IAddressResolver
    {
        /// <summary>
        /// Reserve and Free move an address between these two lists. An address in neither list is
        /// ignored by both.
        /// </summary>
        public List<string> UsedAddresses { get; private set; }
        public List<string> AvailableAddresses { get; private set; }

        private List<string> addressesToScan;

        /// <summary>
        /// Setup all the available address.
        /// </summary>
        /// <param name="addressesToScan">List of address to scan for.</param>
        public AddressResolver(List<string> addressesToScan)
        {
            this.Init(addressesToScan);
            this.Scan();
        }

        /// <summary>
        /// Get the first available address address.
        /// </summary>
        public string GetNextAvailable()
        {
            // Returns "" when nothing is free. It does not reserve the address, so two calls
            // without Reserve return the same one.
            string address = "";

            // if we have available address...
            if (AvailableAddresses.Count > 0)
            {
                address = AvailableAddresses[0];
            }

            return address;
        }

        /// <summary>
        /// Mark that the address is no longer used.
        /// </summary>
        /// <param name="address">The address to free.</param>
        public void Free(string address)
        {
            // if used: free address
            if (UsedAddresses.Contains(address))
            {
                // Freed addresses go to the end, so GetNextAvailable prefers addresses that were
                // never reserved.
                AvailableAddresses.Add(address);
                UsedAddresses.Remove(address);
            }
        }

        /// <summary>
        /// Mark that the address is no longer available.
        /// </summary>
        /// <param name="address">The address to reserve.</param>
        public void Reserve(string address)
        {
            if (AvailableAddresses.Contains(address))
            {
                AvailableAddresses.Remove(address);
                UsedAddresses.Add(address);
            }
        }

        /// <summary>
        /// Query the state of this address.
        /// </summary>
        /// <param name="address">The address to query.</param>
        /// <returns>true if used</returns>
        public bool IsUsed(string address)
        {
            return UsedAddresses.Contains(address);
        }

        /// <summary>
        /// Query the state of this address.
        /// </summary>
        /// <param name="address">The address to query.</param>
        /// <returns>true if available</returns>
        public bool IsAvailable(string address)
        {
            return AvailableAddresses.Contains(address);
        }

        /// <summary>
        /// Restart discovery.
        /// </summary>
        public void Rescan()
        {
            this.Init(addressesToScan);
            this.Scan();
        }

        public List<string> GetAllAddresses()
        {
            return addressesToScan;
        }

        private void Init(List<string> addressesToScan)
        {
            this.addressesToScan = addressesToScan;
            // Copied so Reserve and Free never change the caller's list, which GetAllAddresses
            // returns as is.
            AvailableAddresses = new List<string>(addressesToScan);
            UsedAddresses = new List<string>();
        }

        private void Scan()
        {
            var unicastAddresses = NetworkServices.ListAdaptersIPAddressInfo();

            // AvailableAddresses may be updated inside the loop
            List<string> availableAddressesSnapshot = new List<string>(this.AvailableAddresses);

            foreach (string addr in availableAddressesSnapshot)
            {
                // An address is reserved when NetworkServices.IsInRange matches it against any
                // local adapter address.
                if (unicastAddresses.Exists(x => NetworkServices.IsInRange(addr, x)))
                {
                    Reserve(addr);
                }
            }
        }
    }
}
