using System.Collections.Generic;

namespace ConfigToolViewModel.Interfaces
{
    /// <summary>
    /// Hands out the addresses that network adapters may take, so that no two get the same one.
    /// </summary>
    public interface IAddressResolver
    {
        string GetNextAvailable();

        void Reserve(string address);

        List<string> GetAllAddresses();

        void Rescan();
    }
}
