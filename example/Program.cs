using System;
using System.Globalization;
using System.Linq;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace ScrollProblemTest.Example
{
    /// <summary>
    /// The start: does the Silverlight plug-in's part. It creates the application, starts it and
    /// prints the grid's rows, one line a row, the values of its generated columns; then it hands
    /// each typed line, the user's scrolling or row click, to the UI thread.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            ScrollProblemTest.App app = new ScrollProblemTest.App();
            app.Start();
            RadGridView grid = (RadGridView)app.RootVisual.FindName("RadGridView1");
            System.Collections.IList rows = (System.Collections.IList)grid.ItemsSource;
            foreach (object row in rows)
            {
                Console.WriteLine(string.Join(" ", row.GetType().GetProperties().Select(property => property.GetValue(row))));
            }

            GridViewScrollViewer viewer = grid.ChildrenOfType<GridViewScrollViewer>()[0];
            System.Windows.Threading.Dispatcher dispatcher = System.Windows.Deployment.Current.Dispatcher;
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                double offset;
                int index;
                if (words.Length == 2 && words[0] == "scroll" && double.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out offset) && double.IsFinite(offset))
                {
                    dispatcher.BeginInvoke(() => viewer.ScrollToHorizontalOffset(offset));
                }
                else if (words.Length == 2 && words[0] == "select" && int.TryParse(words[1], out index) && index >= 0 && index < rows.Count)
                {
                    dispatcher.BeginInvoke(() => grid.SelectedItem = rows[index]);
                }
                else
                {
                    Console.WriteLine("type: scroll OFFSET | select ROW");
                    continue;
                }
                dispatcher.Run();
                Console.WriteLine("horizontal offset: " + viewer.HorizontalOffset.ToString(CultureInfo.InvariantCulture));
            }
        }
    }
}
