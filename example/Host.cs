// The host program's part of Unity: it starts the Menu scene, turns each typed line into a touch
// (a call of a handler) or a wait, runs frames, and tells what changed on screen.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Host
{
    static Dictionary<Text, string> texts = new Dictionary<Text, string>();
    static Dictionary<GameObject, bool> shown = new Dictionary<GameObject, bool>();

    /// <summary>Loads the Menu scene and runs its first frame.</summary>
    public static List<string> Start()
    {
        Scenes.Register();
        SceneManager.LoadScene("Menu");
        return Show(Engine.Loads, () => Engine.Frame());
    }

    /// <summary>"wait S" runs S seconds of frames; "Target.Method args" calls a handler, then runs a frame.</summary>
    public static List<string> Do(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return new List<string>();
        if (words[0] == "wait")
        {
            if (words.Length == 2 && double.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds) && seconds >= 0)
                return Show(Engine.Loads, () => Engine.Run(seconds));
            return new List<string> { "wait takes a number of seconds, as in: wait 2" };
        }
        int loads = Engine.Loads;
        var answer = Call(words);
        if (answer != null) return new List<string> { answer };
        return Show(loads, () => Engine.Frame());
    }

    /// <summary>Runs the frames, then lists the scene loaded, the texts that changed and the objects shown or hidden.</summary>
    static List<string> Show(int loads, Action run)
    {
        run();
        var lines = new List<string>();
        if (Engine.Loads != loads)
        {
            Engine.Frame();
            lines.Add("scene: " + SceneManager.GetActiveScene().name);
        }
        var objects = Engine.Objects;
        var nowTexts = objects.SelectMany(o => o.GetComponents<Text>()).ToDictionary(t => t, t => t.text);
        var nowShown = objects.ToDictionary(o => o, o => o.activeSelf);
        lines.AddRange(nowTexts.Where(t => t.Value != (texts.TryGetValue(t.Key, out var old) ? old : "")).Select(t => t.Key.gameObject.name + ": " + t.Value));
        lines.AddRange(nowShown.Where(o => shown.TryGetValue(o.Key, out var was) && was != o.Value).Select(o => o.Key.name + (o.Value ? " on" : " off")));
        (texts, shown) = (nowTexts, nowShown);
        return lines;
    }

    /// <summary>Calls Target.Method, where Target is a component's type or an object's name among the
    /// active objects; numbers and true/false are its arguments, two numbers a touch position.</summary>
    static string Call(string[] words)
    {
        int dot = words[0].IndexOf('.');
        if (dot <= 0) return "unknown line: type 'wait S' or 'Target.Method args'";
        string target = words[0].Substring(0, dot), method = words[0].Substring(dot + 1);
        var args = words.Skip(1).ToArray();
        // Newest first: a button reaches the object of the scene loaded last, not one kept from an earlier scene.
        var objects = Engine.Objects.Reverse().ToArray();
        // A button may show or hide an object, as Unity's buttons call GameObject.SetActive.
        var named = objects.FirstOrDefault(o => o.name == target);
        if (method == "SetActive" && named != null && args.Length == 1 && bool.TryParse(args[0], out var show))
        {
            named.SetActive(show);
            return null;
        }
        var active = objects.Where(o => o.activeInHierarchy).ToArray();
        var components = active.SelectMany(o => o.GetComponents<Component>()).Where(c => c.GetType().Name == target).ToArray();
        if (components.Length == 0)
            components = active.Where(o => o.name == target).Take(1).SelectMany(o => o.GetComponents<Component>()).ToArray();
        if (components.Length == 0) return "no active " + target;
        foreach (var c in components)
        {
            var m = Engine.Find(c.GetType(), method, args.Length);
            bool touch = m == null && args.Length == 2;
            if (touch) m = Engine.Find(c.GetType(), method, 1);
            if (m == null || touch && m.GetParameters()[0].ParameterType != typeof(PointerEventData)) continue;
            object[] values;
            try
            {
                values = touch
                    ? new object[] { new PointerEventData { position = new Vector2(Number(args[0]), Number(args[1])) } }
                    : m.GetParameters().Select((p, i) => Convert.ChangeType(args[i], p.ParameterType, CultureInfo.InvariantCulture)).ToArray();
            }
            catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException)
            {
                return "bad arguments for " + words[0];
            }
            try { m.Invoke(c, values); }
            catch (TargetInvocationException e) { return "error: " + e.InnerException.Message; }
            return null;
        }
        return "no " + method + " with " + args.Length + " arguments on " + target;
    }

    static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);
}
