/*
 * Plays the decorate stage, loaded directly as scene 7. SpriteOf reads the sprite name an object
 * shows. One test fits tyres, a sticker and a light and then checks that NextBtn loads nothing but
 * logs a request for scene 8. The other cycles the sticker through all five choices.
 */
using UnityEngine;
using Xunit;

public class DecorateTests
{
    static Game Enter()
    {
        Game game = new Game();
        Host.Load(7);
        game.Run("wait 2");
        return game;
    }

    static string SpriteOf(string name) { return Game.Find(name).GetComponent<tk2dSprite>().CurrentSpriteName; }

    [Fact]
    public void TheStagePlaysThroughAndAsksForSceneEight()
    {
        Game game = Enter();
        game.Run("tap Tyre3");
        // Tapping a tyre before TyreBtn has opened the tyre choice leaves Tre2 as it was.
        Assert.Equal("Tre2", SpriteOf("Tre2"));
        game.Run("tap TyreBtn", "wait 1.2", "tap Tyre3");
        Assert.Equal("Fornt3", SpriteOf("Tre2"));
        Assert.Equal("Back3", SpriteOf("Tre3"));
        game.Run("tap StickerBtn", "tap LightBtn", "wait 1.5");
        Assert.Equal("Sticker2", SpriteOf("Sticker"));
        Assert.Equal("Light2", SpriteOf("Light"));
        // No scene load answers, the log names Scene 8, and loadedLevel stays 7.
        Assert.Equal("", game.Next());
        Assert.Contains("Scene 8", game.Log);
        Assert.Equal(7, Application.loadedLevel);
    }

    [Fact]
    public void TheStickerGoesRound()
    {
        Game game = Enter();
        // The first tap gives Sticker2, and the fifth wraps round from Sticker5 to Sticker1.
        foreach (string sticker in new[] { "Sticker2", "Sticker3", "Sticker4", "Sticker5", "Sticker1" })
        {
            game.Run("tap StickerBtn");
            Assert.Equal(sticker, SpriteOf("Sticker"));
        }
    }
}
