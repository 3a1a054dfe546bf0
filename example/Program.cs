// Stands in for the Silverlight plug-in: it starts the application and uses its page as a user would.
using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace DateDiffInDays.Example
{
    /// <summary>
    /// Uses the page once for each line of standard input: FIRST,SECOND,ALGORITHM
    /// </summary>
    static class Program
    {
        static void Main()
        {
            App app = new App();
            Plugin.Start(app);
            MainPage page = (MainPage)app.RootVisual;

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string[] fields = line.Split(',');
                ((DatePicker)page.FindName("datePicker1")).SelectedDate = ReadDate(fields[0]);
                ((DatePicker)page.FindName("datePicker2")).SelectedDate = ReadDate(fields[1]);
                // The algorithm is picked by the label of its radio button, or none when empty
                if (fields[2] != "")
                    Plugin.Click(((Grid)page.FindName("LayoutRoot")).Children.OfType<RadioButton>().First(button => (string)button.Content == fields[2]));
                Plugin.Click((Button)page.FindName("button1"));

                Console.WriteLine(((TextBlock)page.FindName("textBlock5")).Text);
                foreach (object item in ((ListBox)page.FindName("logBox")).Items)
                    Console.WriteLine(item);
                Console.WriteLine(((TextBlock)page.FindName("textBlock4")).Text + " " + ((TextBox)page.FindName("resultTextBox")).Text);
            }
            Plugin.Exit(app);
        }

        // A date the picker can't read leaves it without a date
        private static DateTime? ReadDate(string text)
        {
            DateTime date;
            if (DateTime.TryParseExact(text, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                return date;
            return null;
        }
    }
}
