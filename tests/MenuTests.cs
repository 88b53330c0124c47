/*
 * Drives menuscript through Program's Load, Frame and Main, then checks the lines they print to a
 * StringWriter that each test instance owns. Load saves the unlocker and sound values through
 * PlayerPrefs before Start reads them. These values are written to playerprefs.txt, so each test
 * sets its own. Frame returns the last printed line, which is the menu report.
 * menuscript.showlevel, levelnum1 and AudioListener.pause are static, and no test resets them.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class MenuTests
{
    StringWriter output = new StringWriter();

    menuscript Load(int unlocker, int sound)
    {
        PlayerPrefs.SetInt("unlocker", unlocker);
        PlayerPrefs.SetInt("sound", sound);
        // Output is redirected before Program.Load, so the banner message that Start prints lands
        // in this test's writer.
        Console.SetOut(output);
        return Program.Load();
    }

    string Last()
    {
        // Trim removes the final newline, and any carriage return before it, so the last piece is
        // the last line printed.
        string[] lines = output.ToString().Trim().Split('\n');
        return lines[lines.Length - 1];
    }

    string Frame(menuscript menu)
    {
        Program.Frame(menu);
        return Last();
    }

    [Fact]
    public void MainTurnsTypedLinesIntoClicks()
    {
        // Each line is one click: play shows an interstitial, levels2 5 loads scene 3 and sets
        // level 5, and fly is rejected. When the input runs out, Main returns.
        Console.SetIn(new StringReader("play\nenvironment2\nlevels2 5\nfly\n"));
        Console.SetOut(output);
        Program.Main(new string[0]);
        string text = output.ToString();
        Assert.Contains("ad: interstitial", text);
        Assert.Contains("load scene 3", text);
        Assert.Contains("level: 5", text);
        Assert.Contains("no button: fly", text);
    }

    [Fact]
    public void StartHidesTheLocksOfSavedProgress()
    {
        // Locks numbered above the saved unlocker value stay visible. With 7 that is lock8 to
        // lock15. With 3 it is lock4 to lock15, and en2locker and en3locker stay visible as well.
        menuscript menu = Load(7, 0);
        Assert.Equal("ad: banner at top", Last());
        Assert.StartsWith("shown: hud quitpanel lock8 lock9 lock10 lock11 lock12 lock13 lock14 lock15 soundbtn |", Frame(menu));
        menu = Load(3, 0);
        Assert.StartsWith("shown: hud quitpanel lock4 lock5 lock6 lock7 lock8 lock9 lock10 lock11 lock12 lock13 lock14 lock15 en2locker en3locker soundbtn |", Frame(menu));
    }

    [Fact]
    public void PlayOpensTheRoutePanelWithAnAd()
    {
        menuscript menu = Load(15, 0);
        menu.play();
        Assert.Equal("ad: interstitial", Last());
        Assert.StartsWith("shown: environmentpanel quitpanel soundbtn |", Frame(menu));
    }

    [Theory]
    [InlineData("environment1", "levelspanel1")]
    [InlineData("environment2", "levelspanel2")]
    [InlineData("environment3", "levelspanel3")]
    public void EnvironmentOpensItsLevelPanel(string button, string panel)
    {
        menuscript menu = Load(15, 0);
        menu.play();
        typeof(menuscript).GetMethod(button).Invoke(menu, null);
        Assert.StartsWith("shown: " + panel + " quitpanel soundbtn |", Frame(menu));
    }

    [Fact]
    public void BackGoesUpOnePanel()
    {
        menuscript menu = Load(15, 0);
        menu.play();
        menu.back();
        Assert.StartsWith("shown: hud quitpanel soundbtn |", Frame(menu));
        menu.play();
        menu.environment1();
        menu.environment3();
        menu.back();
        Assert.StartsWith("shown: environmentpanel quitpanel soundbtn |", Frame(menu));
    }

    [Theory]
    [InlineData("levels1", 2)]
    [InlineData("levels2", 3)]
    [InlineData("levels3", 4)]
    public void LevelLoadsTheSceneOfItsRoute(string button, int scene)
    {
        menuscript menu = Load(15, 0);
        // Passing scene + 10 keeps the level number apart from the scene index. For example,
        // levels2 gets 13, loads scene 3 and reports level 13.
        typeof(menuscript).GetMethod(button).Invoke(menu, new object[] { scene + 10 });
        Assert.Equal("load scene " + scene, Last());
        Assert.Equal("shown: loading hud quitpanel soundbtn | paused: False | level: " + (scene + 10), Frame(menu));
    }

    [Fact]
    public void ShowlevelOpensTheRoutePanelOnce()
    {
        // showlevel is static, so it is set before Load. Start is expected to open the route panel
        // and clear the flag.
        menuscript.showlevel = true;
        menuscript menu = Load(15, 0);
        Assert.StartsWith("shown: environmentpanel quitpanel soundbtn |", Frame(menu));
        Assert.False(menuscript.showlevel);
        Frame(menu);
        // Splitting on the text gives one more piece than it has occurrences. A count of 2
        // therefore means exactly one interstitial, so the second frame did not open the panel
        // again.
        Assert.Equal(2, output.ToString().Split("ad: interstitial").Length);
    }

    [Fact]
    public void SoundButtonsFollowTheSavedSetting()
    {
        menuscript menu = Load(15, 0);
        menu.soundon();
        // soundon pauses audio and swaps soundbtn for mutebtn. soundoff reverses this and also
        // re-enables aud1, which was disabled on purpose just before.
        Assert.StartsWith("shown: hud quitpanel mutebtn | paused: True |", Frame(menu));
        menu.aud1.enabled = false;
        menu.soundoff();
        Assert.StartsWith("shown: hud quitpanel soundbtn | paused: False |", Frame(menu));
        Assert.True(menu.aud1.enabled);
        menu = Load(15, 2);
        // With a saved sound value of 2, both sound buttons stay visible.
        Assert.StartsWith("shown: hud quitpanel soundbtn mutebtn | paused: False |", Frame(menu));
    }

    [Fact]
    public void LinksOpenTheStoreAndPrivacyPages()
    {
        menuscript menu = Load(15, 0);
        menu.more();
        Assert.StartsWith("open URL https://play.google.com/store/apps/developer?id=", Last());
        menu.privacy();
        Assert.Equal("open URL https://game-privacy.example/privacy-policy.html", Last());
    }

    [Fact]
    public void QuitDialogClosesOrQuits()
    {
        menuscript menu = Load(15, 0);
        menu.no();
        // no hides only quitpanel. yes ends with the "quit" line that the stub prints.
        Assert.StartsWith("shown: hud soundbtn |", Frame(menu));
        menu.yes();
        Assert.Equal("quit", Last());
    }
}
