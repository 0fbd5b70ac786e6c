// The stage scenes 2-7 (see Scenes.cs).
using UnityEngine;

public static partial class Scenes
{
    // The tool box that slides in: Boxs, then four tool buttons, each a name and its message.
    static void Tools(GameObject level, params string[] buttons)
    {
        // The four tool buttons form a 2 by 2 grid: i % 2 * 1.8 - 0.9 gives x -0.9 or 0.9, and the
        // integer i / 2 gives y 1.2 for i 0 and 1, and 2.2 for i 2 and 3. Fewer than eight strings
        // throw IndexOutOfRangeException; extra ones are ignored.
        GameObject tools = Obj("Tools", 9f, -0.2f);
        Button("Boxs", 0f, 0f, level, "boxOpen", null, tools);
        for (int i = 0; i < 4; i++) Button(buttons[2 * i], i % 2 * 1.8f - 0.9f, 1.2f + i / 2, level, buttons[2 * i + 1], null, tools);
    }

    // Scene 6, the engine stage (Level1). Engine holds what Level1 finds only after bonet2Open.
    static void Engine()
    {
        GameObject level = Obj("Level1", 0f, 0f);
        GameObject engine = Obj("Engine", 0f, 0f).With<AudioSource>();
        // The field is set during the build, and Start runs only in the next Frame, so Level1
        // already has Engine when it starts.
        level.AddComponent<Level1>().Engine = engine;
        // The shared guide arrow starts at the origin with alpha 0; Paint.downArrow shows the
        // pattern for moving it and making it visible.
        Sprite("Arrow", 0f, 0f, null, 0f);
        Sprite("Bonet", -2f, 0.8f);
        Button("Engen", -2f, -0.2f, level, "engenOpen");
        Sprite("Oil", 1.3f, 0.4f);
        Sprite("Water", -2.4f, -1.2f);
        Sprite("Spark", 0f, 0f);
        Sprite("DepthMask", 5.96f, 2.97f);
        Particle("TaskParticle", 0f, 0f);
        Particle("DustParticle", 0f, 0f);
        Tools(level, "BlowerBtn", "blowerBtn", "WeldBtn", "weldBtn", "HammerBtn", "hammerBtn", "CMBtn", "machineBtn");
        // Each tool sprite is parked at x -8 in the stage scenes.
        Sprite("Blower", -8f, 0.42f).Anim("BlowerAnim").With<AudioSource>();
        GameObject welding = Sprite("Welding", -8f, 0.66f).With<AudioSource>();
        // Welding has no box of its own; only this 0.3 by 0.3 child box takes part in the host's
        // trigger pass, tested against boxes such as Crack's 0.5 by 0.5.
        Solid("WeldingFire", -0.5f, -0.3f, welding, 0.3f, 0.3f).With<CollisionScript>();
        Sprite("Hammer", -8f, -0.32f);
        Sprite("ScrewMachine", -8f, 0.43f).With<AudioSource>();
        // The inner Sprite call runs first, so OilBottle exists and becomes Lid's parent; its
        // PourAnim plays once.
        Sprite("Lid", 0f, 0.4f, Sprite("OilBottle", -8f, -0.12f).Anim("PourAnim", false));
        Sprite("WaterBottle", -8f, -0.12f);
        Sprite("OilAreaLid", 1.42f, 1.2f);
        Sprite("WaterAreaLid", -1.54f, -1.2f);
        Sprite("Connector1", -8f, -0.14f);
        Sprite("Connector2", -8f, -0.14f);
        // The objects from here on are children of Engine, so they move and go inactive with it.
        Sprite("Dust", 0f, -0.6f, engine);
        Solid("Crack", -0.23f, -0.7f, engine, 0.5f, 0.5f);
        Sprite("Wires", -1.2f, 0.6f, engine);
        Sprite("Wires2", -1.2f, 0.6f, engine);
        // Two Anim calls give one animator two clips, because Anim adds the animator only when it
        // is missing.
        Sprite("Patch", -1.36f, -1f, engine).Anim("Patch1Anim", false).Anim("Patch2Anim", false);
        Button("NetBoxClose", -2.09f, -0.73f, level, "lidOp", null, engine);
        Button("Net", -2.02f, -0.9f, level, "change", null, engine);
        Sprite("Net2", -5.5f, -0.9f, engine);
        Sprite("Filler", 5.38f, 1.21f, engine);
        Sprite("Wire1", -1.45f, 0f, engine);
        Sprite("Wire2", -2.09f, 1.09f, engine);
        // NextBtn sends nothing on touch down and "nextScene" on touch up. It waits at x 9; Paint,
        // for one, tweens its own to x 3.45.
        Button("NextBtn", 9f, 0f, level, null, "nextScene");
    }

