// The commands a user (or a test) drives the game with, one a line: frames, tap, mouse, key,
// touches, screen. Commands that change nothing visible print nothing.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

/// <summary>
/// Each Run call handles one line. All lasting state sits behind Engine, so commands take effect in
/// the order their lines arrive.
/// </summary>
public static class Commands
{
    /// <summary>
    /// This text is printed when a line matches no case, or when it fails a case's guard. Examples
    /// are "frames -1", "mouse up 3" and an unknown first word.
    /// </summary>
    public const string Usage =
        "usage: frames N | tap Class.Method [arg] | mouse down X Y | mouse move X Y | mouse up | key Z | touches N | screen";

    /// <summary>
    /// Numbers are parsed with the invariant culture, so "0.5" reads the same on every machine and
    /// "0,5" is rejected.
    /// </summary>
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

    public static void Run(string line, TextWriter output)
    {
        line = line.Trim();
        // A blank line, or one whose trimmed text starts with '#', is skipped without output, so
        // command scripts can carry comment lines.
        if (line.Length == 0 || line.StartsWith("#", StringComparison.Ordinal)) return;
        // A null separator set splits on any whitespace, and RemoveEmptyEntries drops runs of it,
        // so "mouse   up" gives two words. w always has at least one word because the trimmed line
        // is not empty here.
        string[] w = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        try
        {
            // Each case's when-guard checks the word count and parses the values. A failed guard
            // falls through to the next case with the same word, and then out of the switch to the
            // usage line.
            switch (w[0])
            {
                // N of 0 is accepted and steps nothing. A negative or non-integer N falls through
                // to the usage line.
                case "frames" when w.Length == 2 && int.TryParse(w[1], NumberStyles.Integer, Inv, out int n) && n >= 0:
                    for (int i = 0; i < n; i++) Engine.Step();
                    return;
                case "tap" when w.Length >= 2 && w[1].Contains('.'):
                    // The argument is the rest of the line after the target, so inner spaces
                    // survive: "tap Shop.Say hello there" passes "hello there". IndexOf finds the
                    // target word itself, because the only earlier word is "tap" and it holds no
                    // '.'.
                    Tap(w[1], w.Length > 2 ? line.Substring(line.IndexOf(w[1], StringComparison.Ordinal) + w[1].Length).Trim() : null, output);
                    return;
                case "mouse" when w.Length == 4 && (w[1] == "down" || w[1] == "move") && IsFloat(w[2]) && IsFloat(w[3]):
                    // The IsFloat checks in the guard mean F cannot throw on these two words.
                    if (w[1] == "down") Engine.MouseDown(F(w[2]), F(w[3])); else Engine.MouseMove(F(w[2]), F(w[3]));
                    return;
                case "mouse" when w.Length == 2 && w[1] == "up":
                    Engine.MouseUp();
                    return;
                // The parse ignores case, so "key space" and "key Space" both give KeyCode.Space.
                case "key" when w.Length == 2 && Enum.TryParse(w[1], true, out KeyCode key):
                    Engine.PressKey(key);
                    return;
                case "touches" when w.Length == 2 && int.TryParse(w[1], NumberStyles.Integer, Inv, out int t) && t >= 0:
                    Engine.TouchCount = t;
                    return;
                case "screen" when w.Length == 1:
                    Screen(output);
                    return;
            }
        }
        catch (Exception e)
        {
            // An exception from an engine call, Tap or Screen is reported and ends the command
            // without the usage line. That line is only for input no case accepts.
            Engine.ReportError(e);
            return;
        }
        output.WriteLine(Usage);
    }

    /// <summary>
    /// IsFloat and F use the same style and culture, so any word IsFloat accepts, F parses to the
    /// same value.
    /// </summary>
    static bool IsFloat(string s) => float.TryParse(s, NumberStyles.Float, Inv, out _);
    static float F(string s) => float.Parse(s, NumberStyles.Float, Inv);

