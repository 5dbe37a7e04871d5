/*
 * Checks how AddressResolver hands out spare addresses and how NetworkAdapterModel picks its
 * address through it. A candidate in the subnet of a local adapter counts as used. The others are
 * given out in list order as they are reserved and freed.
 */
using System.Collections.Generic;
using ConfigToolViewModel.Model;
using ConfigToolViewModel.Services;
using Xunit;

namespace ConfigToolViewModel.Tests
{
    public class AddressResolverTests
    {
        [Fact]
        public void AddressesInTheSubnetOfAnAdapterAreUsedAndTheOthersHandedOutInTurn()
        {
            // 127.5.0.1 lies in the loopback's 127.0.0.0/8; the two others are documentation
            // addresses that no adapter here holds.
            var resolver = new AddressResolver(new List<string> { "127.5.0.1", "198.51.100.1", "203.0.113.1" });

            Assert.True(resolver.IsUsed("127.5.0.1"));
            // Each reserved address drops out and the next spare in list order comes up. An empty
            // string means none is left, and Free puts an address back.
            Assert.Equal("198.51.100.1", resolver.GetNextAvailable());
            resolver.Reserve("198.51.100.1");
            Assert.Equal("203.0.113.1", resolver.GetNextAvailable());
            resolver.Reserve("203.0.113.1");
            Assert.Equal("", resolver.GetNextAvailable());
            resolver.Free("198.51.100.1");
            Assert.Equal("198.51.100.1", resolver.GetNextAvailable());
        }

        [Fact]
        public void AnAdapterKeepsItsOwnAddressOrTakesOneThatNoOtherAdapterHas()
        {
            // Needs at least one adapter that is up; both halves of the test reuse the first one.
            var adapter = NetworkServices.GetAllUpNetworkAdapters()[0];
            var logger = new LoggerViewModel();

            var own = new NetworkAdapterModel(adapter, new AddressResolver(new List<string>()), logger);
            // own, built with no candidates, yields the adapter's current Ip; with that Ip among
            // the candidates the adapter keeps it and reports no change.
            var keeps = new NetworkAdapterModel(adapter, new AddressResolver(new List<string> { "198.51.100.1", own.Ip }), logger);
            Assert.True(keeps.HasValidIpParameters);
            Assert.Equal(own.Ip, keeps.AddressToUse);
            Assert.False(keeps.AddressToUseHasChanged);

            var resolver = new AddressResolver(new List<string> { "198.51.100.1" });
            // first and second share one resolver holding a single spare address, so first takes
            // it and second is left without a valid one.
            var first = new NetworkAdapterModel(adapter, resolver, logger);
            var second = new NetworkAdapterModel(adapter, resolver, logger);
            Assert.Equal("198.51.100.1", first.AddressToUse);
            Assert.True(first.AddressToUseHasChanged);
            Assert.False(second.AddressToUseIsValid);
        }
    }
}
