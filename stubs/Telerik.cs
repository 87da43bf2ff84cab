// Stand-in for Telerik's grid for Silverlight, which no registry serves: a small working replacement
// with only the members that src/ and the example call, written from those callers.
using System;
using System.Collections.Generic;
using System.Windows;
using Telerik.Windows.Controls.GridView;

namespace Telerik.Windows.Controls
{
    public class SelectionChangeEventArgs : EventArgs
    {
    }

    public class RadGridView : FrameworkElement
    {
        private System.Collections.IEnumerable itemsSource;

        private object selectedItem;

        public RadGridView()
        {
            this.Children.Add(new GridViewScrollViewer());
        }

        public event EventHandler<EventArgs> DataLoaded;

        public event EventHandler<SelectionChangeEventArgs> SelectionChanged;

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
                this.Dispatcher.BeginInvoke(() => this.DataLoaded?.Invoke(this, EventArgs.Empty));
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
                    this.SelectionChanged?.Invoke(this, new SelectionChangeEventArgs());
                }
            }
        }
    }

    public static class ChildrenOfTypeExtensions
    {
        /// <summary>
        /// All elements of type T below the element, at any depth.
        /// </summary>
        public static IList<T> ChildrenOfType<T>(this FrameworkElement element)
        {
            List<T> found = new List<T>();
            foreach (FrameworkElement child in element.Children)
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
    public delegate void ScrollChangedEventHandler(object sender, ScrollChangedEventArgs e);

    public class ScrollChangedEventArgs : EventArgs
    {
        public ScrollChangedEventArgs(double horizontalChange)
        {
            this.HorizontalChange = horizontalChange;
        }

        public double HorizontalChange { get; private set; }

        /// <summary>
        /// Always 0: this viewer scrolls only horizontally.
        /// </summary>
        public double VerticalChange { get; }
    }

    public class GridViewScrollViewer : FrameworkElement
    {
        public double HorizontalOffset { get; private set; }

        public event ScrollChangedEventHandler ScrollChanged;

        /// <summary>
        /// Moves to the offset, never left of the left edge, and reports the change made; staying
        /// where it is reports nothing.
        /// </summary>
        public void ScrollToHorizontalOffset(double offset)
        {
            double target = Math.Max(0, offset);
            double change = target - this.HorizontalOffset;
            if (change != 0)
            {
                this.HorizontalOffset = target;
                this.ScrollChanged?.Invoke(this, new ScrollChangedEventArgs(change));
            }
        }
    }
}
