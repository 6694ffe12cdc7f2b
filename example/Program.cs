// Does the engine's part, as a Unity scene would: builds the objects that the scripts look up by
// name, then runs the frames. Arguments: bpm, seconds, then the frames on which space is pressed.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Program
{
    public static List<GameObject> Scene(float bpm)
    {
        var source = new GameObject("Audio Source");
        source.AddComponent<AudioSource>();
        source.AddComponent<Conductor>().bpm = bpm;
        var timing = new GameObject("Timing Parent");
        timing.AddComponent<Animator>();
        timing.AddComponent<BounceAnimator>();
        var scrolling = new GameObject("Scrolling Parent");
        scrolling.AddComponent<Animator>();
        scrolling.AddComponent<ScrollAnimator>();
        var circle = new GameObject("Circle");
        circle.AddComponent<SpriteRenderer>();
        circle.AddComponent<AudioSource>();
        circle.AddComponent<Animator>();
        circle.AddComponent<PulseAnimator>();
        circle.AddComponent<Flash>();
        new GameObject("Song Engine").AddComponent<SongEngine>();
        GameObject.scene.ForEach(o => o.SendMessage("Awake"));
        GameObject.scene.ForEach(o => o.SendMessage("Start"));
        return GameObject.scene;
    }

    public static void Frame(List<GameObject> scene, bool space)
    {
        AudioSettings.dspTime += 1.0 / 60;
        Input.keyDown = space ? "space" : null;
        scene.ForEach(o => o.SendMessage("Update"));
    }

    public static void Main(string[] args)
    {
        var bpm = args.Length > 0 ? float.Parse(args[0]) : 150;
        var seconds = args.Length > 1 ? float.Parse(args[1]) : 4;
        var scene = Scene(bpm);
        for (var frame = 1; frame <= seconds * 60; frame++)
        {
            Frame(scene, args.Skip(2).Contains(frame.ToString()));
        }
    }
}
