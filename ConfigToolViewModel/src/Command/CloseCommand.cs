/*
 * A WPF command that shuts down the running application. It can always run, and its
 * CanExecuteChanged handlers are passed on to CommandManager.RequerySuggested.
 */
using System;
using System.Windows;
using System.Windows.Input;

namespace ConfigToolViewModel.Command
{
    /// <summary>
    /// Closes the tool.
    /// </summary>
    public class CloseCommand : ICommand
    {
        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public DeviceNetworkViewModel DeviceNetworkViewModel { get; set; }

        public void Execute(object parameter)
        {
            // Ends the whole WPF application and closes every window, not only the one that issued
            // the command.
            Application.Current.Shutdown();
        }

        bool ICommand.CanExecute(object parameter)
        {
            return true;
        }
    }
}
