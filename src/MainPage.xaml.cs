using System;
using System.Windows;
using System.Windows.Controls;
using DateDiffInDays.DateDiff;

namespace DateDiffInDays
{
    public partial class MainPage : UserControl
    {
        // Strings cache
        private static readonly string STR_SEL_ALGO = "Selected algorithm: ";

        public MainPage()
        {
            InitializeComponent();
            Logger.GetLogger().SetLogBox(logBox);
        }

        /// <summary>
        /// Keeps track on the selected algorithm,
        /// Checks that both dates are valid
        /// Calculates the difference between dates and update the results text box
        /// </summary>
        private void calcButton_Click(object sender, RoutedEventArgs e)
        {
            // With either date unset the click does nothing, and the previous result and log stay
            // on screen.
            if (datePicker1.SelectedDate == null || datePicker2.SelectedDate == null)
                return;

            // Clear the log box whenever new calculation needs to be done
            // Doing it here in order to keep the logs of previous calculation displayed
            logBox.Items.Clear();

            DateTime dt1 = datePicker1.SelectedDate.Value;
            DateTime dt2 = datePicker2.SelectedDate.Value;
            // An invalid date or no checked radio button throws from here. The exception reaches
            // App's unhandled-exception handler instead of being shown in the page.
            IDateDiff dateDiff = getSelectedAlgo(dt1, dt2);
            // The result is signed: positive when the first picker holds the earlier date,
            // negative when it holds the later one, and zero for equal dates.
            resultTextBox.Text = dateDiff.GetDifference().ToString();
        }

        // Gets the algorithm according to the selected radio button
        private IDateDiff getSelectedAlgo(DateTime dt1, DateTime dt2)
        {
            // IsChecked is a nullable bool, so the cast throws if a button is ever left in the
            // indeterminate state. The buttons are tested in order, and the first one checked
            // wins.
            if ((bool)algoIncrementRadioButton.IsChecked)
            {
                Logger.GetLogger().Log(STR_SEL_ALGO + "Increment Algorithm");
                return new DateDiffByIncrement(dt1.Year, dt1.Month, dt1.Day, dt2.Year, dt2.Month, dt2.Day);
            }

            if ((bool)algoThreeStepsRadioButton.IsChecked)
            {
                Logger.GetLogger().Log(STR_SEL_ALGO + "Three steps Algorithm");
                return new DateDiffDirectThreeSteps(dt1.Year, dt1.Month, dt1.Day, dt2.Year, dt2.Month, dt2.Day);
            }

            if ((bool) algoOriginBasedRadioButton.IsChecked)
            {
                // Order matters here: the log is written while the algorithm is being picked, so
                // the log box has to be cleared before getSelectedAlgo is called.
                Logger.GetLogger().Log(STR_SEL_ALGO + "Origin-based Algorithm");
                return new DateDiffByDiffToOrigin(dt1.Year, dt1.Month, dt1.Day, dt2.Year, dt2.Month, dt2.Day);
            }

            if ((bool)algoDotnetRadioButton.IsChecked)
            {
                Logger.GetLogger().Log(STR_SEL_ALGO + ".NET Date class Algorithm");
                return new DateDiffDotnetLib(dt1.Year, dt1.Month, dt1.Day, dt2.Year, dt2.Month, dt2.Day);
            }

            // Until the user clicks a radio button none is checked, so this is reached on the
            // first Calculate.
            throw new InvalidOperationException("No algorithm selected");
        }
    }
}
