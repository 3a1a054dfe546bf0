// Stands in for the Silverlight browser plug-in: what it does for the application on a user's behalf.
using System.Windows.Controls;

namespace System.Windows
{
    /// <summary>
    /// Starts and ends the application and hands it a user's clicks, as the plug-in does
    /// </summary>
    public static class Plugin
    {
        public static void Start(Application application) { HandleInput(application.RaiseStartup); }

        public static void Click(ButtonBase button) { HandleInput(button.OnClick); }

        public static void Exit(Application application) { HandleInput(application.RaiseExit); }

        // An exception that escapes the input's handlers is raised as UnhandledException, and
        // thrown on unless a handler marks it Handled. Then the dispatcher's queue runs.
        private static void HandleInput(Action input)
        {
            try
            {
                input();
            }
            catch (Exception exception)
            {
                ApplicationUnhandledExceptionEventArgs e = new ApplicationUnhandledExceptionEventArgs(exception);
                Application.Current.RaiseUnhandledException(e);
                if (!e.Handled)
                    throw;
            }
            Deployment.Current.Dispatcher.RunQueue();
        }
    }
}