    // Scene 2, the body stage (Level2).
    static void Body()
    {
        GameObject level = Obj("Level2", 0f, 0f).With<Level2>();
        Sprite("Arrow", 0f, 0f, null, 0f);
        // Each arrow stands 0.6 above the crack with the same x (-1.5, 0.3, 2).
        Sprite("Arrow1", -1.5f, -0.4f).With<DownArrowEffect>();
        Sprite("Arrow2", 0.3f, -0.4f).With<DownArrowEffect>();
        Sprite("Arrow3", 2f, -0.4f).With<DownArrowEffect>();
        Solid("Crack1", -1.5f, -1f, null, 0.5f, 0.5f);
        Solid("Crack2", 0.3f, -1f, null, 0.5f, 0.5f);
        Solid("Crack3", 2f, -1f, null, 0.5f, 0.5f);
        Sprite("Spark", 0f, 0f);
        Sprite("Oil", -0.36f, -2.5f);
        Sprite("Dent1", -1.6f, -0.8f);
        Sprite("Dent2", 0.4f, -1.7f);
        Sprite("Dent3", -1f, -1.8f);
        Sprite("Morror1", 1.7f, -1.7f);
        Particle("TaskParticle", 0f, 0f);
        Tools(level, "WeldBtn", "weldBtn", "TowelBtn", "towelBtn", "HammerBtn", "hammerBtn", "PumpBtn", "pumpBtn");
        GameObject welding = Sprite("Welding", -8f, 0.9f).With<AudioSource>();
        Solid("WeldingFire", -0.5f, -0.3f, welding, 0.3f, 0.3f).With<CollisionScript>();
        Sprite("Towel", -8f, -0.32f);
        Sprite("Hammer", -8f, -0.32f);
        // Pump is built first, as the argument, at (-8, -2.43); the Handle button is its child, so
        // it rides with the pump at that local offset.
        Button("Handle", 0.3178887f, 0.5110364f, level, "airFill", null, Sprite("Pump", -8f, -2.43f));
        Button("NextBtn", 9f, 0f, level, null, "nextScene");
    }

    // Scene 3, the tyre stage (Level3). punct holds the puncture close-up, inactive at the start.
    static void Tyre()
    {
        GameObject level = Obj("Level3", 0f, 0f);
        GameObject punct = Obj("Punct", 0f, 0f);
        // Level3 is given Punct during the build, before its Start runs.
        level.AddComponent<Level3>().punct = punct;
        Sprite("Arrow", 0f, 0f, null, 0f);
        Sprite("Layer", 0f, 0f);
        GameObject car = Sprite("Car", 0f, 0f);
        // The Car child Tyre2 sends "puntureTure" to Level3 on touch down.
        Button("Tyre2", -1.2f, -1.77f, level, "puntureTure", null, car);
        Sprite("Patch", -1.17f, -1.77f);
        GameObject jeck = Sprite("Jeck", -3.85f, -2.28f);
        Sprite("JeckRod", 0f, 0f, jeck);
        Button("Handle2", 0f, 0.6f, level, "carD", null, jeck);
        Particle("TaskParticle", 0f, 0f);
        Tools(level, "PickerBtn", "pickerBtn", "RetiBtn", "retiBtn", "DroperBtn", "droperBtn", "PumpBtn", "pumpBtn");
        Sprite("CrewOpen", -8f, 0.39f).With<AudioSource>();
        Sprite("Picker", -8f, 0.61f);
        Sprite("Reti", -8f, 0.61f);
        GameObject droper = Sprite("Droper", -8f, 0.61f);
        Sprite("Drop1", 0f, -0.5f, droper);
        Sprite("Drop2", 0f, -0.5f, droper);
        Sprite("Chiper", -8f, 0.61f);
        Button("Handle", 0.51f, 1.825834f, level, "airFill", null, Sprite("Pump", -8f, -1.17f));
        Sprite("Puncture", 0f, 0f, punct);
        // Sprite returns the object, so Bg2 can be scaled to 0.1 right after it is made.
        Sprite("Bg2", 0f, 0f, punct).transform.localScale = new Vector3(0.1f, 0.1f, 1f);
        Sprite("Tyre", 0f, 0f, punct);
        Sprite("Pin", 0.46f, -0.28f, punct).Anim("PinAnim");
        Sprite("Cream", 0.32f, -0.11f, punct);
        Sprite("Clean", 0.4f, -0.2f, punct, 0f);
        // Unlike the other stages, this NextBtn sends "nextSet" on touch up.
        Button("NextBtn", 9f, 0f, level, null, "nextSet");
    }

