using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// One class: its tests run one at a time, on the stand-in's static state.
public class ScriptTests
{
    static readonly float RightEdgeX = MathF.Tan(MathF.PI / 6) * 800 / 600; // the ray through (800, 300) runs along (RightEdgeX, 0, 1)

    public ScriptTests()
    {
        GameObject.all.Clear();
        Time.time = 0;
        SceneManager.loadedScene = -1;
        Application.quitAsked = false;
    }

    static void Near(Vector3 expected, Vector3 actual) => Assert.True(Vector3.Dot(expected - actual, expected - actual) < 1e-6f, actual.ToString());

    static Collider Entering(string tag) => new GameObject(tag) { tag = tag }.AddComponent<Collider>();

    [Fact]
    public void BuildingFindPutsTheDot30UnitsAlongTheAimRay()
    {
        var cam = new GameObject("Camera");
        cam.transform.position = new Vector3(1, 2, 3);
        cam.AddComponent<Camera>();
        var find = cam.AddComponent<BuildingFind>();
        find.Aim = new GameObject("Aim");
        find.Aim.transform.position = new Vector3(800, 300, 0);
        find.LaserDot = new GameObject("LaserDot");
        PlayerLoop.Step(0.1f);
        Near(cam.transform.position + new Vector3(RightEdgeX, 0, 1).normalized * 30, find.LaserDot.transform.position);
    }

    [Fact]
    public void PortalsLoadTheirSceneForThePlayerOnly()
    {
        var portal0 = new GameObject("Portal0");
        portal0.AddComponent<LoadScene01>();
        var portal1 = new GameObject("Portal1");
        portal1.AddComponent<LoadScene02>();
        portal0.SendMessage("OnTriggerEnter", Entering("Cart"));
        portal1.SendMessage("OnTriggerEnter", Entering("Cart"));
        Assert.Equal(-1, SceneManager.loadedScene);
        portal1.SendMessage("OnTriggerEnter", Entering("Player"));
        Assert.Equal(1, SceneManager.loadedScene);
        portal0.SendMessage("OnTriggerEnter", Entering("Player"));
        Assert.Equal(0, SceneManager.loadedScene);
    }

    // Each Sprite field gets a placeholder of its name; each tag shows the one paired with it.
    static void ShowsEachBuildingsName<T>(string tagsAndSprites) where T : MonoBehaviour, new()
    {
        var player = new GameObject("Player");
        var detect = player.AddComponent<T>();
        var image = new GameObject("BuildingName").AddComponent<Image>();
        typeof(T).GetField("BuildingName").SetValue(detect, image.gameObject);
        foreach (var field in typeof(T).GetFields().Where(f => f.FieldType == typeof(Sprite)))
            field.SetValue(detect, new Sprite { name = field.Name });
        PlayerLoop.Step(0.1f);
        var pairs = tagsAndSprites.Split(' ');
        for (int i = 0; i < pairs.Length; i += 2)
        {
            var building = Entering(pairs[i]);
            player.SendMessage("OnTriggerEnter", building);
            player.SendMessage("OnTriggerEnter", Entering("Tree"));
            Assert.Equal(pairs[i + 1], image.sprite.name);
            player.SendMessage("OnTriggerExit", building);
            Assert.Equal("BeijingCampus", image.sprite.name);
        }
    }

    [Fact]
    public void ObjectDetectShowsEachBuildingsName() =>
        ShowsEachBuildingsName<ObjectDetect>("Hospital Build_Hospital Chen Build_Chen T01 Build_T01 Admin Build_Admin");

    [Fact]
    public void ObjectDetect3ShowsEachBuildingsName() =>
        ShowsEachBuildingsName<ObjectDetect3>("BuildingA Build_A BuildingB Build_B BuildingC Build_C BuildingE Build_E T01 Build_T01 T02 Build_T02 Admin Build_Admin");

    // The n-th clip is n seconds long; returns each clip with its start, then the end.
    static string Narrate<T>() where T : MonoBehaviour, new()
    {
        var au = new GameObject("Narrator").AddComponent<AudioSource>();
        var timer = au.gameObject.AddComponent<T>();
        var clips = typeof(T).GetFields().Where(f => f.FieldType == typeof(AudioClip)).ToList();
        for (int i = 0; i < clips.Count; i++)
            clips[i].SetValue(timer, new AudioClip { name = clips[i].Name, length = i + 1 });
        au.clip = (AudioClip)clips[0].GetValue(timer);
        string played = "", last = null;
        for (float now = 0; SceneManager.loadedScene < 0 && !Application.quitAsked; now += 0.5f)
        {
            PlayerLoop.Step(0.5f);
            if (au.clip.name != last)
                played += (last = au.clip.name) + "@" + now + " ";
        }
        return played + "end@" + (Time.time - 0.5f);
    }

    [Fact]
    public void TimerEventPlaysItsClipsThenLoadsScene1()
    {
        Assert.Equal("Au01@0 Au02@1 Au03@3 Au04@6 end@10", Narrate<TimerEvent>());
        Assert.Equal(1, SceneManager.loadedScene);
    }

    [Fact]
    public void TimerEvent2PlaysItsClipThenLoadsScene2()
    {
        Assert.Equal("Au05@0 end@1", Narrate<TimerEvent2>());
        Assert.Equal(2, SceneManager.loadedScene);
    }

    [Fact]
    public void TimerEvent3QuitsAfterItsTenthClip() =>
        Assert.Equal("Au301@0 Au302@1 Au303@3 Au304@6 Au305@10 Au306@15 Au307@21 Au308@28 Au309@36 Au310@45 end@55", Narrate<TimerEvent3>());

    [Fact]
    public void LaserDotFollowsTheMouseOnTheTargetPlane()
    {
        var cam = new GameObject("Main Camera") { tag = "MainCamera" };
        cam.transform.position = new Vector3(1, 2, 0);
        cam.AddComponent<Camera>();
        var dot = new GameObject("LaserDot").AddComponent<LaserDot>();
        dot.TargetTransform = new GameObject("Target").transform;
        dot.TargetTransform.position = new Vector3(0, 0, 10);
        Input.mousePosition = new Vector3(800, 300, 0);
        PlayerLoop.Step(0.1f);
        Near(new Vector3(1 + 10 * RightEdgeX, 2, 9.99f), dot.transform.position);
    }

    [Fact]
    public void MousePos3HidesTheCursorAndMovesTheCrosshair()
    {
        var mouse = new GameObject("Crosshair").AddComponent<MousePos3>();
        var text = mouse.gameObject.AddComponent<GUIText>();
        mouse.aim = mouse.gameObject.AddComponent<GUITexture>();
        Input.mousePosition = new Vector3(100, 200, 0);
        PlayerLoop.Step(0.1f);
        Assert.False(Cursor.visible);
        Assert.Equal("(100.0, 200.0, 0.0)", text.text);
        Assert.Equal(70, mouse.aim.pixelInset.x);
        Assert.Equal(170, mouse.aim.pixelInset.y);
    }
}
