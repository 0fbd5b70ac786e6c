// The host's part: what the scenes hold (Unity would load them from its scene files). One builder
// for each build index 0-7: the objects that the scripts find while the scene is loaded, with the
// components they get from them, and the state the scripts leave to the scene.
using UnityEngine;

public static partial class Scenes
{
    // The art: one sprite collection holding every sprite name the scripts ask for. A sprite
    // made here without a sprite name shows one named after its object.
    static readonly tk2dSpriteCollectionData art = new tk2dSpriteCollectionData
    {
        spriteNames = { "tool box open", "tool box close", "blower0", "oil bottle without lid", "wire1", "wire4", "mirror",
            "plass2", "tube 1", "water gun3" }
    };

    public static void Register()
    {
        Host.Register(0, Menu);
        Host.Register(1, () => Obj("Map", 0f, 0f).With<Map>());
        Host.Register(2, Body);
        Host.Register(3, Tyre);
        Host.Register(4, Wash);
        Host.Register(5, PaintStage);
        Host.Register(6, Engine);
        Host.Register(7, Decorate);
    }

    static GameObject Obj(string name, float x, float y, GameObject parent = null)
    {
        GameObject go = new GameObject(name);
        if (parent != null) go.transform.parent = parent.transform;
        go.transform.localPosition = new Vector3(x, y, 0f);
        return go;
    }

    static GameObject Sprite(string name, float x, float y, GameObject parent = null, float alpha = 1f, string sprite = null)
    {
        GameObject go = Obj(name, x, y, parent);
        sprite = sprite ?? name;
        Art(sprite);
        tk2dSprite s = go.AddComponent<tk2dSprite>();
        s.Collection = art;
        s.SetSprite(art.GetSpriteIdByName(sprite));
        s.color = new Color(1f, 1f, 1f, alpha);
        return go;
    }

    static void Art(params string[] names)
    {
        foreach (string name in names) if (!art.spriteNames.Contains(name)) art.spriteNames.Add(name);
    }

    // A sprite that the mouse can press: a box of w by h around it.
    static GameObject Solid(string name, float x, float y, GameObject parent = null, float w = 1f, float h = 1f)
    {
        GameObject go = Sprite(name, x, y, parent);
        go.AddComponent<BoxCollider>().size = new Vector3(w, h, 0f);
        return go;
    }

    static GameObject Button(string name, float x, float y, GameObject target, string down, string up = null, GameObject parent = null, object argument = null)
    {
        GameObject go = Solid(name, x, y, parent);
        tk2dButton button = go.AddComponent<tk2dButton>();
        button.targetObject = target;
        button.TouchDown = down;
        button.TouchUp = up;
        button.argument = argument;
        return go;
    }

    static GameObject With<T>(this GameObject go) where T : Component, new()
    {
        go.AddComponent<T>();
        return go;
    }

    static GameObject Anim(this GameObject go, string clip, bool loop = true)
    {
        if (go.GetComponent<tk2dSpriteAnimator>() == null) go.AddComponent<tk2dSpriteAnimator>();
        go.GetComponent<tk2dSpriteAnimator>().clips.Add(new tk2dSpriteAnimationClip
        {
            name = clip, frames = 10, fps = 10f,
            wrapMode = loop ? tk2dSpriteAnimationClip.WrapMode.Loop : tk2dSpriteAnimationClip.WrapMode.Once
        });
        return go;
    }

    // The particles, with their sound, that every stage plays when a task is done.
    static GameObject Particle(string name, float x, float y)
    {
        return Obj(name, x, y).With<ParticleSystem>().With<AudioSource>().With<Renderer>();
    }

    static void Menu()
    {
        if (GameObject.Find("BgSound") == null) Object.DontDestroyOnLoad(Obj("BgSound", 0f, 0f).With<AudioSource>());
        Sprite("LogoObject", 0f, 0f, null, 0f).With<Logo>();
        GameObject menu = Obj("MainMenu", 0f, 12f).With<MainMenu>();
        Obj("tk2dCamera", 0f, 0f, menu);
        GameObject truck = Sprite("Truck", -12f, -0.82f, menu);
        Sprite("Tyre1", -1.2f, -0.5f, truck);
        Sprite("Tyre2", 1.2f, -0.5f, truck);
        Sprite("Char", 7.56f, -7f, menu);
        Sprite("Title", 11.83f, 7f, menu);
        Sprite("Tyres", 13.13f, -7f, menu);
        Button("PlayBtn", 11.83f, -7f, menu, "playBtn", null, menu);
        Button("RateBtn", 10.73f, -7f, menu, "rateBtn", null, menu);
        Button("MoreBtn", 12.92f, -7f, menu, "moreBtn", null, menu);
    }
}
