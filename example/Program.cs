// The host's part: builds each scene's objects in code, wires the scripts' fields as the Inspector would, with
// blank placeholder art and sound, then steps the frames, moves the mouse, walks the Player through the triggers.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    static bool wentBack;
    static GameObject player, aimDot, laserDot;
    static GameObject[] walk;
    static Image sign;
    static GUIText text;
    static GUITexture crosshair;

    static T Add<T>(GameObject go) where T : MonoBehaviour, new()
    {
        var script = go.AddComponent<T>();
        foreach (var f in typeof(T).GetFields())
            if (f.FieldType == typeof(Sprite)) f.SetValue(script, new Sprite { name = f.Name });
            else if (f.FieldType == typeof(AudioClip)) f.SetValue(script, new AudioClip { name = f.Name, length = 2 });
            else if (f.Name == "BuildingName") f.SetValue(script, sign.gameObject);
        return script;
    }

    static GameObject Trigger(string tag)
    {
        var trigger = new GameObject(tag) { tag = tag };
        trigger.AddComponent<Collider>();
        return trigger;
    }

    static void Build(int scene)
    {
        Console.WriteLine("-- scene " + scene);
        GameObject.all.Clear();
        SceneManager.loadedScene = -1;
        var cam = new GameObject("Main Camera") { tag = "MainCamera" };
        cam.AddComponent<Camera>();
        sign = new GameObject("BuildingName").AddComponent<Image>();
        sign.sprite = new Sprite { name = "BeijingCampus" };
        var find = Add<BuildingFind>(cam);
        find.Aim = new GameObject("Aim");
        find.Aim.transform.position = new Vector3(600, 450, 0);
        find.LaserDot = aimDot = new GameObject("AimDot");
        var wall = new GameObject("Wall");
        wall.transform.position = new Vector3(0, 0, 10);
        Add<LaserDot>(laserDot = new GameObject("LaserDot")).TargetTransform = wall.transform;
        var ui = new GameObject("Crosshair");
        text = ui.AddComponent<GUIText>();
        Add<MousePos3>(ui).aim = crosshair = ui.AddComponent<GUITexture>();
        player = Trigger("Player");
        Add<ObjectDetect>(player);
        Add<ObjectDetect3>(player);
        var portal = Trigger("Portal");
        var au = new GameObject("Narrator").AddComponent<AudioSource>();
        walk = new GameObject[0];
        if (scene == 0)
        {
            au.clip = Add<TimerEvent>(au.gameObject).Au01;
            portal.AddComponent<LoadScene02>();
            walk = new[] { Trigger("Hospital"), Trigger("BuildingA"), wentBack ? portal : null };
        }
        else if (scene == 1)
        {
            au.clip = Add<TimerEvent2>(au.gameObject).Au05;
            portal.AddComponent<LoadScene01>();
            if (!wentBack) walk = new[] { portal }; // the way back is taken once
            wentBack = true;
        }
        else
            au.clip = Add<TimerEvent3>(au.gameObject).Au301;
    }

    public static void Main()
    {
        Build(0);
        string last = null;
        for (int frame = 0; !Application.quitAsked; frame++)
        {
            if (frame < 3) Input.mousePosition = new Vector3(200 + 200 * frame, 150 + 150 * frame, 0);
            var trigger = frame > 1 && frame / 2 <= walk.Length ? walk[frame / 2 - 1] : null;
            if (trigger != null)
            {
                var message = frame % 2 == 0 ? "OnTriggerEnter" : "OnTriggerExit";
                trigger.SendMessage(message, player.GetComponent<Collider>());
                player.SendMessage(message, trigger.GetComponent<Collider>());
            }
            PlayerLoop.Step(0.5f);
            var state = $"sign {sign.sprite.name}, aim dot {aimDot.transform.position}, laser dot {laserDot.transform.position}, text {text.text}, crosshair inset {crosshair.pixelInset.x} {crosshair.pixelInset.y}";
            if (state != last) Console.WriteLine(last = state);
            if (SceneManager.loadedScene >= 0)
            {
                Build(SceneManager.loadedScene);
                frame = -1;
            }
        }
    }
}
