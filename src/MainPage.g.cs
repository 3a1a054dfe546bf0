// Stands in for what Silverlight's XAML compiler generates from MainPage.xaml.
using System;
using System.Windows;
using System.Windows.Controls;

namespace DateDiffInDays
{
    public partial class MainPage : UserControl
    {
        internal Grid LayoutRoot;
        internal TextBlock textBlock1;
        internal DatePicker datePicker1;
        internal TextBlock textBlock2;
        internal DatePicker datePicker2;
        internal Border border1;
        internal TextBlock textBlock3;
        internal RadioButton algoIncrementRadioButton;
        internal RadioButton algoThreeStepsRadioButton;
        internal RadioButton algoOriginBasedRadioButton;
        internal RadioButton algoDotnetRadioButton;
        internal ListBox logBox;
        internal Button button1;
        internal TextBlock textBlock4;
        internal TextBox resultTextBox;
        internal TextBlock textBlock5;
        internal Border border2;

        /// <summary>
        /// Loads MainPage.xaml into this page and sets the fields of its named elements
        /// </summary>
        public void InitializeComponent()
        {
            Application.LoadComponent(this, new Uri("/DateDiffInDays;component/MainPage.xaml", UriKind.Relative));
            this.LayoutRoot = (Grid)this.FindName("LayoutRoot");
            this.textBlock1 = (TextBlock)this.FindName("textBlock1");
            this.datePicker1 = (DatePicker)this.FindName("datePicker1");
            this.textBlock2 = (TextBlock)this.FindName("textBlock2");
            this.datePicker2 = (DatePicker)this.FindName("datePicker2");
            this.border1 = (Border)this.FindName("border1");
            this.textBlock3 = (TextBlock)this.FindName("textBlock3");
            this.algoIncrementRadioButton = (RadioButton)this.FindName("algoIncrementRadioButton");
            this.algoThreeStepsRadioButton = (RadioButton)this.FindName("algoThreeStepsRadioButton");
            this.algoOriginBasedRadioButton = (RadioButton)this.FindName("algoOriginBasedRadioButton");
            this.algoDotnetRadioButton = (RadioButton)this.FindName("algoDotnetRadioButton");
            this.logBox = (ListBox)this.FindName("logBox");
            this.button1 = (Button)this.FindName("button1");
            this.textBlock4 = (TextBlock)this.FindName("textBlock4");
            this.resultTextBox = (TextBox)this.FindName("resultTextBox");
            this.textBlock5 = (TextBlock)this.FindName("textBlock5");
            this.border2 = (Border)this.FindName("border2");
        }
    }
}
