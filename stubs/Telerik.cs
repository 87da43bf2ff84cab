// Stand-in for Telerik's grid for Silverlight, which no registry serves: a small working replacement
// with only the members that src/ and the example call, written from those callers.
namespace Telerik.Windows.Controls
{
    public class SelectionChangeEventArgs : System.EventArgs
    {
    }

    public class RadGridView : System.Windows.FrameworkElement
    {
        private System.Collections.IEnumerable itemsSource;

        private object selectedItem;

        public RadGridView()
        {
            this.Children.Add(new Telerik.Windows.Controls.GridView.GridViewScrollViewer());
        }

        public event System.EventHandler<System.EventArgs> DataLoaded;

        public event System.EventHandler<Telerik.Windows.Controls.SelectionChangeEventArgs> SelectionChanged;

        /// <summary>
        /// The rows. DataLoaded follows on a later pass of the UI thread, not inside the setter.
        /// </summary>
        public System.Collections.IEnumerable ItemsSource
        {
            get
            {
                return this.itemsSource;
            }
            set
            {
                this.itemsSource = value;
                this.Dispatcher.BeginInvoke(() => this.DataLoaded?.Invoke(this, System.EventArgs.Empty));
            }
        }

        public object SelectedItem
        {
            get
            {
                return this.selectedItem;
            }
            set
            {
                if (!object.Equals(this.selectedItem, value))
                {
                    this.selectedItem = value;
                    this.SelectionChanged?.Invoke(this, new Telerik.Windows.Controls.SelectionChangeEventArgs());
                }
            }
        }
    }

    public static class ChildrenOfTypeExtensions
    {
        /// <summary>
        /// All elements of type T below the element, at any depth.
        /// </summary>
        public static System.Collections.Generic.IList<T> ChildrenOfType<T>(this System.Windows.FrameworkElement element)
        {
            System.Collections.Generic.List<T> found = new System.Collections.Generic.List<T>();
            foreach (System.Windows.FrameworkElement child in element.Children)
            {
                if (child is T typed)
                {
                    found.Add(typed);
                }
                found.AddRange(child.ChildrenOfType<T>());
            }
            return found;
        }
    }
}

namespace Telerik.Windows.Controls.GridView
{
    public delegate void ScrollChangedEventHandler(object sender, Telerik.Windows.Controls.GridView.ScrollChangedEventArgs e);

    public class ScrollChangedEventArgs : System.EventArgs
    {
        public ScrollChangedEventArgs(double horizontalChange, double verticalChange)
        {
            this.HorizontalChange = horizontalChange;
            this.VerticalChange = verticalChange;
        }

        public double HorizontalChange { get; private set; }

        public double VerticalChange { get; private set; }
    }

    public class GridViewScrollViewer : System.Windows.FrameworkElement
    {
        public double HorizontalOffset { get; private set; }

        public event Telerik.Windows.Controls.GridView.ScrollChangedEventHandler ScrollChanged;

        /// <summary>
        /// Moves to the offset, never left of the left edge, and reports the change made; staying
        /// where it is reports nothing.
        /// </summary>
        public void ScrollToHorizontalOffset(double offset)
        {
            double target = System.Math.Max(0, offset);
            double change = target - this.HorizontalOffset;
            if (change != 0)
            {
                this.HorizontalOffset = target;
                this.ScrollChanged?.Invoke(this, new Telerik.Windows.Controls.GridView.ScrollChangedEventArgs(change, 0));
            }
        }
    }
}
