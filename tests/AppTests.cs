/*
 * Checks the application end to end. Each test's constructor builds and starts a fresh App, which
 * replaces Application.Current, then finds the grid by its x:Name and its scroll viewer. Tests
 * drive the viewer and the selection directly, and run the shared dispatcher where queued work
 * must take effect.
 */
using System.Collections.Generic;
using ScrollProblemTest;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Xunit;

/// <summary>
/// One class, so that the tests, which share the UI thread's one dispatcher, run one at a time.
/// </summary>
public class AppTests
{
    private readonly RadGridView grid;

    private readonly GridViewScrollViewer viewer;

    public AppTests()
    {
        App app = new App();
        app.Start();
        this.grid = (RadGridView)app.RootVisual.FindName("RadGridView1");
        this.viewer = this.grid.ChildrenOfType<GridViewScrollViewer>()[0];
    }

    [Fact]
    public void StartShowsMainPageWithHundredRows()
    {
        Assert.IsType<MainPage>(App.Current.RootVisual);
        List<Item> rows = Assert.IsType<List<Item>>(this.grid.ItemsSource);
        Assert.Equal(100, rows.Count);
        for (int i = 0; i < 100; i++)
        {
            Item row = rows[i];
            Assert.Equal(new int[] { i, 2 * i, 3 * i, 4 * i, 5 * i, 6 * i, 7 * i, 8 * i, 9 * i }, new int[] { row.Property1, row.Property2, row.Property3, row.Property4, row.Property5, row.Property6, row.Property7, row.Property8, row.Property9 });
        }
    }

    [Fact]
    public void JumpToLeftEdgeIsPutBackButOtherScrollsStay()
    {
        this.viewer.ScrollToHorizontalOffset(240);
        // The jump to 0 lands at once, and only the queued work that Run then executes moves it
        // back to 240.
        this.viewer.ScrollToHorizontalOffset(0);
        Assert.Equal(0, this.viewer.HorizontalOffset);
        System.Windows.Deployment.Current.Dispatcher.Run();
        Assert.Equal(240, this.viewer.HorizontalOffset);

        this.viewer.ScrollToHorizontalOffset(120);
        System.Windows.Deployment.Current.Dispatcher.Run();
        Assert.Equal(120, this.viewer.HorizontalOffset);
    }

    [Fact]
    public void SelectionScrollsToCachedOffset()
    {
        // With no earlier jump to the left edge, selecting a row leaves the offset at 0.
        this.grid.SelectedItem = ((List<Item>)this.grid.ItemsSource)[5];
        Assert.Equal(0, this.viewer.HorizontalOffset);

        this.viewer.ScrollToHorizontalOffset(300);
        this.viewer.ScrollToHorizontalOffset(0);
        // After 300 then 0, choosing a different row brings back 300.
        this.grid.SelectedItem = ((List<Item>)this.grid.ItemsSource)[7];
        Assert.Equal(300, this.viewer.HorizontalOffset);
    }

    [Fact]
    public void UnhandledErrorIsHandledAndReportedToPage()
    {
        System.IO.TextWriter standardError = System.Console.Error;
        System.IO.StringWriter page = new System.IO.StringWriter();
        // Eval writes to standard error, so a StringWriter captures the page script; the finally
        // restores the writer even if Run throws.
        System.Console.SetError(page);
        try
        {
            System.Windows.Deployment.Current.Dispatcher.BeginInvoke(() => throw new System.InvalidOperationException("a \"quoted\"\r\nline"));
            System.Windows.Deployment.Current.Dispatcher.Run();
        }
        finally
        {
            System.Console.SetError(standardError);
        }
        // The expected text has the double quotes turned into apostrophes and the CRLF written as
        // an escaped \n.
        Assert.Contains("throw new Error(\"Unhandled Error in Silverlight Application a 'quoted'\\nline", page.ToString());
    }
}
