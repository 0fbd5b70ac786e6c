/*
 * Drives a scripted play session through the wash steps of level 4 and checks the results through
 * named scene objects. Enter brushes, soaps and opens the water tool, and each test continues from
 * that shared state.
 */
using UnityEngine;
using Xunit;

public class WashTests
{
    static Game Enter()
    {
        Game game = new Game();
        Host.Load(4);
        game.Run("wait 2", "tap Boxs", "wait 1.5", "tap BrushBtn", "wait 1.2");
        game.Drag("Brush", 0f, -1f);
        game.Run("wait 2.5", "release");
        // Brushing must leave Dust2 fully transparent before soap starts.
        Assert.True(Game.Alpha("Dust2") <= 0f);
        game.Run("wait 1.2", "tap SoapBtn", "wait 1.2", "press Soap");
        // 130 pairs of moves keep the pressed soap rubbing between two nearby points.
        for (int i = 0; i < 130; i++) game.Run("move 0 -1.5", "move 0.1 -1.4");
        game.Run("release", "wait 1.2", "tap WaterBtn", "wait 1.2");
        return game;
    }

    [Fact]
    public void TheStagePlaysThroughToThePaintStage()
    {
        Game game = Enter();
        Assert.True(Game.Alpha("Dust3") <= 0f);
        Transform bubbles = Game.Find("RemBubbles").transform;
        // A range, not one count, allows some spread in bubble count.
        Assert.InRange(bubbles.childCount, 60, 66);
        Assert.Equal("BBL1", bubbles.GetChild(0).name);
        Assert.Equal("BBL3", bubbles.GetChild(1).name);
        game.Drag("WaterGun", 0f, -1.2f);
        game.Run("wait 2.5", "release");
        Assert.True(Game.Alpha("Dust4") <= 0f);
        Assert.True(Game.Alpha("BBL1") <= 0.01f);
        game.Run("wait 1.2", "tap CleanerBtn", "wait 1.2");
        game.Drag("Cleaner", 0f, -1f);
        game.Run("wait 2.5", "release");
        Assert.True(Game.Alpha("Dust1") <= 0f);
        game.Run("wait 3");
        // After the cleaner and a final wait, the game is expected to report level 5.
        Assert.Equal("level 5\n", game.Next());
    }

    [Fact]
    public void TheWaterGunStaysAboveItsLine()
    {
        Game game = Enter();
        game.Drag("WaterGun", 3f, -1.5f, 3f, -2f, 3f, -3f);
        // The drag continued below -1.5, but the gun must stay near its start.
        Game.Near(3f, -1.5f, "WaterGun");
    }
}
