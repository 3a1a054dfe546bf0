// Stands in for Silverlight's Application, its event arguments and its loading of XAML.
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Controls;
using System.Xml.Linq;

namespace System.Windows
{
    /// <summary>
    /// The running application: its events, its root visual and the loading of its XAML
    /// </summary>
    public class Application
    {
        private static readonly XNamespace xamlNamespace = "http://schemas.microsoft.com/winfx/2006/xaml";

        public Application()
        {
            Current = this;
        }

        /// <summary>
        /// The application created last
        /// </summary>
        public static Application Current { get; private set; }

        public event StartupEventHandler Startup;
        public event EventHandler Exit;
        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        /// <summary>
        /// The element that the plug-in shows
        /// </summary>
        public UIElement RootVisual { get; set; }

        internal void RaiseStartup() { Startup?.Invoke(this, new StartupEventArgs()); }

        internal void RaiseExit() { Exit?.Invoke(this, EventArgs.Empty); }

        internal void RaiseUnhandledException(ApplicationUnhandledExceptionEventArgs e) { UnhandledException?.Invoke(this, e); }

        /// <summary>
        /// Builds the elements of the embedded XAML that the Uri names ("/Assembly;component/File.xaml")
        /// into the component
        /// </summary>
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            string[] parts = resourceLocator.OriginalString.TrimStart('/').Split(";component/");
            using (Stream stream = Assembly.Load(parts[0]).GetManifestResourceStream(parts[1]))
            {
                Build(component, XElement.Load(stream), component);
            }
        }

        // Sets the element's x:Name, text and event attributes on target, then builds its child
        // elements into it. Layout and design-time attributes are ignored.
        private static void Build(object component, XElement element, object target)
        {
            foreach (XAttribute attribute in element.Attributes())
            {
                string name = attribute.Name.LocalName;
                EventInfo handledEvent = target.GetType().GetEvent(name);
                if (attribute.Name.Namespace == xamlNamespace && name == "Name")
                    ((FrameworkElement)component).names[attribute.Value] = target;
                else if (name == "Text" || name == "Content")
                    target.GetType().GetProperty(name).SetValue(target, attribute.Value);
                else if (handledEvent != null)
                    handledEvent.AddEventHandler(target, component.GetType()
                        .GetMethod(attribute.Value, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                        .CreateDelegate(handledEvent.EventHandlerType, component));
            }

            // Property elements such as Application.Resources are skipped
            foreach (XElement child in element.Elements().Where(e => !e.Name.LocalName.Contains('.')))
            {
                FrameworkElement childElement = (FrameworkElement)Activator.CreateInstance(
                    typeof(UserControl).Assembly.GetType("System.Windows.Controls." + child.Name.LocalName));
                Build(component, child, childElement);
                if (target is Panel panel)
                {
                    panel.Children.Add(childElement);
                    childElement.Parent = panel;
                }
                else
                    ((UserControl)target).Content = childElement;
            }
        }
    }

    public delegate void StartupEventHandler(object sender, StartupEventArgs e);

    public class StartupEventArgs : EventArgs
    {
    }

    /// <summary>
    /// An exception that escaped an event handler; a handler that sets Handled keeps the plug-in running
    /// </summary>
    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public ApplicationUnhandledExceptionEventArgs(Exception exceptionObject)
        {
            ExceptionObject = exceptionObject;
        }

        public Exception ExceptionObject { get; private set; }

        public bool Handled { get; set; }
    }
}