    // Scene 4, the wash stage (Level4). "Bubble" is the template of the soap bubbles.
    static void Wash()
    {
        GameObject level = Obj("Level4", 0f, 0f).With<Level4>();
        Sprite("Arrow", 0f, 0f, null, 0f);
        Sprite("Dust1", 0f, -1f);
        Sprite("Dust2", 0f, -1f);
        Sprite("Dust3", 0f, -1f);
        Sprite("Dust4", 0f, -1f);
        Sprite("Bubble", 0f, 8f);
        // RemBubbles is an empty object with no components.
        Obj("RemBubbles", 0f, 0f);
        Particle("DustParticle", 0f, -1f);
        Particle("BubbleParticle", 0f, -1f);
        Particle("ShineParticle", 0f, -1f);
        Particle("TaskParticle", 0f, -1f);
        Tools(level, "BrushBtn", "brushBtn", "SoapBtn", "soapBtn", "WaterBtn", "waterBtn", "CleanerBtn", "cleanerBtn");
        Sprite("Brush", -8f, 0.69f).Anim("BrushAnim");
        Sprite("Soap", -8f, 0.69f).With<AudioSource>();
        Sprite("WaterGun", -8f, 0.24f).Anim("WaterAnim").With<AudioSource>();
        Sprite("Cleaner", -8f, -0.68f).With<AudioSource>();
        Button("NextBtn", 9f, 0f, level, null, "nextScene");
    }

    // Scene 5, the paint stage (Paint): each can fills its panel, FP, MP or BP.
    static void PaintStage()
    {
        GameObject level = Obj("Paint", 0f, 0f).With<Paint>();
        Sprite("Arrow", 0f, 0f, null, 0f);
        // The three panels start invisible (alpha 0) in a row at y -1.23.
        Sprite("FP", 2.42f, -1.23f, null, 0f);
        Sprite("MP", 1.02f, -1.23f, null, 0f);
        Sprite("BP", -0.5f, -1.23f, null, 0f);
        for (int i = 1; i <= 3; i++)
        {
            // The cans stack at x -3.5: y = 2.7 - 1.2 * i gives 1.5, 0.3 and -0.9 for i = 1, 2, 3.
            Sprite("Paint" + i, -3.5f, 2.7f - 1.2f * i).With<Drag>().With<ScaleBtnEffect>();
            Particle("Color" + i + "Particle", 0f, 0f);
        }
        Particle("TaskParticle", 0f, -1.23f);
        Button("NextBtn", 9f, 0f, level, null, "nextScene");
    }

    // Scene 7, the decorate stage (Level5): the tyre box holds the buttons Tyre1-Tyre8.
    static void Decorate()
    {
        GameObject level = Obj("Level5", 0f, 0f).With<Level5>();
        // This adds 16 names, then 10 more, to the static collection. Art skips names already
        // present, so loading the scene again adds no duplicates.
        for (int i = 1; i <= 8; i++) Art("Fornt" + i, "Back" + i);
        for (int i = 1; i <= 5; i++) Art("Sticker" + i, "Light" + i);
        Button("TyreBtn", -6.53f, 0.8f, level, "tBtn");
        Button("LightBtn", -6.53f, -0.65f, level, "lBtn");
        Button("StickerBtn", -6.53f, -2.09f, level, "sBtn");
        GameObject box = Sprite("Box", 7.15f, -0.48f);
        // For i = 1 to 8, x is -0.75 or 0.75 as i alternates, and the integer (i - 1) / 2 steps y
        // through 1.5, 0.5, -0.5 and -1.5; Tyre8 lands at (0.75, -1.5). Each button passes its i
        // as the argument to "tyres".
        for (int i = 1; i <= 8; i++) Button("Tyre" + i, -0.75f + (i - 1) % 2 * 1.5f, 1.5f - (i - 1) / 2, level, "tyres", null, box, i);
        Sprite("Tre2", 1.9f, -1.6f);
        Sprite("Tre3", -1.7f, -1.6f);
        Sprite("Light", 2.5f, -0.3f);
        Sprite("Sticker", 0f, -0.5f);
        Particle("TaskParticle", 0f, 0f);
        Button("NextBtn", 9f, 0f, level, null, "nextScene");
    }
}
