/*
 * Checks how InstrumentationServices works out sync chains, starts devices and acquires data,
 * using devices discovered from a simulated device file. Chains flattens each chain found into
 * text so a whole result is compared in one assertion. The tests cover chains with and without a
 * firmware package, a lone device, and an acquisition whose master is wrong.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ConfigToolViewModel.Services;
using PritaTor.Instrumentation.NET;
using Xunit;
using static ConfigToolViewModel.Tests.SimulatedDevices;

namespace ConfigToolViewModel.Tests
{
    public class InstrumentationServicesTests
    {
        private static IEnumerable<string> Chains(List<Dictionary<string, string>> chains)
        {
            // Each pair becomes key>value, joined by commas in enumeration order. In the first
            // test "SN-C>SN-B" reads as SN-C driven by SN-B, and the root ends as "SN-A>" with
            // nothing after the sign.
            return chains.Select(x => string.Join(",", x.Select(p => p.Key + ">" + p.Value)));
        }

        [Fact]
        public void FindParentDevicesWorksOutTheSyncChainsFromTheAcquisitions()
        {
            // SN-A drives SN-B, which drives SN-C; SN-D stands alone.
            Use(new[] { "2.0" },
                Device("SN-C", "127.0.0.33"),
                Device("SN-A", "127.0.0.31", syncOut: "SN-B"),
                Device("SN-B", "127.0.0.32", syncOut: "SN-C"),
                Device("SN-D", "127.0.0.34"));
            var viewModel = Discover(new LoggerViewModel());
            List<IDevice> devices = viewModel.GetActiveDevices();

            var chains = InstrumentationServices.FindParentDevices(devices);

            // The chain runs from the last driven device SN-C up to its root SN-A, even though
            // SN-C is listed first in the file. SN-D, which drives no device and is driven by
            // none, forms a chain of its own.
            Assert.Equal(new[] { "SN-C>SN-B,SN-B>SN-A,SN-A>", "SN-D>" }, Chains(chains));
            // Working out the chains leaves every device started.
            Assert.All(devices, x => Assert.Equal(IDevice.State.STARTED, x.GetState()));
        }

        [Fact]
        public void ALoneDeviceIsItsOwnChainWithoutBeingStarted()
        {
            Use(new string[0], Device("SN-A", "127.0.0.31"));
            var devices = Discover(new LoggerViewModel()).GetActiveDevices();

            // A single device forms its chain with no package at hand, and it stays stopped.
            Assert.Equal(new[] { "SN-A>" }, Chains(InstrumentationServices.FindParentDevices(devices)));
            Assert.Equal(IDevice.State.STOPPED, devices[0].GetState());
        }

        [Fact]
        public async Task AcquiringFromAPairWithTheWrongMasterEndsWithoutData()
        {
            Use(new[] { "2.0" }, Device("SN-A", "127.0.0.31"), Device("SN-B", "127.0.0.32", syncOut: "SN-A"));
            var devices = Discover(new LoggerViewModel()).GetActiveDevices();
            InstrumentationServices.StartDevices(devices, InstrumentationServices.FindLastFirmwarePackage());
            // SN-B drives SN-A, but the acquisition is created with SN-A as its first device,
            // which is the wrong master.
            var acquisition = InstrumentationServices.CreateAcquisition(devices[0], devices[1]);

            // GetData runs on a worker task so a hang shows up as the five-second delay winning
            // WhenAny instead of blocking the test. It must end with no data and leave the
            // acquisition not running.
            var acquiring = Task.Run(() => InstrumentationServices.GetData(acquisition, 10));

            Assert.Same(acquiring, await Task.WhenAny(acquiring, Task.Delay(TimeSpan.FromSeconds(5))));
            Assert.Empty(await acquiring);
            Assert.Equal(IAcquisition.StateEx.STATE_NOT_RUNNING, acquisition.GetStateEx());
        }

        [Fact]
        public void WithoutAnyFirmwarePackageNoChainIsProbed()
        {
            Use(new string[0], Device("SN-A", "127.0.0.31", syncOut: "SN-B"), Device("SN-B", "127.0.0.32"));
            var devices = Discover(new LoggerViewModel()).GetActiveDevices();

            // With two devices and no package, FindParentDevices throws a plain Exception with
            // this message, and no device is started.
            var exception = Assert.Throws<Exception>(() => InstrumentationServices.FindParentDevices(devices));
            Assert.Equal("Could not find any package.", exception.Message);
            Assert.All(devices, x => Assert.Equal(IDevice.State.STOPPED, x.GetState()));
        }
    }
}
