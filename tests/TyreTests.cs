/*
 * Plays the tyre stage. Enter sets scene3 and loads scene 1, which must answer by loading level 3.
 * It then drags CrewOpen, taps Tyre2, opens the box, uses the picker and opens the rasp. The first
 * test rasps, drops cream, chips, pumps, swaps the tyre and jacks the car until NextBtn loads
 * level 4. The second holds the rasp still.
 */
using UnityEngine;
using Xunit;

public class TyreTests
{
    static Game Enter()
    {
        Game game = new Game();
        GameManager.Instance.scene3 = true;
        Host.Load(1);
        Assert.Equal("level 3\n", game.Run("wait 2").Replace("\r", ""));
        game.Drag("CrewOpen", -1.1f, -1.7f);
        game.Run("release", "wait 5", "tap Tyre2", "wait 2.5", "tap Boxs", "wait 1.5", "tap PickerBtn", "wait 1.5");
        game.Drag("Picker", 0.5f, 0f);
        game.Run("release", "wait 2.5", "tap RetiBtn", "wait 1");
        return game;
    }

    [Fact]
    public void TheStagePlaysThroughToTheWashStage()
    {
        Game game = Enter();
        Assert.Equal("plass2", Game.Find("Picker").GetComponent<tk2dSprite>().CurrentSpriteName);
        game.Run("press Reti");
        // The rasp is rubbed by moving it between two points 260 times in all. Only this movement
        // fills Clean, which must then reach full alpha.
        for (int i = 0; i < 130; i++) game.Run("move 0.5 0", "move 0.6 0.1");
        Assert.True(Game.Alpha("Clean") >= 1f);
        Assert.Null(Game.Find("Reti").GetComponent<Drag>());
        game.Run("release", "wait 2", "tap DroperBtn", "wait 1");
        game.Drag("Droper", 0.5f, 0f);
        game.Run("release", "wait 4.5");
        // Four and a half seconds after the dropper is released, the cream has grown to a scale x
        // of exactly 1.
        Assert.Equal(1f, Game.Find("Cream").transform.localScale.x);
        game.Drag("Chiper", 0.5f, 0f);
        game.Run("release", "wait 0.2", "tap PumpBtn", "wait 1", "tap Handle", "wait 1.2", "tap Handle", "wait 1.2", "tap Handle", "wait 4");
        Assert.Equal("tube 1", Game.Find("Tyre").GetComponent<tk2dSprite>().CurrentSpriteName);
        game.Run("tap NextBtn", "wait 2.5");
        Assert.Null(Game.Find("Puncture"));
        Game.Near(-2.873628f, -2.45758f, "Tyre2");
        game.Drag("Tyre2", -1.2f, -1.8f);
        game.Run("release", "wait 1", "tap Handle2", "wait 2.2", "tap Handle2", "wait 4");
        // After the two handle taps, the car is tilted to a z angle of 3.82, compared to three
        // decimal places.
        Assert.Equal(3.82f, Game.Find("Car").transform.localRotation.eulerAngles.z, 3);
        Assert.Equal("level 1\nlevel 4\n", game.Next());
        Assert.True(GameManager.Instance.scene4);
    }

    [Fact]
    public void TheRaspHeldStillDoesNotFillClean()
    {
        Game game = Enter();
        // With the rasp held at one point for three seconds, Clean stays below alpha 0.02 and the
        // rasp keeps its Drag.
        game.Drag("Reti", 0.5f, 0f);
        game.Run("wait 3");
        Assert.True(Game.Alpha("Clean") < 0.02f);
        Assert.NotNull(Game.Find("Reti").GetComponent<Drag>());
    }
}
