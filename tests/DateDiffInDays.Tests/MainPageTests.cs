using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using Xunit;

// Logger, Application.Current and the dispatcher are shared statics
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DateDiffInDays.Tests
{
    /// <summary>
    /// Uses the page as the plug-in hands it a user's picks and clicks
    /// </summary>
    public class MainPageTests
    {
        private readonly MainPage page;

        /// <summary>
        /// A new App becomes Application.Current, so every test starts from a fresh page with no
        /// radio button checked.
        /// </summary>
        public MainPageTests()
        {
            App app = new App();
            Plugin.Start(app);
            page = (MainPage)app.RootVisual;
        }

        // Sets both pickers, clicks the algorithm's radio button (none when null), then Calculate
        private void Calculate(DateTime? first, DateTime? second, RadioButton algorithm)
        {
            page.datePicker1.SelectedDate = first;
            page.datePicker2.SelectedDate = second;
            // Plugin.Click runs RadioButton.OnClick, which checks this button and unchecks the
            // others in its panel. When no button is passed, the earlier check stays.
            if (algorithm != null)
                Plugin.Click(algorithm);
            Plugin.Click(page.button1);
        }

        // Calculates with the later date first, then with the earlier date first: the result is signed
        private void CalculateBothOrders(DateTime earlier, DateTime later, RadioButton algorithm, int days)
        {
            // The later date goes in the first picker, so the expected result is negative: 369
            // days apart gives "-369".
            Calculate(later, earlier, algorithm);
            Assert.Equal((-days).ToString(), page.resultTextBox.Text);
            Calculate(earlier, later, algorithm);
            Assert.Equal(days.ToString(), page.resultTextBox.Text);
        }

        [Fact]
        public void IncrementCountsDayByDay()
        {
            // From 2023-12-30, two days reach 2024 and 366 more reach 2025, making 368; one more
            // day reaches January 2, making 369. The log holds only the last calculation's lines.
            CalculateBothOrders(new DateTime(2023, 12, 30), new DateTime(2025, 1, 2), page.algoIncrementRadioButton, 369);
            Assert.Equal(new[] { "Selected algorithm: Increment Algorithm", "Reached year: 2024 - Days: 2", "Reached year: 2025 - Days: 368" }, page.logBox.Items);
        }

        [Fact]
        public void ThreeStepsAddsTheYearsBetween()
        {
            CalculateBothOrders(new DateTime(2023, 12, 30), new DateTime(2025, 1, 2), page.algoThreeStepsRadioButton, 369);
            Assert.Contains("Step 1 : resultDays = 1", page.logBox.Items);
            Assert.Contains("2024 < 2025 - add 366 years", page.logBox.Items);
            Assert.Contains("Step 3 : resultDays = 369", page.logBox.Items);
        }

        [Fact]
        public void OriginBasedSubtractsTheOffsets()
        {
            // The two logged offsets differ by 730177 - 693654 = 36523, which is the expected
            // result.
            CalculateBothOrders(new DateTime(1900, 3, 1), new DateTime(2000, 2, 28), page.algoOriginBasedRadioButton, 36523);
            Assert.Equal("Selected algorithm: Origin-based Algorithm", page.logBox.Items[0]);
            Assert.Contains("daysOffset = 693654", page.logBox.Items);
            Assert.Contains("daysOffset2 = 730177", page.logBox.Items);
        }

        [Fact]
        public void DotnetDateClassSubtractsDates()
        {
            CalculateBothOrders(new DateTime(2024, 2, 28), new DateTime(2024, 3, 1), page.algoDotnetRadioButton, 2);
            Assert.Equal(new[] { "Selected algorithm: .NET Date class Algorithm" }, page.logBox.Items);
        }

        [Fact]
        public void EmptyPickerKeepsThePreviousResultAndLog()
        {
            Calculate(new DateTime(2024, 2, 28), new DateTime(2024, 3, 1), page.algoDotnetRadioButton);
            // An empty first picker leaves both the result and the log from the earlier run, even
            // though a new algorithm was clicked.
            Calculate(null, new DateTime(2024, 3, 1), page.algoOriginBasedRadioButton);
            Assert.Equal("2", page.resultTextBox.Text);
            Assert.Equal(new[] { "Selected algorithm: .NET Date class Algorithm" }, page.logBox.Items);
        }

        [Fact]
        public void NoAlgorithmIsReportedToTheBrowser()
        {
            // HtmlWindow.Eval writes its script to standard error, so capturing Console.Error
            // captures what the browser would run. The finally block restores it for the other
            // tests.
            StringWriter browser = new StringWriter();
            TextWriter standardError = Console.Error;
            Console.SetError(browser);
            try
            {
                // No radio button is checked on the fresh page. The click must not throw, because
                // HandleInput rethrows only when no UnhandledException handler sets Handled.
                Calculate(new DateTime(2024, 1, 1), new DateTime(2024, 3, 1), null);
            }
            finally
            {
                Console.SetError(standardError);
            }
            // Eval uses WriteLine, so the trailing newline is trimmed before the checks.
            string report = browser.ToString().TrimEnd('\n');
            Assert.StartsWith("throw new Error(\"Unhandled Error in Silverlight Application No algorithm selected   at ", report);
            // The stack trace's line breaks must appear escaped as \n, so the script stays a
            // single line.
            Assert.Contains("\\n   at ", report);
            Assert.DoesNotContain("\n", report);
            Assert.EndsWith("\");", report);
        }
    }
}
