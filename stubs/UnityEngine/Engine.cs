// A plain stand-in of the Unity engine, not the engine: only the types and members that the
// game's scripts and the Player call. This file runs the frames and answers the scripts' calls
// to input, GUI, physics and the log; Engine is what the host uses to build and run a level.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const int ScreenWidth = 800, ScreenHeight = 600;
        /// <summary>The time of one physics step; one step runs each frame.</summary>
        public const float StepTime = 0.02f;
        /// <summary>The frames run so far.</summary>
        internal static int frame;

        public static readonly List<GameObject> Scene = new List<GameObject>();
        /// <summary>What the last frame logged and what its OnGUI drew.</summary>
        public static readonly List<string> Logged = new List<string>(), Drawn = new List<string>();
        /// <summary>The host's builder of a level, given its index.</summary>
        public static Action<int> BuildLevel;
        internal static int levelAsked = -1;
        /// <summary>The coroutines of the scene's scripts that have not ended.</summary>
        internal static readonly List<IEnumerator> coroutines = new List<IEnumerator>();
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        /// <summary>Empties the scene and has the host build that level.</summary>
        public static void LoadLevel(int index)
        {
            Scene.Clear();
            touching.Clear();
            coroutines.Clear();
            levelAsked = -1;
            Application.loadedLevel = index;
            BuildLevel(index);
        }

        /// <summary>
        /// One frame with the input set on Input: Start of every new script, a physics step, the
        /// mouse, the coroutines whose wait is over, Update, OnGUI; then the level asked for, if any,
        /// is loaded.
        /// </summary>
        public static void Frame()
        {
            Logged.Clear();
            Drawn.Clear();
            frame++;
            for (MonoBehaviour script; (script = Scripts().FirstOrDefault(s => !s.started)) != null; )
            {
                script.started = true;
                Send(script, "Start");
            }
            Step();
            if (Input.mouseButtonUp == 0 && Camera.main != null
                && Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out RaycastHit hit, float.PositiveInfinity))
                SendAll(hit.collider.gameObject, "OnMouseDown");
            List<MonoBehaviour> scripts = Scripts().ToList();
            foreach (IEnumerator routine in coroutines.Where(r => !(r.Current is WaitForSeconds wait) || frame >= wait.until).ToList())
                if (!routine.MoveNext()) coroutines.Remove(routine);
            scripts.ForEach(s => Send(s, "Update"));
            scripts.ForEach(s => Send(s, "OnGUI"));
            Input.key = null;
            Input.button = null;
            Input.mouseButtonUp = -1;
            if (levelAsked >= 0) LoadLevel(levelAsked);
        }

        static IEnumerable<MonoBehaviour> Scripts() => Scene.SelectMany(go => go.components.OfType<MonoBehaviour>());

        internal static IEnumerable<Collider> Colliders() => Scene.Select(go => go.GetComponent<Collider>()).Where(c => c != null);

        /// <summary>Moves each rigidbody by its velocity and sends the trigger messages.</summary>
        static void Step()
        {
            foreach (GameObject go in Scene)
                if (go.GetComponent<Rigidbody>() is Rigidbody body)
                    go.transform.position += body.velocity * StepTime;
            List<Collider> colliders = Colliders().ToList();
            var now = new HashSet<(Collider, Collider)>();
            foreach (Collider trigger in colliders.Where(c => c.isTrigger))
                foreach (Collider other in colliders.Where(c => c != trigger && c.Overlaps(trigger)))
                    now.Add((trigger, other));
            foreach ((Collider trigger, Collider other) in now)
                SendBoth(trigger, other, touching.Contains((trigger, other)) ? "OnTriggerStay" : "OnTriggerEnter");
            foreach ((Collider trigger, Collider other) in touching.Except(now))
                SendBoth(trigger, other, "OnTriggerExit");
            touching = now;
        }

        static void SendBoth(Collider trigger, Collider other, string message)
        {
            SendAll(trigger.gameObject, message, other);
            SendAll(other.gameObject, message, trigger);
        }

        static void SendAll(GameObject go, string message, params object[] args)
        {
            foreach (MonoBehaviour script in go.components.OfType<MonoBehaviour>().ToList())
                Send(script, message, args);
        }

        /// <summary>Calls the script's method of that name, whatever its access; an exception is logged.</summary>
        static void Send(MonoBehaviour script, string message, params object[] args)
        {
            MethodInfo method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null) return;
            try
            {
                method.Invoke(script, method.GetParameters().Length == 0 ? null : args);
            }
            catch (TargetInvocationException e)
            {
                Logged.Add(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
            }
        }

        /// <summary>Keeps what OnGUI draws; true when this frame's click falls inside the Rect.</summary>
        internal static bool Draw(string what, Rect position, string text)
        {
            Drawn.Add(string.Format(System.Globalization.CultureInfo.InvariantCulture,
                "{0} at x {1}..{2}, y {3}..{4}: {5}", what, position.x, position.x + position.width,
                ScreenHeight - position.y - position.height, ScreenHeight - position.y, text));
            Vector3 mouse = Input.mousePosition;
            return Input.mouseButtonUp == 0 && position.Contains(new Vector3(mouse.x, ScreenHeight - mouse.y, 0));
        }
    }

    /// <summary>The host sets this frame's key, button and mouse; they hold for one frame.</summary>
    public static class Input
    {
        public static KeyCode? key;
        public static string button;
        /// <summary>The mouse button released this frame, or -1.</summary>
        public static int mouseButtonUp = -1;
        /// <summary>The mouse's screen point, origin bottom left.</summary>
        public static Vector3 mousePosition;

        public static bool GetButtonDown(string buttonName) => button == buttonName;
        public static bool GetKeyDown(KeyCode keyCode) => key == keyCode;
        public static bool GetKey(KeyCode keyCode) => key == keyCode;
        public static bool GetMouseButtonUp(int buttonIndex) => mouseButtonUp == buttonIndex;
    }

    public static class GUI
    {
        public static GUISkin skin = new GUISkin();

        public static bool Button(Rect position, string text) => Engine.Draw("button", position, text);
        public static bool Button(Rect position, Texture image) => Engine.Draw("button", position, image.name);
        public static void Label(Rect position, string text) => Engine.Draw("label", position, text);
    }

    public class GUISkin
    {
        public GUIStyle label = new GUIStyle();
    }

    public class GUIStyle
    {
        public FontStyle fontStyle;
        public int fontSize;
    }

    public static class Physics
    {
        /// <summary>The nearest collider that the ray enters within maxDistance.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default;
            foreach (Collider collider in Engine.Colliders())
                if (collider.Hit(ray, out float distance) && distance <= maxDistance)
                {
                    maxDistance = distance;
                    hitInfo.collider = collider;
                }
            return hitInfo.collider != null;
        }
    }

    public static class Application
    {
        public static int loadedLevel;

        /// <summary>The level is loaded when the frame ends.</summary>
        public static void LoadLevel(int index) => Engine.levelAsked = index;
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.Logged.Add(message?.ToString());
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        /// <summary>An int from min up to, not including, max; min when max is not above it.</summary>
        public static int Range(int min, int max) => max > min ? random.Next(min, max) : min;
    }
}
