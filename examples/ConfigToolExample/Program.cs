/*
 * Runs the device workflow step by step on one thread and prints the results. The same logger is
 * handed to the view model, so the entries it appends during discovery and updates are in the list
 * printed afterwards.
 */
using System;
using System.Linq;
using ConfigToolViewModel;
using ConfigToolViewModel.Model;
using ConfigToolViewModel.Services;
using PritaTor.Instrumentation.NET;

namespace ConfigToolExample
{
    /// <summary>
    /// Does for the devices what MainViewModel and its Init do: discovery, then the firmware update
    /// of each device that lacks the newest package; then works out the sync chains of the active
    /// devices as the test command does.
    /// </summary>
    internal static class Program
    {
        private static void Main()
        {
            var logger = new LoggerViewModel();
            var viewModel = new DeviceNetworkViewModel();
            viewModel.Init(null, null, null, null, null, logger);

            // Called directly, not on a BackgroundWorker as DetectCommand does, so the steps below
            // start only after discovery has returned.
            viewModel.DiscoverAllDevices();
            IFirmwarePackage localPackage = InstrumentationServices.FindLastFirmwarePackage();
            foreach (NetworkAdapterModel nam in viewModel.ConnectedDevices.Keys)
            {
                foreach (DeviceModel dev in viewModel.ConnectedDevices[nam])
                {
                    // Only devices without the package found above are updated; the others are
                    // left as they are.
                    if (!dev.Device.HasPackage(localPackage))
                    {
                        viewModel.UpdatePackage(dev, localPackage);
                    }
                }
            }
            var chains = InstrumentationServices.FindParentDevices(viewModel.GetActiveDevices());

            Console.WriteLine("Log:");
            foreach (LogEntryModel entry in logger.Logs)
            {
                Console.WriteLine("  " + entry.Text);
            }
            // With no active adapter, the ?. yields null and the quotes print empty.
            Console.WriteLine("Active devices on \"" + viewModel.ActiveAdapter?.Name + "\":");
            foreach (DeviceModel dev in viewModel.ActiveDevices)
            {
                // IsMaster is nullable, and null prints as undecided.
                Console.WriteLine("  {0}  serial {1}  IP {2}  model {3}  master {4}", dev.Name, dev.SerialNumber, dev.Ip, dev.Model, dev.IsMaster?.ToString() ?? "undecided");
            }
            Console.WriteLine("Sync chains (device > the device whose sync out drives it):");
            foreach (var chain in chains)
            {
                // An empty value marks a device that no other device drives, so the pair B and ""
                // prints as B > none.
                Console.WriteLine("  " + string.Join(", ", chain.Select(x => x.Key + " > " + (x.Value == "" ? "none" : x.Value))));
            }
            viewModel.Dispose();
        }
    }
}
