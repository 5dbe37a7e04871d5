/*
 * Applies the active adapter's address settings and saves the network configuration to an XML
 * file, off the UI thread. Execute marks the view model busy and starts a BackgroundWorker.
 * Worker_DoWork reassigns the adapter address when needed, waits for it to answer a ping,
 * rediscovers devices and writes the file, reporting progress that Worker_ProgressChanged copies
 * to the view model. Both success and a caught failure end by clearing IsActionInProgress through
 * UIDispatcher and asking WPF to re-query CanExecute.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Input;
using ConfigToolViewModel.Model;
using ConfigToolViewModel.Services;
using System.Linq;

namespace ConfigToolViewModel.Command
{
    public class ApplyCommand : ICommand
    {

        /// <summary>
        /// Forwards subscriptions to CommandManager.RequerySuggested, so WPF re-reads CanExecute
        /// whenever it re-queries commands rather than on an event raised by this class.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public DeviceNetworkViewModel DeviceNetworkViewModel { get; set; }

        private readonly string outputConfigFilename = "DeviceNetworkInformation.xml";
        public void Execute(object parameter)
        {
            // Set before the worker starts so CanExecute returns false and a second apply cannot
            // begin while this one runs.
            DeviceNetworkViewModel.IsActionInProgress = true;

            var worker = new BackgroundWorker()
            {
                WorkerReportsProgress = true
            };

            worker.DoWork += Worker_DoWork;
            worker.ProgressChanged += Worker_ProgressChanged;
            worker.RunWorkerAsync();
        }

        void Worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            DeviceNetworkViewModel.ProgressBarPercentage = e.ProgressPercentage;
        }

        public void Worker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                DeviceNetworkViewModel.Logger.AppendEntry("Applying changes...", LogEntryModel.LogSeverity.INFO);
                DeviceNetworkViewModel.ActionNameInProgress = "Applying changes...";

                var worker = sender as BackgroundWorker;
                worker.ReportProgress(10);

                // The address is rewritten only when the user changed it or the adapter's current
                // IP parameters are not valid; otherwise progress jumps from 10 to 50 and only the
                // file is written.
                if (DeviceNetworkViewModel.ActiveAdapter.AddressToUseHasChanged || !DeviceNetworkViewModel.ActiveAdapter.HasValidIpParameters)
                {
                    var addressToUse = DeviceNetworkViewModel.ActiveAdapter.AddressToUse;
                    worker.ReportProgress(20);

                    UpdateAdapterAddress(addressToUse);
                    worker.ReportProgress(30);

                    DeviceNetworkViewModel.DiscoverAllDevices(); 
                }
                worker.ReportProgress(50);

                WriteDeviceNetworkInformation();
                worker.ReportProgress(100);

                DeviceNetworkViewModel.Logger.AppendEntry("Changes applied successfully", LogEntryModel.LogSeverity.GOOD);
                DeviceNetworkViewModel.ActionNameInProgress = "Changes applied successfully";
            }
            catch (Exception exception)
            {
                DeviceNetworkViewModel.Logger.AppendEntry("Apply failed. \"" + exception.Message + "\"", LogEntryModel.LogSeverity.ERROR);
                DeviceNetworkViewModel.ActionNameInProgress = "Apply failed";
            }

            // Runs after both the success path and the catch path, so a failed apply never leaves
            // the command disabled.
            UIDispatcher.Dispatch(() =>
                {
                    DeviceNetworkViewModel.IsActionInProgress = false;
                    CommandManager.InvalidateRequerySuggested();
                }
            );
        }

        /// <summary>
        /// Assigns the address statically, then pings it repeatedly for up to 2500 ms; SpinUntil
        /// returns false on timeout, and the exception that follows is logged by Worker_DoWork as a
        /// failed apply.
        /// </summary>
        void UpdateAdapterAddress(string address)
        {
            DeviceNetworkViewModel.ActiveAdapter.SetStatic(address, "0.0.0.0", "255.255.0.0");
            if (!SpinWait.SpinUntil(() => NetworkServices.PingAddress(address), 2500))
            {
                throw new Exception("Address requested is not reachable.");
            }
        }

        void WriteDeviceNetworkInformation()
        {
            DeviceNetworkViewModel.ActionNameInProgress = "Saving configuration...";
            // ToList passes the writer a snapshot list of the active devices taken at this moment.
            var deviceNetworkWriter = new DeviceNetworkWriter(DeviceNetworkViewModel.ActiveAdapter, DeviceNetworkViewModel.ActiveDevices.ToList());
            
            deviceNetworkWriter.Write(outputConfigFilename);
            DeviceNetworkViewModel.Logger.AppendEntry("Configuration saved.", LogEntryModel.LogSeverity.INFO);
        }

        /// <summary>
        /// Logs the adapter IP, then sets that adapter's packet size to the Jumbo9k value defined
        /// by NetworkServices.
        /// </summary>
        void SetJumboPacketSize(NetworkAdapterModel adapter)
        {

            DeviceNetworkViewModel.Logger.AppendEntry("Setting jumbo packet for network adapter \"" + adapter.Ip + "\".", LogEntryModel.LogSeverity.INFO);

            NetworkServices.SetPacketSize(adapter.NetworkAdapter, NetworkServices.PacketSize.Jumbo9k);
        }

        bool ICommand.CanExecute(object parameter)
        {
            // The && chain short-circuits left to right, so the ActiveAdapter null check guards
            // the AddressToUseIsValid read, and nothing after the first test runs while an action
            // is in progress.
            return !DeviceNetworkViewModel.IsActionInProgress && AdminUtilities.HasAdminRights()
                && DeviceNetworkViewModel.ActiveAdapter != null && DeviceNetworkViewModel.ActiveAdapter.AddressToUseIsValid;
        }
    }
}
