/*
 * Checks the main menu. On first entry the logo shows and the buttons slide in to the points in
 * MenuInPlace. A later entry skips the logo. PlayBtn loads level 1 and then level 6. PlayBtn does
 * nothing while the exit dialog flag is set. RateBtn only writes a "Store:" line to the error log
 * that Game captures.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
    static void MenuInPlace()
    {
        Game.Near(11.82813f, -1.78f, "PlayBtn");
        Game.Near(10.73f, -2.53f, "RateBtn");
        Game.Near(12.92f, -2.53f, "MoreBtn");
    }

    [Fact]
    public void FirstEntryShowsTheLogoThenTheIntroBringsTheButtonsIn()
    {
        Game game = new Game();
        game.Run("wait 0.5");
        Assert.True(Game.Find("BgSound").GetComponent<AudioSource>().isPlaying);
        Assert.Equal(1f, Game.Alpha("LogoObject"));
        // Before the intro has run, PlayBtn waits above the screen at y = 5. By the thirtieth
        // second it has come down to y = -1.78.
        Game.Near(11.82813f, 5f, "PlayBtn");
        game.Run("wait 30");
        Assert.Equal(0f, Game.Alpha("LogoObject"));
        MenuInPlace();
    }

    [Fact]
    public void LaterEntrySkipsTheLogo()
    {
        Game game = new Game();
        game.Run("wait 30");
        // Loading scene 0 again after the first 30 seconds counts as a later entry, so after half
        // a second the logo is already at alpha 0.
        Host.Load(0);
        game.Run("wait 0.5");
        Assert.Equal(0f, Game.Alpha("LogoObject"));
        Game.Near(0f, 0f, "MainMenu");
        // Half a second in, Tyre1 has turned to a z angle between -110 and -90 degrees.
        Assert.InRange(Game.Find("Tyre1").transform.localRotation.eulerAngles.z, -110f, -90f);
        game.Run("wait 20");
        MenuInPlace();
    }

    [Fact]
    public void PlayOpensTheEngineStageThroughTheMap()
    {
        Game game = new Game();
        Assert.Equal("level 1\nlevel 6\n", game.Run("tap PlayBtn").Replace("\r", ""));
        Assert.False(GameManager.Instance.scene2);
    }

    [Fact]
    public void PlayIsIgnoredWhileTheExitDialogIsOpen()
    {
        Game game = new Game();
        // With the exit dialog flag set, the tap gives no scene load and loadedLevel stays 0.
        GameManager.Instance.b_ExitDialogEnable = true;
        Assert.Equal("", game.Run("tap PlayBtn", "wait 0.1"));
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void RateAsksTheStoreAndMoreDoesNothing()
    {
        Game game = new Game();
        Assert.Equal("", game.Run("tap RateBtn", "tap MoreBtn"));
        Assert.Contains("Store:", game.Log);
        Assert.Equal(0, Application.loadedLevel);
    }
}
