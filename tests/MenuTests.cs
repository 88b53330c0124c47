using System;
using System.IO;
using Xunit;

public class MenuTests
{
    StringWriter output = new StringWriter();

    [Fact]
    public void MainTurnsTypedLinesIntoClicks()
    {
        Console.SetIn(new StringReader("play\nenvironment2\nlevels2 5\nfly\n"));
        Console.SetOut(output);
        Program.Main(new string[0]);
        string text = output.ToString();
        Assert.Contains("ad: interstitial", text);
        Assert.Contains("load scene 3", text);
        Assert.Contains("level: 5", text);
        Assert.Contains("no button: fly", text);
    }
}
