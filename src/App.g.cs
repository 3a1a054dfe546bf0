// Stands in for what Silverlight's XAML compiler generates from App.xaml.
using System;
using System.Windows;

namespace DateDiffInDays
{
    public partial class App : Application
    {
        /// <summary>
        /// Loads App.xaml into this application
        /// </summary>
        public void InitializeComponent()
        {
            Application.LoadComponent(this, new Uri("/DateDiffInDays;component/App.xaml", UriKind.Relative));
        }
    }
}
