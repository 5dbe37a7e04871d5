/*
 * Drives DeviceNetworkViewModel against simulated devices. Each test writes a device file with
 * Use, runs discovery through Discover, and checks the listed devices, their roles, the log and
 * the package update pass.
 */
using System.Linq;
using ConfigToolViewModel.Model;
using ConfigToolViewModel.Services;
using PritaTor.Instrumentation.NET;
using Xunit;
using static ConfigToolViewModel.Tests.SimulatedDevices;

namespace ConfigToolViewModel.Tests
{
    public class DeviceNetworkViewModelTests
    {
        private static bool Logged(LoggerViewModel logger, string text, LogEntryModel.LogSeverity severity)
        {
            // Text is matched with Contains, so a fragment of a longer message is enough, while
            // the severity must be equal.
            return logger.Logs.Any(x => x.Text.Contains(text) && x.Severity == severity);
        }

        [Fact]
        public void DiscoveryListsTheDevicesOfTheAdapterAndPingsThem()
        {
            Use(new[] { "2.0" }, Device("SN-A", "127.0.0.31"), Device("SN-B", "127.0.0.32"));
            var logger = new LoggerViewModel();

            var viewModel = Discover(logger);

            Assert.NotNull(viewModel.ActiveAdapter);
            Assert.Equal(new[] { "SN-A", "SN-B" }, viewModel.ActiveDevices.Select(x => x.SerialNumber));
            // Names are assigned in discovery order as device1, device2 rather than taken from the
            // serial numbers.
            Assert.Equal(new[] { "device1", "device2" }, viewModel.ActiveDevices.Select(x => x.Name));
            // With two devices none is given a master role, so IsMaster stays null; the lone
            // device in a later test is made master instead.
            Assert.All(viewModel.ActiveDevices, x => Assert.True(x.IsPingable && x.IsPingableJumboFrame && x.IsMaster == null));
            Assert.True(Logged(logger, "Found 2 device(s) connected on adapter \"" + viewModel.ActiveAdapter.Name + "\".", LogEntryModel.LogSeverity.INFO));
            Assert.True(Logged(logger, "Ping SN-B with Jumbo Frame successfully", LogEntryModel.LogSeverity.GOOD));
            // The expected severity follows the adapter: WARN if it moved to another address, GOOD
            // if it kept its own.
            Assert.True(Logged(logger, "Network adapter \"" + viewModel.ActiveAdapter.Name + "\"", viewModel.ActiveAdapter.AddressToUseHasChanged ? LogEntryModel.LogSeverity.WARN : LogEntryModel.LogSeverity.GOOD));
        }

        [Fact]
        public void EachDeviceThatLacksTheNewestPackageIsUpdated()
        {
            // SN-A already has 2.1 and SN-B has 2.0. Since only SN-B is updated below, the package
            // found must be the 2.1 one SN-A holds.
            Use(new[] { "2.1", "2.0" }, Device("SN-A", "127.0.0.31", "2.1"), Device("SN-B", "127.0.0.32", "2.0"));
            var logger = new LoggerViewModel();
            var viewModel = Discover(logger);

            // As MainViewModel.Init does after discovery.
            IFirmwarePackage localPackage = InstrumentationServices.FindLastFirmwarePackage();
            // Every device that lacks the package, under every entry of ConnectedDevices, is
            // passed to UpdatePackage.
            foreach (var devices in viewModel.ConnectedDevices.Values)
            {
                foreach (DeviceModel dev in devices.Where(x => !x.Device.HasPackage(localPackage)))
                {
                    viewModel.UpdatePackage(dev, localPackage);
                }
            }

            Assert.All(viewModel.ActiveDevices, x => Assert.True(x.Device.HasPackage(localPackage)));
            Assert.True(Logged(logger, "Updated package for device \"SN-B\".", LogEntryModel.LogSeverity.INFO));
            Assert.False(Logged(logger, "Updated package for device \"SN-A\".", LogEntryModel.LogSeverity.INFO));
        }

        [Fact]
        public void ANewDiscoveryKeepsTheNamesAndRolesOfTheDevicesItFindsAgain()
        {
            Use(new[] { "2.0" }, Device("SN-A", "127.0.0.31"), Device("SN-B", "127.0.0.32"));
            var viewModel = Discover(new LoggerViewModel());
            DeviceModel first = viewModel.ActiveDevices[0];
            first.Name = "Master unit";
            first.IsMaster = true;
            string addressToUse = viewModel.ActiveAdapter.AddressToUse;

            viewModel.DiscoverAllDevices();

            // Rediscovery builds new DeviceModel objects, yet the name and master role set on the
            // first device carry over. The second keeps its null role, and the adapter holds on to
            // the address it had.
            Assert.NotSame(first, viewModel.ActiveDevices[0]);
            Assert.Equal("Master unit", viewModel.ActiveDevices[0].Name);
            Assert.True(viewModel.ActiveDevices[0].IsMaster);
            Assert.Null(viewModel.ActiveDevices[1].IsMaster);
            Assert.Equal(addressToUse, viewModel.ActiveAdapter.AddressToUse);
        }

        [Fact]
        public void ALoneDeviceIsMasterAndAnInvalidDeviceAddressIsReported()
        {
            Use(new[] { "2.0" }, Device("SN-A", "127.1.0.0"));
            var logger = new LoggerViewModel();

            var viewModel = Discover(logger);

            Assert.True(viewModel.ActiveDevices.Single().IsMaster);
            Assert.False(viewModel.ActiveDevices.Single().HasValidIp);
            Assert.True(Logged(logger, "A device was found with an invalid Ip address.", LogEntryModel.LogSeverity.ERROR));
        }

        [Fact]
        public void WithoutDevicesTheFirstAdapterIsSelectedAndNoneIsConnected()
        {
            // With no devices nothing is connected, and the view model falls back to the first
            // entry of Adapters as the active adapter.
            Use(new[] { "2.0" });

            var viewModel = Discover(new LoggerViewModel());

            Assert.Empty(viewModel.ConnectedDevices);
            Assert.Same(viewModel.Adapters[0], viewModel.ActiveAdapter);
            Assert.Empty(viewModel.ActiveDevices);
        }
    }
}
