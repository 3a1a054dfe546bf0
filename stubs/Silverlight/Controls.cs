// Stands in for Silverlight's System.Windows.Controls: the controls that MainPage.xaml names.
using System.Collections.Generic;
using System.Linq;

namespace System.Windows.Controls
{
    public class UserControl : FrameworkElement
    {
        public UIElement Content { get; set; }
    }

    public class Panel : FrameworkElement
    {
        public List<UIElement> Children { get; } = new List<UIElement>();
    }

    public class Grid : Panel
    {
    }

    public class Border : FrameworkElement
    {
    }

    public class TextBlock : FrameworkElement
    {
        public string Text { get; set; } = "";
    }

    public class TextBox : FrameworkElement
    {
        public string Text { get; set; } = "";
    }

    public class DatePicker : FrameworkElement
    {
        public DateTime? SelectedDate { get; set; }
    }

    public class ListBox : FrameworkElement
    {
        public List<object> Items { get; } = new List<object>();
    }

    /// <summary>
    /// A control with a label that raises Click when the user clicks it
    /// </summary>
    public abstract class ButtonBase : FrameworkElement
    {
        public object Content { get; set; }

        public event RoutedEventHandler Click;

        internal virtual void OnClick()
        {
            Click?.Invoke(this, new RoutedEventArgs());
        }
    }

    public class Button : ButtonBase
    {
    }

    /// <summary>
    /// Unchecked until clicked; a click checks it and unchecks the other radio buttons of its panel
    /// </summary>
    public class RadioButton : ButtonBase
    {
        public bool? IsChecked { get; set; } = false;

        internal override void OnClick()
        {
            foreach (RadioButton button in Parent.Children.OfType<RadioButton>())
                button.IsChecked = button == this;
            base.OnClick();
        }
    }
}