    /// <summary>What a button does: the public method of the first active component of that class.</summary>
    static void Tap(string target, string arg, TextWriter output)
    {
        // The last dot splits the target, so "A.B.C" looks for class "A.B" and method "C".
        int dot = target.LastIndexOf('.');
        string className = target.Substring(0, dot), methodName = target.Substring(dot + 1);
        // The class match compares the runtime type's simple name exactly, so a subclass does not
        // answer to its base class's name. The first match among active objects, in SceneObjects
        // order, wins.
        Component component = Engine.SceneObjects()
            .Where(go => go.activeInHierarchy)
            .SelectMany(go => Engine.ComponentsOf(go))
            .FirstOrDefault(c => c.GetType().Name == className);
        if (component == null)
        {
            output.WriteLine("no active " + className);
            return;
        }
        // With an argument, one-parameter overloads are tried first; without one, parameterless
        // overloads are tried first.
        int argCount = arg == null ? 0 : 1;
        var methods = component.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance)
            .Where(m => m.Name == methodName).ToList();
        // The fallback lets a tap reach a pointer handler such as a button's click method, which
        // gets a fresh PointerEventData. Any typed argument is then ignored.
        MethodInfo method = methods.FirstOrDefault(m => m.GetParameters().Length == argCount)
            ?? methods.FirstOrDefault(m => m.GetParameters().Length == 1 && m.GetParameters()[0].ParameterType == typeof(PointerEventData));
        if (method == null)
        {
            output.WriteLine("no method " + className + "." + methodName + (argCount == 0 ? "()" : "(arg)"));
            return;
        }
        object[] args;
        try
        {
            // Convert runs once per parameter. Bad input to int.Parse, such as "x" or
            // "99999999999", surfaces as one of the two exceptions caught below.
            args = method.GetParameters().Select(p => Convert(arg, p.ParameterType)).ToArray();
        }
        catch (Exception e) when (e is FormatException || e is OverflowException)
        {
            output.WriteLine("bad argument for " + className + "." + methodName + ": " + arg);
            return;
        }
        try
        {
            // Invoke wraps anything the game method throws in TargetInvocationException, and that
            // is passed to Engine.ReportError.
            method.Invoke(component, args);
        }
        catch (TargetInvocationException e)
        {
            Engine.ReportError(e);
        }
    }

    static object Convert(string arg, Type type)
    {
        if (type == typeof(PointerEventData)) return new PointerEventData();
        // Only int parameters are parsed: "tap Shop.Buy 12" against Buy(int) passes 12.
        if (type == typeof(int)) return int.Parse(arg, NumberStyles.Integer, Inv);
        return arg;   // the buttons pass a string or a number
    }

    /// <summary>Scene, music, player position, tag counts, every shown image's sprite and every shown text.</summary>
    static void Screen(TextWriter output)
    {
        // Only active objects count, and every section below walks them in SceneObjects order.
        var active = Engine.SceneObjects().Where(go => go.activeInHierarchy).ToList();
        output.WriteLine("scene: " + SceneManager.GetActiveScene().name);

        // This collects the clip names of the AudioSources that are playing, joined with commas.
        var music = active.SelectMany(go => Engine.ComponentsOf(go).OfType<AudioSource>())
            .Where(a => a.isPlaying).Select(a => a.clip.name).ToList();
        output.WriteLine("music: " + (music.Count > 0 ? string.Join(", ", music) : "none"));

        // The player line appears only while an active object named PlayerManager exists.
        // Positions print with one decimal, so x 1.04 prints "1.0".
        var player = active.FirstOrDefault(go => go.name == "PlayerManager");
        if (player != null)
        {
            Vector3 p = player.transform.position;
            output.WriteLine("player: (" + p.x.ToString("F1", Inv) + ", " + p.y.ToString("F1", Inv) + ")");
        }
        if (Camera.main != null) output.WriteLine("camera: (" + Camera.main.transform.position.x.ToString("F1", Inv) + ", " + Camera.main.transform.position.y.ToString("F1", Inv) + ")");

        // Untagged objects are left out. Each remaining tag prints once with its count, sorted
        // ordinally, as in "BulletPlayer=2 EnemySmall=5".
        var tags = active.Where(go => !string.IsNullOrEmpty(go.tag) && go.tag != "Untagged")
            .GroupBy(go => go.tag).OrderBy(g => g.Key, StringComparer.Ordinal)
            .Select(g => g.Key + "=" + g.Count()).ToList();
        output.WriteLine("tags: " + (tags.Count > 0 ? string.Join(" ", tags) : "none"));

        // An image without a sprite prints nothing; each shown sprite gets its own line, headed by
        // its object's name.
        foreach (var go in active)
            foreach (var image in Engine.ComponentsOf(go).OfType<UnityEngine.UI.Image>())
                if (image.sprite != null)
                    output.WriteLine(go.name + ": [" + image.sprite.name + "]");
        // Line breaks in a text become " / ", so "A\r\nB" prints "A / B" and each text stays on
        // one output line. Empty texts are skipped.
        foreach (var go in active)
            foreach (var text in Engine.ComponentsOf(go).OfType<TMP_Text>())
                if (!string.IsNullOrEmpty(text.text))
                    output.WriteLine(go.name + ": " + text.text.Replace("\r\n", "\n").Replace("\n", " / "));
    }
}
