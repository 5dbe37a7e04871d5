using ConfigToolViewModel.Model;
using System.Collections.ObjectModel;

namespace ConfigToolViewModel.Interfaces
{
    /// <summary>
    /// The tool's log, which the view lists and SaveCommand writes out.
    /// </summary>
    public interface ILoggerViewModel
    {
        void AppendEntry(string entry, LogEntryModel.LogSeverity severity = LogEntryModel.LogSeverity.INFO);

        ObservableCollection<LogEntryModel> Logs { get; }
    }
}
