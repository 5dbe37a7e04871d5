using System;
using System.Linq;
using System.Windows.Input;
using ConfigToolViewModel.Services;

namespace ConfigToolViewModel.Command
{
    /// <summary>
    /// Saves the log's text, one entry a line, to a file the user picks.
    /// </summary>
    public class SaveCommand : ICommand
    {
        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public DeviceNetworkViewModel DeviceNetworkViewModel { get; set; }

        public void Execute(object parameter)
        {
            IOService.Save(string.Join(Environment.NewLine, DeviceNetworkViewModel.Logger.Logs.Select(x => x.Text)));
        }

        bool ICommand.CanExecute(object parameter)
        {
            return true;
        }
    }
}
