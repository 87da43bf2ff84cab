// Stand-in for the Silverlight plug-in runtime, a host that is not rebuilt here: only the members
// that src/ and the example call, enough for the application's own code to run.
using System.Collections.Generic;
using System.Xml.Linq;

namespace System.Windows
{
    public class StartupEventArgs : EventArgs
    {
    }

    public class RoutedEventArgs : EventArgs
    {
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public ApplicationUnhandledExceptionEventArgs(Exception exceptionObject)
        {
            this.ExceptionObject = exceptionObject;
        }

        public Exception ExceptionObject { get; private set; }

        public bool Handled { get; set; }
    }

    public class DependencyObject
    {
        public Threading.Dispatcher Dispatcher
        {
            get
            {
                return Deployment.Current.Dispatcher;
            }
        }
    }

    public class FrameworkElement : DependencyObject
    {
        /// <summary>
        /// The elements that XAML, or the control itself, placed inside this one.
        /// </summary>
        internal readonly List<FrameworkElement> Children = new List<FrameworkElement>();

        /// <summary>
        /// The x:Name entries of the XAML that Application.LoadComponent loaded into this element.
        /// </summary>
        internal readonly Dictionary<string, object> Names = new Dictionary<string, object>();

        public object FindName(string name)
        {
            object found;
            this.Names.TryGetValue(name, out found);
            return found;
        }
    }

    public class Deployment
    {
        public static Deployment Current { get; } = new Deployment();

        /// <summary>
        /// The one dispatcher of the UI thread.
        /// </summary>
        public Threading.Dispatcher Dispatcher { get; } = new Threading.Dispatcher();
    }

    public class Application
    {
        /// <summary>
        /// The XAML namespaces that the application's XAML uses, and the stand-ins' CLR namespaces.
        /// </summary>
        private static readonly Dictionary<string, string> ClrNamespaces = new Dictionary<string, string>
        {
            { "http://schemas.microsoft.com/winfx/2006/xaml/presentation", "System.Windows.Controls" },
            { "http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Controls" },
        };

        public Application()
        {
            Application.Current = this;
        }

        public static Application Current { get; private set; }

        public event EventHandler<StartupEventArgs> Startup;

        public event EventHandler Exit;

        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        public FrameworkElement RootVisual { get; set; }

        /// <summary>
        /// The plug-in's part once it has created the application: raise Startup, then run the UI
        /// thread's queue.
        /// </summary>
        public void Start()
        {
            this.Startup?.Invoke(this, new StartupEventArgs());
            Deployment.Current.Dispatcher.Run();
        }

        internal void OnUnhandledException(ApplicationUnhandledExceptionEventArgs e)
        {
            this.UnhandledException?.Invoke(this, e);
        }

        /// <summary>
        /// Reads the XAML resource named "/ASSEMBLY;component/FILE" and places the elements under its
        /// root inside the component, each x:Name findable by the component's FindName.
        /// </summary>
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            string[] parts = resourceLocator.OriginalString.TrimStart('/').Split(";component/");
            Reflection.Assembly assembly = Reflection.Assembly.Load(parts[0]);
            using (IO.Stream stream = assembly.GetManifestResourceStream(parts[1]))
            {
                FrameworkElement element = component as FrameworkElement;
                if (element != null)
                {
                    Application.AddChildren(element, element, XDocument.Load(stream).Root);
                }
            }
        }

        private static void AddChildren(FrameworkElement scope, FrameworkElement parent, XElement xaml)
        {
            foreach (XElement childXaml in xaml.Elements())
            {
                string typeName = Application.ClrNamespaces[childXaml.Name.NamespaceName] + "." + childXaml.Name.LocalName;
                FrameworkElement child = (FrameworkElement)Activator.CreateInstance(typeof(Application).Assembly.GetType(typeName, true));
                parent.Children.Add(child);
                XAttribute name = childXaml.Attribute(XName.Get("Name", "http://schemas.microsoft.com/winfx/2006/xaml"));
                if (name != null)
                {
                    scope.Names[name.Value] = child;
                }
                Application.AddChildren(scope, child, childXaml);
            }
        }
    }
}

namespace System.Windows.Controls
{
    public class UserControl : FrameworkElement
    {
    }

    public class Grid : FrameworkElement
    {
    }
}

namespace System.Windows.Threading
{
    public class Dispatcher
    {
        private readonly Queue<Action> queue = new Queue<Action>();

        public void BeginInvoke(Action work)
        {
            this.queue.Enqueue(work);
        }

        /// <summary>
        /// Runs queued work in order until none is left, including work queued while it runs. An
        /// exception goes to Application.Current's UnhandledException, and on out of Run unless a
        /// handler marks it handled.
        /// </summary>
        public void Run()
        {
            while (this.queue.Count > 0)
            {
                try
                {
                    this.queue.Dequeue()();
                }
                catch (Exception error)
                {
                    ApplicationUnhandledExceptionEventArgs args = new ApplicationUnhandledExceptionEventArgs(error);
                    Application.Current?.OnUnhandledException(args);
                    if (!args.Handled)
                    {
                        throw;
                    }
                }
            }
        }
    }
}

namespace System.Windows.Browser
{
    public static class HtmlPage
    {
        public static HtmlWindow Window { get; } = new HtmlWindow();
    }

    public class HtmlWindow
    {
        /// <summary>
        /// There is no browser: the script goes to standard error, where the page's script error
        /// would show.
        /// </summary>
        public void Eval(string code)
        {
            Console.Error.WriteLine(code);
        }
    }
}
