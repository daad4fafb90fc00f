/*
 * Console host for the levels. Main takes the level from the first argument (0 when there is
 * none), and Start hooks Levels.Build into the engine and loads that level. Each input line then
 * goes through Frame, which sets one frame's Input, runs Engine.Frame, and returns what that frame
 * logged and drew, whether a level was built, and one line per scene object. The tests call the
 * same Start and Frame. The static built flag is cleared before each frame and set by the builder
 * hook, so it reports only loads that happen inside that frame.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

/// <summary>
/// The host's part: builds a level, then runs one frame a typed line and prints what it shows.
/// </summary>
public static class Program
{
    const string Usage = "input: key NAME | button NAME | click X Y | rclick X Y | an empty line";

    public static void Main(string[] args)
    {
        Console.OutputEncoding = Encoding.UTF8;
        // A non-numeric argument makes int.Parse throw here, before any frame runs.
        Start(args.Length > 0 ? int.Parse(args[0]) : 0);
        Console.WriteLine("level " + Application.loadedLevel + "; " + Usage);
        // The loop ends when ReadLine returns null at the end of input.
        for (string line; (line = Console.ReadLine()) != null; )
            Console.Write(Frame(line));
    }

    static bool built;

    public static void Start(int level)
    {
        // Engine.LoadLevel empties the scene and then calls this hook, which is how the menu's
        // loads reach Levels.Build.
        Engine.BuildLevel = index => { Levels.Build(index); built = true; };
        Engine.LoadLevel(level);
    }

    /// <summary>Runs one frame with the input that the line types and tells what it shows.</summary>
    public static string Frame(string line)
    {
        // RemoveEmptyEntries makes a blank line give zero words, so it runs a frame with no input.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        try
        {
            // Enum.Parse throws ArgumentException for an unknown key name, which the first catch
            // turns into "no such key".
            if (words.Length == 2 && words[0] == "key")
                Input.key = Enum.Parse<KeyCode>(words[1]);
            else if (words.Length == 2 && words[0] == "button")
                Input.button = words[1];
            else if (words.Length == 3 && (words[0] == "click" || words[0] == "rclick"))
            {
                // InvariantCulture makes "12.5" parse the same in any locale; the point is on
                // screen with its origin at the bottom left.
                Input.mousePosition = new Vector3(float.Parse(words[1], CultureInfo.InvariantCulture), float.Parse(words[2], CultureInfo.InvariantCulture), 0);
                // Mouse button 0 is a left click and 1 is a right click.
                Input.mouseButtonUp = words[0] == "click" ? 0 : 1;
            }
            else if (words.Length > 0)
                return Usage + "\n";
        }
        catch (ArgumentException)
        {
            return "no such key: " + words[1] + "\n";
        }
        catch (FormatException)
        {
            return Usage + "\n";
        }
        // Cleared here so that only a load during this Engine.Frame, which the engine does at the
        // frame's end, sets it.
        built = false;
        Engine.Frame();
        var shown = new StringBuilder();
        Engine.Logged.ForEach(l => shown.AppendLine("log: " + l));
        Engine.Drawn.ForEach(d => shown.AppendLine("gui: " + d));
        if (built)
            shown.AppendLine("level " + Application.loadedLevel);
        Camera camera = Camera.main;
        Engine.Scene.ForEach(go => shown.AppendLine(Describe(go, camera)));
        return shown.AppendLine().ToString();
    }

    static string Describe(GameObject go, Camera camera)
    {
        Transform t = go.transform;
        string line = go.name + ": at " + t.position + ", turned " + t.rotation;
        // The z value is the depth in front of the camera. Without a camera it stays 0, so no
        // screen point is printed.
        Vector3 screen = camera == null ? default : camera.WorldToScreenPoint(t.position);
        if (screen.z > 0)
            line += string.Format(CultureInfo.InvariantCulture, ", on screen {0:F0} {1:F0}", screen.x, screen.y);
        if (go.renderer != null)
            line += ", colour " + go.renderer.material.color + ", materials " + string.Join(" ", go.renderer.materials.Select(m => m.name));
        // Each of these parts is appended only when the object has that component.
        if (go.GetComponent<Trigger>() is Trigger slot)
            line += ", Have " + slot.Have;
        if (go.GetComponent<Rigidbody>() is Rigidbody body)
            line += ", velocity " + body.velocity;
        if (go.GetComponent<Animation>() is Animation animation)
            line += ", playing " + (animation.playing ?? "nothing");
        return line;
    }
}
