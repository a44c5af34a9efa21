// The start: builds the scene, runs its frames, turns typed lines into clicks and key presses, and
// prints what is shown and heard.
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        Run(System.Console.In, System.Console.Out);
    }

    /// <summary>
    /// A line that names an object clicks it, and `escape` presses Escape; the screen is printed after
    /// each. The run ends at the end of input or when the game quits.
    /// </summary>
    public static void Run(TextReader input, TextWriter output)
    {
        bool quit = false;
        Application.quitting += () => quit = true;
        List<GameObject> roots = Scene.Build();
        Engine.Frame();
        Print(roots, output);
        string line;
        while (!quit && (line = input.ReadLine()) != null)
        {
            line = line.Trim();
            GameObject target = GameObject.Find(line);
            if (line == "escape")
                Engine.PressKey(line);
            else if (target == null)
                output.WriteLine($"nothing called \"{line}\" is shown");
            else if (!Engine.Click(target))
                output.WriteLine($"\"{line}\" can't be clicked now");
            Print(roots, output);
        }
    }

    /// <summary>
    /// Each object active in the hierarchy, a line each and indented under its parent, then each sound
    /// that played since the last screen; a blank line ends the screen.
    /// </summary>
    private static void Print(List<GameObject> roots, TextWriter output)
    {
        foreach (GameObject root in roots)
            Print(root.transform, "", output);
        foreach (string clip in Engine.played)
            output.WriteLine($"sound: {clip}");
        Engine.played.Clear();
        output.WriteLine();
    }

    private static void Print(Transform shown, string indent, TextWriter output)
    {
        if (!shown.gameObject.activeSelf)
            return;
        Sprite sprite = shown.GetComponent<SpriteRenderer>()?.sprite;
        output.WriteLine(indent + shown.gameObject.name + (sprite == null ? "" : $": {sprite.name}"));
        for (int i = 0; i < shown.childCount; i++)
            Print(shown.GetChild(i), indent + "  ", output);
    }
}
