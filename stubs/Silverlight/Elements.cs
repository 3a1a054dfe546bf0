// Stands in for Silverlight's element base classes, routed events and the UI thread's dispatcher.
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Threading;

namespace System.Windows
{
    public class UIElement
    {
    }

    /// <summary>
    /// An element that can find the elements named in the XAML loaded into it
    /// </summary>
    public class FrameworkElement : UIElement
    {
        internal readonly Dictionary<string, object> names = new Dictionary<string, object>();

        /// <summary>
        /// The panel that holds this element
        /// </summary>
        internal Panel Parent { get; set; }

        public object FindName(string name)
        {
            object element;
            names.TryGetValue(name, out element);
            return element;
        }
    }

    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public class RoutedEventArgs : EventArgs
    {
    }

    public class Deployment
    {
        public static Deployment Current { get; } = new Deployment();

        public Dispatcher Dispatcher { get; } = new Dispatcher();
    }
}

namespace System.Windows.Threading
{
    /// <summary>
    /// The UI thread's queue: calls queued while an input event is handled run after it has finished
    /// </summary>
    public class Dispatcher
    {
        private readonly Queue<Action> queue = new Queue<Action>();

        public void BeginInvoke(Action action)
        {
            queue.Enqueue(action);
        }

        internal void RunQueue()
        {
            while (queue.Count > 0)
                queue.Dequeue()();
        }
    }
}
