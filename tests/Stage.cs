using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays Unity's part for the tests, as a scene would: builds the objects, wires the scripts'
/// public fields, wakes them, steps frames and gives input.
/// </summary>
static class Stage
{
    /// <summary>What the host builds when a scene loads.</summary>
    public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();

    /// <summary>
    /// A fresh engine, an empty save folder and the scripts' statics as at launch: lists emptied,
    /// constants (upper-case names) kept, the rest cleared.
    /// </summary>
    public static void Fresh()
    {
        Host.Reset();
        Host.persistentDataPath = Directory.CreateTempSubdirectory("yoruba-test-").FullName;
        foreach (Type type in typeof(TextScript).Assembly.GetTypes().Where(t => !t.ContainsGenericParameters))
        {
            foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
            {
                if (field.IsLiteral || field.IsInitOnly || field.Name == field.Name.ToUpperInvariant()) continue;
                if (field.GetValue(null) is System.Collections.IList list) list.Clear();
                else field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
            }
        }
        scenes.Clear();
        SceneManager.sceneLoaded += (scene, mode) => { if (scenes.TryGetValue(scene.name, out Action build)) build(); };
    }

    /// <summary>Fresh, then the kept objects of the first scene, started.</summary>
    public static void Boot()
    {
        Fresh();
        Host.Build(Kept);
        Host.Step();
    }

    /// <summary>The objects that DontDestroyOnLoad keeps: data, label, score and music.</summary>
    public static void Kept()
    {
        GameObject data = Make("UserDataObject");
        data.Add<TextRegScript>(new { textStat = Make("RegStat", data).AddComponent<Text>() });
        data.AddComponent<UserDataGameControl>();
        GameObject label = Make("TextObject");
        label.Add<TextScript>(new { textStat = Make("TextStat", label).AddComponent<Text>() });
        Make("ScoreCanvas").Add<ScoreScript>(new
        {
            genMatchText = Make("MatchText").AddComponent<Text>(),
            genMissText = Make("MissText").AddComponent<Text>(),
            matchImage = Make("MatchImage").AddComponent<Image>(),
            missImage = Make("MissImage").AddComponent<Image>(),
        });
        GameObject music = Make("BgSound");
        music.AddComponent<AudioSource>().clip = AudioClip.Create("bgmusic", 60 * 8000, 1, 8000, false);
        music.AddComponent<BgSnd>();
    }

    /// <summary>Loads a scene and ends the frame, so the scene is built and awake.</summary>
    public static void Load(string scene)
    {
        SceneManager.LoadScene(scene);
        Host.Step();
    }

    public static string Scene { get { return SceneManager.GetActiveScene().name; } }
    public static string Label { get { return TextScript.instance.textStat.text; } }
    public static string SavePath(string file) { return Path.Combine(Application.persistentDataPath, file); }

    public static GameObject Make(string name, GameObject parent = null, float x = 0, float y = 0)
    {
        GameObject go = new GameObject(name);
        go.transform.position = new Vector3(x, y, 0);
        if (parent != null) go.transform.SetParent(parent.transform);
        return go;
    }

    /// <summary>Adds a script and sets its public fields from the named values, as a scene does.</summary>
    public static T Add<T>(this GameObject go, object fields = null) where T : Component, new()
    {
        T component = go.AddComponent<T>();
        if (fields != null) Wire(component, fields);
        return component;
    }

    public static Component Add(GameObject go, Type script)
    {
        return (Component)typeof(GameObject).GetMethod(nameof(GameObject.AddComponent)).MakeGenericMethod(script).Invoke(go, null);
    }

    public static void Wire(object script, object fields)
    {
        foreach (PropertyInfo value in fields.GetType().GetProperties())
        {
            script.GetType().GetField(value.Name).SetValue(script, value.GetValue(fields));
        }
    }

    public static Text Subtitle(string name)
    {
        GameObject go = Make(name);
        go.AddComponent<Localize>();
        return go.AddComponent<Text>();
    }

    public static Button UIButton(string name)
    {
        GameObject go = Make(name);
        go.AddComponent<Image>();
        return go.AddComponent<Button>();
    }

