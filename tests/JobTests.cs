using System.Collections.Generic;
using ScrollProblemTest;
using Telerik.Windows.Controls;
using Xunit;

/// <summary>
/// One class, so that the tests, which share the UI thread's one dispatcher, run one at a time.
/// </summary>
public class JobTests
{
    [Fact]
    public void StartShowsMainPageWithHundredRows()
    {
        App app = new App();
        app.Start();

        MainPage page = Assert.IsType<MainPage>(app.RootVisual);
        List<Item> rows = Assert.IsType<List<Item>>(((RadGridView)page.FindName("RadGridView1")).ItemsSource);
        Assert.Equal(100, rows.Count);
        for (int i = 0; i < 100; i++)
        {
            Item row = rows[i];
            Assert.Equal(new int[] { i, 2 * i, 3 * i, 4 * i, 5 * i, 6 * i, 7 * i, 8 * i, 9 * i }, new int[] { row.Property1, row.Property2, row.Property3, row.Property4, row.Property5, row.Property6, row.Property7, row.Property8, row.Property9 });
        }
    }
}
