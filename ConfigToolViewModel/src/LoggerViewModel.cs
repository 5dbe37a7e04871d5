/*
 * Keeps a time-stamped list of log lines for display. AppendEntry formats each line and posts the
 * add through UIDispatcher, raising a change for Logs after each add.
 */
using ConfigToolViewModel.Interfaces;
using ConfigToolViewModel.Model;
using ConfigToolViewModel.Services;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace ConfigToolViewModel
{
    public class LoggerViewModel : INotifyPropertyChanged, ILoggerViewModel
    {
        private ObservableCollection<LogEntryModel> logs;

        public LoggerViewModel()
        {
            logs = new ObservableCollection<LogEntryModel>();
        }

        public void AppendEntry(string entry,
                                LogEntryModel.LogSeverity severity = LogEntryModel.LogSeverity.INFO)
        {
            // The time is taken on the caller's thread before dispatch, so it reflects when the
            // entry was logged. A line reads, for example, 3:07:09 PM, a tab, INFO, a tab, then
            // the text.
            string hour = DateTime.Now.ToString("h:mm:ss tt");
            string str = hour + "\t" + severity.ToString() + "\t" + entry;
            UIDispatcher.Dispatch(() =>
            {
                logs.Add(new LogEntryModel(str, severity));
                RaisePropertyChanged("Logs");
            });
        }

        public ObservableCollection<LogEntryModel> Logs
        {
            get
            {
                return logs;
            }
            set
            {
                if (logs != value)
                {
                    logs = value;
                    RaisePropertyChanged("Logs");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised directly on the calling thread, unlike the dispatched add in AppendEntry, so the
        /// Logs setter notifies from whichever thread assigns it.
        /// </summary>
        protected virtual void RaisePropertyChanged(String propertyName)
        {
            // take a copy to prevent thread issues..
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
