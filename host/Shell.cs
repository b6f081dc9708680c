/*
 * Start resets the engine, registers the scene builders, hooks the load message and loads the main
 * menu before two frames run. Execute splits a line on spaces and dispatches on its first word.
 * Wait, click, key and swipe step frames themselves, while axis, button and set only change state
 * that the next stepped frame sees. Bad arguments surface as ArgumentException, FormatException or
 * IndexOutOfRangeException for the caller to report. Show and Set reach script fields by
 * reflection over public instance fields declared in the script's own assembly.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;

/// <summary>
/// Unity's part of the start: loads the main menu, runs frames of 1/60 s and takes the player's input
/// as typed commands, printing what the screen shows.
/// </summary>
public static class Shell
{
    public static void Start()
    {
        Engine.Reset();
        Scenes.Register();
        // Removing first keeps a repeated Start from subscribing Loaded twice and printing each
        // load twice.
        SceneManager.sceneLoaded -= Loaded;
        SceneManager.sceneLoaded += Loaded;
        SceneManager.LoadScene(0);
        Engine.Step();
        Engine.Step();
    }

    static void Loaded(Scene scene) => Console.WriteLine($"scene {scene.buildIndex} {scene.name} loaded");

    public static void Run(float seconds)
    {
        // With frames of 1/60 s, wait 0.5 runs 30 frames and wait 0.001 still runs one; quitting
        // ends the loop early.
        for (int i = Math.Max(1, (int)Math.Round(seconds / Engine.FrameTime)); i > 0 && !Application.quitting; i--) Engine.Step();
    }

    /// <summary>The newest object of that name, active or not: the one that the current scene shows.</summary>
    public static GameObject Find(string name) =>
        Engine.Objects.LastOrDefault(g => g.name == name) ?? throw new ArgumentException($"no object named {name}");

    static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

    public static void Execute(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        switch (words.FirstOrDefault())
        {
            case null: break;
            case "wait": Run(Number(words[1])); break;
            case "click":
                var target = Find(words[1]);
                // Find runs before the frame, so an unknown name throws without stepping; the
                // message is sent from the action handed to Engine.Step.
                Engine.Step(() => target.SendMessage(words[2]));
                break;
            case "key": Input.PressKey(Enum.Parse<KeyCode>(words[1])); Engine.Step(); break;
            case "axis": CrossPlatformInputManager.SetAxis(words[1], Number(words[2])); break;
            case "button":
                if (words[2] == "down") CrossPlatformInputManager.SetButtonDown(words[1]);
                else CrossPlatformInputManager.SetButtonUp(words[1]);
                break;
            case "swipe": Swipe(new Vector2(Number(words[1]), Number(words[2])), new Vector2(Number(words[3]), Number(words[4]))); break;
            // Everything after the field name is the value, so a string value may hold spaces.
            case "set": Set(Find(words[1]), words[2], string.Join(' ', words.Skip(3))); break;
            // The name is the rest of the line, so names with spaces such as Main Camera work.
            case "show": Show(Find(string.Join(' ', words.Skip(1)))); break;
            case "screen": Screen(); break;
            default: Console.WriteLine($"unknown command: {words[0]}"); break;
        }
    }

    /// <summary>One touch from a to b over 0.1 s: it begins, moves and ends.</summary>
    static void Swipe(Vector2 a, Vector2 b)
    {
        const int frames = 6;
        for (int i = 0; i < frames; i++)
        {
            // Six frames give Began, four Moved and Ended, at fifths of the way: from (0,0) to
            // (100,0), x runs 0, 20, 40, 60, 80, 100.
            var phase = i == 0 ? TouchPhase.Began : i == frames - 1 ? TouchPhase.Ended : TouchPhase.Moved;
            Input.SetTouches(new Touch { phase = phase, position = new Vector2(a.x + (b.x - a.x) * i / (frames - 1), a.y + (b.y - a.y) * i / (frames - 1)) });
            Engine.Step();
        }
    }

    static FieldInfo[] Fields(MonoBehaviour script) =>
        script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public).Where(f => f.DeclaringType.Assembly == script.GetType().Assembly).ToArray();

    static void Set(GameObject go, string field, string value)
    {
        // Only scripts on the object itself count, not those on its children, and the first
        // matching field wins.
        var (script, info) = go.GetComponentsInChildren<MonoBehaviour>().Where(s => s.gameObject == go)
            .SelectMany(s => Fields(s).Where(f => f.Name == field).Select(f => (s, f))).FirstOrDefault();
        if (info == null) throw new ArgumentException($"{go.name} has no field {field}");
        var type = info.FieldType;
        // A field that is not string, bool or int receives a float parsed from the value.
        info.SetValue(script, type == typeof(string) ? value : type == typeof(bool) ? bool.Parse(value)
            : type == typeof(int) ? int.Parse(value) : (object)Number(value));
    }

    /// <summary>
    /// Destroyed Unity objects print null through their bool test, dictionaries print only their
    /// keys, and strings stay out of the enumerable case.
    /// </summary>
    static string Text(object value) => value switch
    {
        null => "null",
        UnityEngine.Object o => o ? o.name : "null",
        IDictionary d => "[" + string.Join(", ", d.Keys.Cast<object>().Select(Text)) + "]",
        IEnumerable e and not string => "[" + string.Join(", ", e.Cast<object>().Select(Text)) + "]",
        IFormattable f => f.ToString(null, CultureInfo.InvariantCulture),
        _ => value.ToString(),
    };

    public static void Show(GameObject go)
    {
        Console.WriteLine($"{go.name} ({go.tag}): {(go.activeInHierarchy ? "active" : "inactive")} at {go.transform.position} rotation {go.transform.rotation}");
        // Children's components are filtered out; each script prints its fields, then each known
        // built-in adds one state line.
        foreach (var part in go.GetComponentsInChildren<Component>().Where(c => c.gameObject == go))
        {
            if (part is MonoBehaviour script)
                foreach (var field in Fields(script))
                    Console.WriteLine($"  {script.GetType().Name}.{field.Name} = {Text(field.GetValue(script))}");
            var state = part switch
            {
                AudioSource a => a.isPlaying ? "playing" : a.enabled ? "stopped" : "disabled",
                ParticleSystem p => p.isPlaying ? "playing" : "stopped",
                Text t => $"{(t.enabled ? "shown" : "hidden")} \"{t.text}\" {t.color}",
                Image i => $"{(i.enabled ? "shown" : "hidden")} {i.color}",
                MeshRenderer m => m.enabled ? "shown" : "hidden",
                Collider c => c.enabled ? "enabled" : "disabled",
                Slider s => Text(s.value),
                Light l => $"{(l.enabled ? "enabled" : "disabled")}, shadows {l.shadows}",
                Behaviour b and not MonoBehaviour => b.enabled ? "enabled" : "disabled",
                _ => null,
            };
            if (state != null) Console.WriteLine($"  {part.GetType().Name}: {state}");
        }
    }

    public static void Screen()
    {
        var scene = SceneManager.GetActiveScene();
        Console.WriteLine($"scene {scene.buildIndex} {scene.name}");
        foreach (var go in Engine.Objects.Where(g => g.activeInHierarchy))
        {
            // A disabled Text falls back to a TextMesh on the same object; blank or missing text
            // is skipped.
            var text = go.GetComponent<Text>() is Text t && t.enabled ? t.text : go.GetComponent<TextMesh>()?.text;
            if (!string.IsNullOrWhiteSpace(text)) Console.WriteLine($"  {go.name}: {text}");
        }
    }
}
