using System;
using UnityEngine;
using Xunit;

// The engine stand-in keeps one scene, so the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>Types input to the Player, as a user does.</summary>
    static class Play
    {
        public static void Level(int level, params string[] lines)
        {
            Program.Start(level);
            Array.ForEach(lines, line => Program.Frame(line));
        }

        public static void Frame(string line) => Program.Frame(line);

        /// <summary>A left click where the main camera shows the object.</summary>
        public static string Click(GameObject go)
        {
            Vector3 point = Camera.main.WorldToScreenPoint(go.transform.position);
            return FormattableString.Invariant($"click {point.x} {point.y}");
        }

        /// <summary>A left click in the middle of a GUI Rect.</summary>
        public static string Click(Rect button) =>
            FormattableString.Invariant($"click {button.x + button.width / 2} {Engine.ScreenHeight - button.y - button.height / 2}");

        public static GameObject Find(string name) => GameObject.Find(name);

        public static Color Colour(string name) => Find(name).renderer.material.color;
    }
}