    public static GameObject MainCamera(float x = 0)
    {
        GameObject cam = Make("Main Camera", null, x);
        cam.transform.position = new Vector3(x, 0, -10);
        cam.AddComponent<Camera>();
        cam.AddComponent<AudioSource>();
        return cam;
    }

    public static BoxCollider2D Box(GameObject go, float width, float height, bool trigger = false)
    {
        BoxCollider2D box = go.AddComponent<BoxCollider2D>();
        box.size = new Vector2(width, height);
        box.isTrigger = trigger;
        return box;
    }

    /// <summary>A body that walks: Rigidbody2D, a 100 × 200 box, sprite and animator.</summary>
    public static GameObject Walker(string name, float x)
    {
        GameObject walker = Make(name, null, x);
        walker.AddComponent<Rigidbody2D>();
        Box(walker, 100, 200);
        walker.AddComponent<SpriteRenderer>();
        walker.AddComponent<Animator>();
        return walker;
    }

    /// <summary>Clicks a UI button: selects it, then runs the handler it would call.</summary>
    public static void Click(GameObject button, Action handler)
    {
        EventSystem.current.SetSelectedGameObject(button);
        handler();
    }

    /// <summary>Holds a touch this far right (or left) of a world object, off every collider.</summary>
    public static void TouchBeside(GameObject target, float dx, TouchPhase phase = TouchPhase.Stationary, bool overUI = false)
    {
        Vector3 at = Camera.main.WorldToScreenPoint(target.transform.position);
        Host.Touch(new Vector2(at.x + dx, 40), phase, overUI);
    }

    /// <summary>
    /// A story scene as Scene11 to Scene15 hold it: camera, walker (AdeMove), the greetings manager
    /// T on each zone, with its buttons, characters, radial and subtitles.
    /// </summary>
    public static Story Greetings<T>(int buttons, int characters, string narButton, params string[] zones) where T : MonoBehaviour, new()
    {
        Story story = new Story();
        story.camera = MainCamera();
        Make("IconTip1");
        Make("PressTipGameObject");
        story.walker = Walker("Ade", -600);
        story.walker.Add<AdeMove>(new { mainCamera = story.camera });
        GameObject people = Make("Characters");
        for (int i = 0; i < characters; i++) Make("Character" + (i + 1), people, 300 * i).AddComponent<Animator>();
        GameObject group = Make("AudioButtons");
        for (int i = 1; i <= buttons + 1; i++)
        {
            GameObject button = Make(i <= buttons ? "AudioButton" + i : narButton, group, 100 * i, 400);
            button.AddComponent<SpriteRenderer>();
            Box(button, 80, 80);
        }
        story.radial = Make("CanvasRadial", null, 0, 500);
        story.bar = Make("Bar").AddComponent<Image>();
        story.text = Subtitle("LocText");
        story.textYor = Subtitle("LocTextYor");
        foreach (string zone in zones)
        {
            GameObject area = Make(zone, null, 2000 * (story.zones.Count + 1));
            Box(area, 400, 400, true);
            area.Add<T>(new
            {
                audioButtons = group, mainCamera = story.camera, characters = people, canvasRadial = story.radial,
                imgBar = story.bar, locText = story.text, locTextYor = story.textYor, BgTrans = UIButton("BgTrans"),
            });
            story.zones[zone] = area;
        }
        story.buttons = group;
        story.people = people;
        return story;
    }

    public class Story
    {
        public GameObject camera, walker, radial, buttons, people;
        public Image bar;
        public Text text, textYor;
        public readonly Dictionary<string, GameObject> zones = new Dictionary<string, GameObject>();

        public AudioSource Audio { get { return camera.GetComponent<AudioSource>(); } }
        public GameObject Button(string name) { return buttons.transform.Children().First(b => b.name == name); }

        /// <summary>Puts the walker inside a zone, or far from every zone, for one physics step.</summary>
        public void WalkTo(string zone)
        {
            walker.transform.position = zone == null ? new Vector3(-600, 0, 0) : zones[zone].transform.position;
            Host.Step();
        }
    }

    public static IEnumerable<GameObject> Children(this Transform parent)
    {
        for (int i = 0; i < parent.childCount; i++) yield return parent.GetChild(i).gameObject;
    }
}
