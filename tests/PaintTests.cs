/*
 * Plays the paint stage, loaded directly as scene 5. Each can is held over its panel (FP, MP, BP)
 * until the panel is fully painted; after the third, NextBtn loads level 7. The other test
 * releases a can after one second and checks that it returns home pulsing and that the panel keeps
 * its partial paint.
 */
using UnityEngine;
using Xunit;

public class PaintTests
{
    static Game Enter()
    {
        Game game = new Game();
        Host.Load(5);
        game.Run("wait 1");
        return game;
    }

    [Fact]
    public void TheStagePlaysThroughToTheDecorateStage()
    {
        Game game = Enter();
        string[] panels = { "FP", "MP", "BP" };
        float[] x = { 2.4f, 1f, -0.5f };
        for (int i = 0; i < 3; i++)
        {
            // NextBtn waits off screen at x = 9 until all three panels are painted; Game.Next
            // expects it at 3.45.
            Game.Near(9f, 0f, "NextBtn");
            game.Drag("Paint" + (i + 1), x[i], -1.2f);
            game.Run("wait 2.5", "release");
            Assert.True(Game.Alpha(panels[i]) >= 1f);
            Assert.Null(Game.Find("Paint" + (i + 1)).GetComponent<Drag>());
        }
        game.Run("wait 1");
        Assert.Equal("level 7\n", game.Next());
    }

    [Fact]
    public void ACanReleasedEarlyGoesHomePulsingAndThePanelKeepsItsPaint()
    {
        Game game = Enter();
        game.Drag("Paint2", 1f, -1.2f);
        game.Run("wait 1", "release", "wait 0.3");
        float paint = Game.Alpha("MP");
        // One second of the 2.5 that fill a panel leaves MP at roughly half alpha, between 0.4 and
        // 0.6.
        Assert.InRange(paint, 0.4f, 0.6f);
        Game.Near(-3.5f, 0.3f, "Paint2");
        Assert.NotNull(Game.Find("Paint2").GetComponent<ScaleBtnEffect>());
        Assert.True(Game.Find("Paint2").transform.localScale.x > 1f);
        game.Run("wait 1");
        // Once released, the can adds no more paint: the alpha a second later equals the one read
        // at release.
        Assert.Equal(paint, Game.Alpha("MP"));
        Game.Near(9f, 0f, "NextBtn");
    }
}
