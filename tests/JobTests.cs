namespace ScrollProblemTest.Tests
{
    /// <summary>
    /// One class, so that the tests, which share the UI thread's one dispatcher, run one at a time.
    /// </summary>
    public class JobTests
    {
        [Xunit.Fact]
        public void StartShowsMainPageWithHundredRows()
        {
            ScrollProblemTest.App app = new ScrollProblemTest.App();
            app.Start();

            ScrollProblemTest.MainPage page = Xunit.Assert.IsType<ScrollProblemTest.MainPage>(app.RootVisual);
            Telerik.Windows.Controls.RadGridView grid = (Telerik.Windows.Controls.RadGridView)page.FindName("RadGridView1");
            System.Collections.Generic.List<ScrollProblemTest.Item> rows = Xunit.Assert.IsType<System.Collections.Generic.List<ScrollProblemTest.Item>>(grid.ItemsSource);
            Xunit.Assert.Equal(100, rows.Count);
            for (int i = 0; i < 100; i++)
            {
                ScrollProblemTest.Item row = rows[i];
                Xunit.Assert.Equal(new int[] { i, 2 * i, 3 * i, 4 * i, 5 * i, 6 * i, 7 * i, 8 * i, 9 * i }, new int[] { row.Property1, row.Property2, row.Property3, row.Property4, row.Property5, row.Property6, row.Property7, row.Property8, row.Property9 });
            }
        }
    }
}
