// Stand-in for the Silverlight plug-in runtime, a host that is not rebuilt here: only the members
// that src/ and the example call, enough for the application's own code to run.
namespace System.Windows
{
    public class StartupEventArgs : System.EventArgs
    {
    }

    public class RoutedEventArgs : System.EventArgs
    {
    }

    public class ApplicationUnhandledExceptionEventArgs : System.EventArgs
    {
        public ApplicationUnhandledExceptionEventArgs(System.Exception exceptionObject)
        {
            this.ExceptionObject = exceptionObject;
        }

        public System.Exception ExceptionObject { get; private set; }

        public bool Handled { get; set; }
    }

    public class DependencyObject
    {
        /// <summary>
        /// One dispatcher serves the whole UI thread.
        /// </summary>
        public System.Windows.Threading.Dispatcher Dispatcher
        {
            get
            {
                return System.Windows.Deployment.Current.Dispatcher;
            }
        }
    }

    public class FrameworkElement : System.Windows.DependencyObject
    {
        /// <summary>
        /// The elements that XAML, or the control itself, placed inside this one.
        /// </summary>
        internal readonly System.Collections.Generic.List<System.Windows.FrameworkElement> Children = new System.Collections.Generic.List<System.Windows.FrameworkElement>();

        /// <summary>
        /// The x:Name entries of the XAML loaded into this element by Application.LoadComponent.
        /// </summary>
        internal readonly System.Collections.Generic.Dictionary<string, object> Names = new System.Collections.Generic.Dictionary<string, object>();

        public object FindName(string name)
        {
            object found;
            this.Names.TryGetValue(name, out found);
            return found;
        }
    }

    public class Deployment
    {
        public static System.Windows.Deployment Current { get; } = new System.Windows.Deployment();

        public System.Windows.Threading.Dispatcher Dispatcher { get; } = new System.Windows.Threading.Dispatcher();
    }

    public class Application
    {
        private const string XamlNamespace = "http://schemas.microsoft.com/winfx/2006/xaml";

        /// <summary>
        /// The XAML namespaces that the application's XAML uses, and the stand-ins' CLR namespaces.
        /// </summary>
        private static readonly System.Collections.Generic.Dictionary<string, string> ClrNamespaces = new System.Collections.Generic.Dictionary<string, string>
        {
            { "http://schemas.microsoft.com/winfx/2006/xaml/presentation", "System.Windows.Controls" },
            { "http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Controls" },
        };

        public Application()
        {
            System.Windows.Application.Current = this;
        }

        public static System.Windows.Application Current { get; private set; }

        public event System.EventHandler<System.Windows.StartupEventArgs> Startup;

        public event System.EventHandler Exit;

        public event System.EventHandler<System.Windows.ApplicationUnhandledExceptionEventArgs> UnhandledException;

        public System.Windows.FrameworkElement RootVisual { get; set; }

        /// <summary>
        /// The plug-in's part once it has created the application: raise Startup, then run the UI
        /// thread's queue.
        /// </summary>
        public void Start()
        {
            this.Startup?.Invoke(this, new System.Windows.StartupEventArgs());
            System.Windows.Deployment.Current.Dispatcher.Run();
        }

        /// <summary>
        /// Reads the XAML resource named by "/ASSEMBLY;component/FILE" and places the elements under
        /// its root inside the component, each x:Name findable by the component's FindName.
        /// </summary>
        public static void LoadComponent(object component, System.Uri resourceLocator)
        {
            string[] parts = resourceLocator.OriginalString.TrimStart('/').Split(new string[] { ";component/" }, System.StringSplitOptions.None);
            System.Reflection.Assembly assembly = System.Reflection.Assembly.Load(new System.Reflection.AssemblyName(parts[0]));
            using (System.IO.Stream stream = assembly.GetManifestResourceStream(parts[1]))
            {
                System.Xml.Linq.XElement root = System.Xml.Linq.XDocument.Load(stream).Root;
                System.Windows.FrameworkElement element = component as System.Windows.FrameworkElement;
                if (element != null)
                {
                    System.Windows.Application.AddChildren(element, element, root);
                }
            }
        }

        private static void AddChildren(System.Windows.FrameworkElement scope, System.Windows.FrameworkElement parent, System.Xml.Linq.XElement xaml)
        {
            foreach (System.Xml.Linq.XElement childXaml in xaml.Elements())
            {
                string typeName = System.Windows.Application.ClrNamespaces[childXaml.Name.NamespaceName] + "." + childXaml.Name.LocalName;
                System.Windows.FrameworkElement child = (System.Windows.FrameworkElement)System.Activator.CreateInstance(typeof(System.Windows.Application).Assembly.GetType(typeName, true));
                parent.Children.Add(child);
                System.Xml.Linq.XAttribute name = childXaml.Attribute(System.Xml.Linq.XName.Get("Name", System.Windows.Application.XamlNamespace));
                if (name != null)
                {
                    scope.Names[name.Value] = child;
                }
                System.Windows.Application.AddChildren(scope, child, childXaml);
            }
        }
    }
}

namespace System.Windows.Controls
{
    public class UserControl : System.Windows.FrameworkElement
    {
    }

    public class Grid : System.Windows.FrameworkElement
    {
    }
}

namespace System.Windows.Threading
{
    public class Dispatcher
    {
        private readonly System.Collections.Generic.Queue<System.Action> queue = new System.Collections.Generic.Queue<System.Action>();

        public void BeginInvoke(System.Action work)
        {
            this.queue.Enqueue(work);
        }

        /// <summary>
        /// Runs queued work in order until none is left, including work queued while it runs.
        /// </summary>
        public void Run()
        {
            while (this.queue.Count > 0)
            {
                this.queue.Dequeue()();
            }
        }
    }
}

namespace System.Windows.Browser
{
    public static class HtmlPage
    {
        public static System.Windows.Browser.HtmlWindow Window { get; } = new System.Windows.Browser.HtmlWindow();
    }

    public class HtmlWindow
    {
        /// <summary>
        /// There is no browser: the script goes to standard error, where the page's script error
        /// would show.
        /// </summary>
        public void Eval(string code)
        {
            System.Console.Error.WriteLine(code);
        }
    }
}
