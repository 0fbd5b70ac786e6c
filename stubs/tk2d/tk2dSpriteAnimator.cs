// Stand-in for 2D Toolkit's sprite animator (tk2dSpriteAnimator) and its clips: a small working
// replacement. Clips are found by name; a clip that does not loop stops after frames / fps seconds
// and then calls AnimationCompleted. No frames are drawn.
using System.Collections.Generic;
using UnityEngine;

public class tk2dSpriteAnimationClip
{
    public enum WrapMode { Loop, Once }
    public string name;
    public int frames = 1;
    public float fps = 10f;
    public WrapMode wrapMode;
}

public class tk2dSpriteAnimator : MonoBehaviour
{
    public List<tk2dSpriteAnimationClip> clips = new List<tk2dSpriteAnimationClip>();
    public System.Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip> AnimationCompleted;
    tk2dSpriteAnimationClip playing;
    float clipTime;

    public void Play() { Play(clips[0].name); }

    public void Play(string name)
    {
        playing = clips.Find(c => c.name == name);
        clipTime = 0f;
    }

    public void Stop() { playing = null; }

    void Update()
    {
        if (playing == null || playing.wrapMode == tk2dSpriteAnimationClip.WrapMode.Loop) return;
        clipTime += Time.deltaTime;
        if (clipTime + 0.0001f < playing.frames / playing.fps) return;
        tk2dSpriteAnimationClip done = playing;
        playing = null;
        if (AnimationCompleted != null) AnimationCompleted(this, done);
    }
}
