using System.ComponentModel;

namespace ConfigToolViewModel.Model
{
    /// <summary>
    /// Object composing a log entry
    /// </summary>
    public class LogEntryModel:INotifyPropertyChanged
    {
        /// <summary>
        /// Simple declaration of the different severity possible
        /// </summary>
        public enum LogSeverity { INFO, WARN, ERROR, GOOD };

        /// <summary>
        /// Null until the constructor assigns the message.
        /// </summary>
        string text = null;
        LogSeverity severity;

        /// <summary>
        /// Attributes necessary to create a log entry
        /// </summary>
        /// <param name="_text">Message to log</param>
        /// <param name="_severity">Message severity</param>
        public LogEntryModel(string _text,LogSeverity _severity)
        {
            // No handler can be attached yet, so these assignments raise nothing that anyone
            // receives.
            Text = _text;
            Severity = _severity;
        }
        /// <summary>
        /// Contain the message to be displayed in the log window
        /// </summary>
        public string Text{
            get
            {
                return text;
            }
            set
            { 
                // Only a real change raises the event. Assigning the same text is silent.
                if (text != value)
                {
                    text = value;
                    RaisePropertyChanged("Text");
                }
            }
        }
        /// <summary>
        /// Specify the severity of the display that will eventually lead to a color change in the log window
        /// </summary>
        public LogSeverity Severity
        {
            get
            {
                return severity;
            }
            set
            { 
                if (severity != value)
                {
                    severity = value;
                    RaisePropertyChanged("Severity");
                }
            }
        }

        #region Raise Property change
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Unlike DeviceModel, this raises the event synchronously on whatever thread sets the
        /// property, with no dispatcher.
        /// </summary>
        void RaisePropertyChanged(string property)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }
        #endregion
    }
}
