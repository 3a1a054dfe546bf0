/*
 * Sets MainPage as the root visual at startup and, when no debugger is attached, marks unhandled
 * exceptions as handled and reports them to the host page by evaluating a JavaScript throw that
 * carries the message and stack trace.
 */
using System;
using System.Windows;
using System.Windows.Browser;

namespace DateDiffInDays
{
    public partial class App : Application
    {
        public App()
        {
            this.Startup += this.Application_Startup;
            this.Exit += this.Application_Exit;
            this.UnhandledException += this.Application_UnhandledException;

            this.InitializeComponent();
        }
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            this.RootVisual = new MainPage();
        }

        private void Application_Exit(object sender, EventArgs e)
        {

        }
        private void Application_UnhandledException(object sender, ApplicationUnhandledExceptionEventArgs e)
        {
            if (!System.Diagnostics.Debugger.IsAttached)
            {
                e.Handled = true;
                // The report is queued on the dispatcher rather than made inside the exception
                // handler itself.
                Deployment.Current.Dispatcher.BeginInvoke
                    (delegate
                    {
                        ReportErrorToDOM(e);
                    });
            }
        }
        private void ReportErrorToDOM(ApplicationUnhandledExceptionEventArgs e)
        {
            try
            {
                String errorMsg = e.ExceptionObject.Message + e.ExceptionObject.StackTrace;
                // Backslashes are doubled first so the later \n escapes are not doubled too, and
                // double quotes become single quotes so the message cannot close the JavaScript
                // string literal.
                errorMsg = errorMsg.Replace("\\", "\\\\").Replace('"', '\'').Replace("\r\n", "\\n").Replace("\r", "\\n").Replace("\n", "\\n");

                HtmlPage.Window.Eval("throw new Error(\"Unhandled Error in Silverlight Application " + errorMsg + "\");");
            }
            catch (Exception)
            {
            }
        }
    }
}
