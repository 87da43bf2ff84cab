/*
 * Shows one hundred rows in a RadGridView and tries to keep its horizontal scroll position. The
 * constructor builds the rows and hooks DataLoaded and SelectionChanged. The DataLoaded handler
 * removes itself, then subscribes to the grid's inner scroll viewer. The scroll handler records
 * every nonzero horizontal offset in HorizontalOffsetCached. It scrolls back when the view jumps
 * to the left edge, and every selection change scrolls back as well.
 */
using Telerik.Windows.Controls;

namespace ScrollProblemTest
{
    public class MainPage : System.Windows.Controls.UserControl
    {
        internal System.Windows.Controls.Grid LayoutRoot;
        internal Telerik.Windows.Controls.RadGridView RadGridView1;
        private bool _contentLoaded;
        /// <summary>
        /// Last horizontal offset seen that was not zero; it stays 0 until the user scrolls, so a
        /// selection change before that keeps the view at the left edge.
        /// </summary>
        private double HorizontalOffsetCached;

        /// <summary>
        /// InitializeComponent
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent()
        {
            if (_contentLoaded)
            {
                return;
            }
            this._contentLoaded = true;
            System.Windows.Application.LoadComponent(this, new System.Uri("/ScrollProblemTest;component/MainPage.xaml", System.UriKind.Relative));
            this.LayoutRoot = ((System.Windows.Controls.Grid)(this.FindName("LayoutRoot")));
            this.RadGridView1 = ((Telerik.Windows.Controls.RadGridView)(this.FindName("RadGridView1")));
        }
        public MainPage()
        {
            this.InitializeComponent();

            System.Collections.Generic.List<ScrollProblemTest.Item> _items = new System.Collections.Generic.List<ScrollProblemTest.Item>();
            // Rows 0 to 99 are built, and row i gets Property k equal to i times k; for example,
            // row 3 holds 3, 6, 9 up to 27.
            for (int i = 0; i < 100; i++)
            {
                ScrollProblemTest.Item newItem = new ScrollProblemTest.Item();
                newItem.Property1 = i;
                newItem.Property2 = i * 2;
                newItem.Property3 = i * 3;
                newItem.Property4 = i * 4;
                newItem.Property5 = i * 5;
                newItem.Property6 = i * 6;
                newItem.Property7 = i * 7;
                newItem.Property8 = i * 8;
                newItem.Property9 = i * 9;
                _items.Add(newItem);
            }

            this.RadGridView1.ItemsSource = _items;

            RadGridView1.DataLoaded += new System.EventHandler<System.EventArgs>(this.RadGridView1_DataLoaded);
            RadGridView1.SelectionChanged += new System.EventHandler<Telerik.Windows.Controls.SelectionChangeEventArgs>(this.RadGridView1_SelectionChanged);
        }

        private void RadGridView1_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            // Takes the first GridViewScrollViewer inside the grid; the index assumes at least one
            // exists, and the jump cancels any scroll that the selection change caused.
            var viewer = RadGridView1.ChildrenOfType<Telerik.Windows.Controls.GridView.GridViewScrollViewer>()[0];
            viewer.ScrollToHorizontalOffset(this.HorizontalOffsetCached);
        }

        private void RadGridView1_DataLoaded(object sender, System.EventArgs e)
        {
            // Removing a new delegate for the same method on the same instance matches the one
            // added earlier, so the scroll handler is attached only on the first load.
            RadGridView1.DataLoaded -= new System.EventHandler<System.EventArgs>(RadGridView1_DataLoaded);

            var viewer = RadGridView1.ChildrenOfType<Telerik.Windows.Controls.GridView.GridViewScrollViewer>()[0];
            viewer.ScrollChanged += new Telerik.Windows.Controls.GridView.ScrollChangedEventHandler(viewer_ScrollChanged);
        }

        private void viewer_ScrollChanged(object sender, Telerik.Windows.Controls.GridView.ScrollChangedEventArgs e)
        {
            Telerik.Windows.Controls.GridView.GridViewScrollViewer viewer = sender as Telerik.Windows.Controls.GridView.GridViewScrollViewer;

            // Any nonzero offset refreshes the cache. The restore in the zero branch is queued on
            // the dispatcher, so it runs after this scroll notification finishes.
            if (viewer.HorizontalOffset != 0)
                this.HorizontalOffsetCached = viewer.HorizontalOffset;
            else
            {
                // A jump straight to the left edge moves by exactly minus the cached offset with
                // no vertical change, e.g. cached 240 gives HorizontalChange -240. The last step
                // of a scroll left by hand matches too, as the step before it was cached.
                if (e.HorizontalChange == (this.HorizontalOffsetCached * -1) && e.VerticalChange == 0)
                    this.Dispatcher.BeginInvoke(() => viewer.ScrollToHorizontalOffset(this.HorizontalOffsetCached));
            }
        }

        private void ScrollChanged(object Sender, System.Windows.RoutedEventArgs args)
        {
        }
    }
}
