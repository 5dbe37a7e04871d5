/*
 * Reruns device discovery off the UI thread. Execute raises the view model's IsActionInProgress
 * flag, which CanExecute reads to disable the command, and then starts a BackgroundWorker. The
 * worker logs any discovery exception, then clears the flag on the UI thread and makes WPF query
 * CanExecute again.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using ConfigToolViewModel.Model;
using ConfigToolViewModel.Services;

namespace ConfigToolViewModel.Command
{
    /// <summary>
    /// Discovers the devices again on a BackgroundWorker, so the UI stays responsive.
    /// </summary>
    public class DetectCommand : ICommand
    {
        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public DeviceNetworkViewModel DeviceNetworkViewModel { get; set; }

        public void Execute(object parameter)
        {
            // The flag is raised before the worker starts, so CanExecute already gives false the
            // next time WPF asks.
            DeviceNetworkViewModel.IsActionInProgress = true;

            var worker = new BackgroundWorker();
            worker.DoWork += Worker_DoWork;
            worker.RunWorkerAsync();
        }

        void Worker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                DeviceNetworkViewModel.DiscoverAllDevices();
            }
            catch (Exception exception)
            {
                DeviceNetworkViewModel.Logger.AppendEntry("Detection failed. \"" + exception.Message + "\"", LogEntryModel.LogSeverity.ERROR);
            }

            // DiscoverAllDevices leaves the flag set when it throws.
            UIDispatcher.Dispatch(() =>
                {
                    DeviceNetworkViewModel.IsActionInProgress = false;
                    // Without this, bound controls could stay disabled until some input makes WPF
                    // query CanExecute again on its own.
                    CommandManager.InvalidateRequerySuggested();
                }
            );
        }

        bool ICommand.CanExecute(object parameter)
        {
            return !DeviceNetworkViewModel.IsActionInProgress;
        }
    }
}
