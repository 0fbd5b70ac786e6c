/*
 * Plays the engine stage. Enter goes from the menu through PlayBtn and Engen to the blower. The
 * first test then blows the dust, welds the crack, hammers, screws, closes the net box, pours oil
 * and water and joins both connectors, until NextBtn loads level 2 and sets scene2. The second
 * drops the blower outside its target and checks that it goes back.
 */
using UnityEngine;
using Xunit;

public class EngineTests
{
    static Game Enter()
    {
        Game game = new Game();
        game.Run("tap PlayBtn", "wait 1", "tap Engen", "wait 2.5", "tap Boxs", "wait 1.5", "tap BlowerBtn", "wait 2");
        return game;
    }

    [Fact]
    public void TheStagePlaysThroughToTheBodyStage()
    {
        Game game = Enter();
        // Held at the origin for 2.5 seconds, the blower clears the dust to alpha 0 or below and
        // loses its Drag component, so it can no longer be dragged.
        game.Drag("Blower", 0f, 0f);
        game.Run("wait 2.5", "release");
        Assert.True(Game.Alpha("Dust") <= 0f);
        Assert.Null(Game.Find("Blower").GetComponent<Drag>());
        game.Run("wait 1.5", "tap WeldBtn", "wait 2");
        game.Drag("Welding", 0.27f, -0.4f);
        game.Run("wait 2.5", "release");
        Assert.Null(Game.Find("Crack"));
        game.Run("wait 1.5", "tap HammerBtn", "wait 1");
        game.Drag("Hammer", 0.8f, -0.8f);
        game.Run("release", "wait 5");
        Assert.Equal(1f, Game.Alpha("Wires2"));
        Assert.Equal(0f, Game.Alpha("Wires"));
        game.Run("tap CMBtn", "wait 1");
        game.Drag("ScrewMachine", -1f, -1f);
        game.Run("release", "wait 1.5", "tap NetBoxClose", "wait 1", "tap Net", "wait 8");
        // After tapping Net and waiting 8 seconds, Net2 must be within 0.01 of this point.
        Game.Near(-2.070601f, -0.9047611f, "Net2");
        game.Drag("OilBottle", 1.3f, 1f);
        game.Run("release", "wait 4");
        Assert.Equal("oil bottle without lid", Game.Find("OilBottle").GetComponent<tk2dSprite>().CurrentSpriteName);
        game.Drag("WaterBottle", -2f, -1.5f);
        game.Run("release", "wait 3.5");
        game.Drag("Connector1", -1.5f, 0f);
        game.Run("release", "wait 1");
        game.Drag("Connector2", -2f, 1f);
        game.Run("release");
        Assert.Equal("wire4", Game.Find("Connector2").GetComponent<tk2dSprite>().CurrentSpriteName);
        game.Run("wait 3.5");
        // Once both connectors are joined and 3.5 seconds pass, Level1's engine object is
        // inactive.
        Assert.False(Game.Find("Level1").GetComponent<Level1>().Engine.activeSelf);
        Assert.Equal("level 1\nlevel 2\n", game.Next());
        Assert.True(GameManager.Instance.scene2);
    }

    [Fact]
    public void AToolReleasedOutsideItsRectangleGoesHomeAndTheArrowReturns()
    {
        Game game = Enter();
        // (5, 3) lies outside the blower's target. After release, the blower returns to its start,
        // the arrow returns too, the dust stays at full alpha and the blower keeps its Drag.
        game.Drag("Blower", 5f, 3f);
        game.Run("wait 1", "release");
        Game.Near(-2.703523f, 0.4188174f, "Blower");
        Game.Near(-3.38f, 1.42f, "Arrow");
        Assert.Equal(1f, Game.Alpha("Dust"));
        Assert.NotNull(Game.Find("Blower").GetComponent<Drag>());
    }
}
