using System;
using System.IO;
using System.Linq;
using ConfigToolViewModel;
using Xunit;

// The instruments' stand-in reads its devices from the file an environment variable names, which
// the whole process shares.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ConfigToolViewModel.Tests
{
    /// <summary>
    /// Writes a settings file of simulated devices, points the instruments' stand-in at it, and
    /// discovers the devices as MainViewModel does.
    /// </summary>
    internal static class SimulatedDevices
    {
        public static string Device(string serialNumber, string ip, string package = "2.0", string syncOut = null)
        {
            string sync = syncOut == null ? "" : " SyncOut=\"" + syncOut + "\"";
            return "<Device SerialNumber=\"" + serialNumber + "\" Model=\"PA-32\" Platform=\"Rack\" Version=\"1.0\" Ip=\"" + ip + "\" Package=\"" + package + "\"" + sync + " />";
        }

        public static void Use(string[] packages, params string[] devices)
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "<Instruments>" + string.Concat(packages.Select(x => "<FirmwarePackage Name=\"" + x + "\" />")) + string.Concat(devices) + "</Instruments>");
            Environment.SetEnvironmentVariable("PRITATOR_INSTRUMENTS_FILE", path);
        }

        public static DeviceNetworkViewModel Discover(LoggerViewModel logger)
        {
            var viewModel = new DeviceNetworkViewModel();
            viewModel.Init(null, null, null, null, null, logger);
            viewModel.DiscoverAllDevices();
            return viewModel;
        }
    }
}
