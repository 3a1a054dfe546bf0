using System.Windows.Controls;

namespace DateDiffInDays.DateDiff
{
    /// <summary>
    /// Logger for tracking log messages and recording them into a ListBox
    /// </summary>
    public class Logger
    {
        /// <summary>
        /// The instance is created eagerly and the ListBox field is static, so every caller shares
        /// one log target.
        /// </summary>
        private static Logger instance = new Logger();  // Singleton
        private static ListBox logBox;                  // ListBox for listing the log messages
        
        private Logger() { }

        /// <summary>
        /// Retrieves the singleton instance of the Logger
        /// </summary>
        public static Logger GetLogger()
        {
            return instance;
        }

        /// <summary>
        /// Sets a ListBox for the logger in order to list the messages
        /// </summary>
        public void SetLogBox(ListBox logListBox)
        {
            logBox = logListBox;
        }

        /// <summary>
        /// Logs a message
        /// </summary>
        public void Log(string s)
        {
            // SetLogBox must have been called before the first Log. It runs on the UI thread,
            // because it touches the ListBox directly.
            logBox.Items.Add(s);
        }
    }
}
