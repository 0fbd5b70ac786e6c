/*
 * Plays the body stage through the Game helper. Enter sets GameManager's scene2 flag and loads
 * scene 1, which must answer by loading level 2, and then opens the welder. Weld holds the welder
 * over one crack and checks that the crack is gone. One test welds all three cracks, wipes the
 * oil, hammers four dents and pumps the handle until level 3 loads. The other leaves crack 2
 * unwelded and checks that the stage does not go on.
 */
using UnityEngine;
using Xunit;

public class BodyTests
{
    static Game Enter()
    {
        Game game = new Game();
        GameManager.Instance.scene2 = true;
        Host.Load(1);
        // The answer to the wait is the scene loads the player saw. Carriage returns are dropped
        // so that the check holds under either newline convention.
        Assert.Equal("level 2\n", game.Run("wait 2").Replace("\r", ""));
        game.Run("tap Boxs", "wait 1.5", "tap WeldBtn", "wait 2");
        return game;
    }

    static void Weld(Game game, int crack)
    {
        // 2.5 seconds over a crack welds it: Find then gives null for the crack, and its arrow's
        // alpha is 0.
        game.Run("wait 2.5");
        Assert.Null(Game.Find("Crack" + crack));
        Assert.Equal(0f, Game.Alpha("Arrow" + crack));
    }

    [Fact]
    public void TheStagePlaysThroughToTheTyreStage()
    {
        Game game = Enter();
        game.Drag("Welding", -1f, -0.7f);
        game.Run("wait 1");
        // After one second held over crack 1, the welder's sound has played for about one second,
        // give or take 0.1.
        Assert.InRange(Game.Find("Welding").GetComponent<AudioSource>().time, 0.9f, 1.1f);
        Weld(game, 1);
        game.Drag("Welding", 0.8f, -0.7f);
        Weld(game, 2);
        game.Drag("Welding", 2.5f, -0.7f);
        Weld(game, 3);
        game.Run("release", "wait 1.5", "tap TowelBtn", "wait 1");
        game.Drag("Towel", -0.4f, -2.5f);
        game.Run("wait 2.5", "release");
        Assert.True(Game.Alpha("Oil") <= 0f);
        game.Run("wait 1.5", "tap HammerBtn", "wait 1");
        // Each pair is an x, y point. Drag takes the array as its params points, so the hammer
        // moves to one dent, is released and is given 3.5 seconds.
        float[][] dents = { new[] { -1f, -1.8f }, new[] { 0.5f, -1.7f }, new[] { 1.7f, -1.7f }, new[] { -1.5f, -1f } };
        foreach (float[] dent in dents)
        {
            game.Drag("Hammer", dent);
            game.Run("release", "wait 3.5");
        }
        Assert.Equal(0f, Game.Alpha("Dent1") + Game.Alpha("Dent2") + Game.Alpha("Dent3"));
        Assert.Equal("mirror", Game.Find("Morror1").GetComponent<tk2dSprite>().CurrentSpriteName);
        game.Run("wait 1.5", "tap PumpBtn", "wait 1");
        // The handle is tapped five times. After each of the first four taps it is still enabled;
        // after the fifth, and five seconds, it is disabled.
        foreach (string wait in new[] { "wait 1.2", "wait 1.8", "wait 1.2", "wait 1.2" })
        {
            game.Run("tap Handle", wait);
            Assert.True(Game.On("Handle"));
        }
        game.Run("tap Handle", "wait 5");
        Assert.False(Game.On("Handle"));
        // NextBtn answers with a load of level 1 and then of level 3.
        Assert.Equal("level 1\nlevel 3\n", game.Next());
        Assert.True(GameManager.Instance.scene3);
    }

    [Fact]
    public void TwoCracksOfThreeDoNotFinishTheWeld()
    {
        Game game = Enter();
        game.Drag("Welding", -1f, -0.7f);
        Weld(game, 1);
        game.Drag("Welding", 2.5f, -0.7f);
        Weld(game, 3);
        // With crack 2 untouched, the welder can still be dragged, the towel button stays disabled
        // and weldAll stays false.
        game.Run("release", "wait 3");
        Assert.NotNull(Game.Find("Welding").GetComponent<Drag>());
        Assert.False(Game.On("TowelBtn"));
        Assert.False(GameManager.Instance.weldAll);
    }
}
