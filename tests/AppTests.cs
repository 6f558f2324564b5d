/*
 * Runs the App through the stub runtime at a chosen page width and checks the text lines it
 * returns, one for each tree row. The last test checks the script the app sends to the page when
 * startup fails.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SilverlightApplication169;
using Xunit;

public class AppTests
{
    [Fact]
    public void StartShowsMainPage()
    {
        App app = new App();

        List<string> screen = app.Run(640);

        Assert.IsType<MainPage>(app.RootVisual);
        Assert.StartsWith("Item 0 ", screen[0]);
    }

    [Fact]
    public void ShowsEveryRowDepthFirstAtItsIndent()
    {
        List<string> screen = new App().Run(640);

        Assert.Equal(420, screen.Count);
        Assert.StartsWith("   Item 0.0 ", screen[1]);
        Assert.StartsWith("      Item 0.0.0 ", screen[2]);
        Assert.StartsWith("      Item 19.4.2 ", screen[419]);
    }

    [Fact]
    public void EndsEveryNumberAtTheRightEdgeAndNoRowBelowWidthZero()
    {
        Assert.All(new App().Run(640), line => Assert.Equal(76, line.Length));
        Assert.Equal(new[] { "It0", "0.0", " 0.0.0" }, new App().Run(60).GetRange(0, 3));
    }

    [Fact]
    public void ReportsAnUnhandledErrorToThePage()
    {
        App app = new App();
        // Throwing from Startup makes Run raise UnhandledException, and the app's handler must set
        // Handled, or Run rethrows and the test fails.
        app.Startup += delegate { throw new InvalidOperationException("no \"tree\""); };
        StringWriter page = new StringWriter();
        // The stub's Eval writes to standard error, so redirecting it captures the script sent to
        // the page.
        Console.SetError(page);

        app.Run(640);

        Assert.StartsWith("throw new Error(\"Unhandled Error in Silverlight Application no 'tree'", page.ToString());
    }
}
