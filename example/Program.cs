namespace ScrollProblemTest.Example
{
    /// <summary>
    /// The start: does the Silverlight plug-in's part. It creates the application, starts it and
    /// prints the grid's rows, one line a row, the values of its generated columns.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            ScrollProblemTest.App app = new ScrollProblemTest.App();
            app.Start();
            Telerik.Windows.Controls.RadGridView grid = (Telerik.Windows.Controls.RadGridView)app.RootVisual.FindName("RadGridView1");
            foreach (object row in grid.ItemsSource)
            {
                System.Console.WriteLine(string.Join(" ", System.Linq.Enumerable.Select(row.GetType().GetProperties(), property => property.GetValue(row))));
            }
        }
    }
}
