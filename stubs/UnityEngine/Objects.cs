// A plain stand-in of the Unity engine, not the engine: only the types and members that the
// game's scripts and the Player call. This file holds the objects of a scene and their parts.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        internal Object Copy() => (Object)MemberwiseClone();

        /// <summary>
        /// Copies a GameObject, or the GameObject of a component, with all its components, and puts
        /// the copy in the scene. For a component, the copy's component of that place is returned.
        /// </summary>
        public static Object Instantiate(Object original)
        {
            if (original is Component component)
            {
                List<Component> originals = component.gameObject.components;
                return component.gameObject.Clone().components[originals.IndexOf(component)];
            }
            return ((GameObject)original).Clone();
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            Object copy = Instantiate(original);
            Transform transform = copy is Component component ? component.transform : ((GameObject)copy).transform;
            transform.position = position;
            transform.rotation = rotation;
            return copy;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        internal readonly List<Component> components = new List<Component>();

        /// <summary>A new object is not in the scene until the host adds it to Engine.Scene.</summary>
        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
        }

        public Transform transform => (Transform)components[0];
        public Renderer renderer => GetComponent<Renderer>();

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public static GameObject Find(string name) => Engine.Scene.Find(go => go.name == name);
        public static GameObject FindWithTag(string tag) => Engine.Scene.Find(go => go.tag == tag);

        internal GameObject Clone()
        {
            GameObject copy = new GameObject(name + "(Clone)") { tag = tag };
            copy.components.Clear();
            foreach (Component component in components)
            {
                Component part = (Component)component.Copy();
                part.gameObject = copy;
                copy.components.Add(part);
                if (part is Renderer renderer)
                    renderer.materials = renderer.materials.Select(m => (Material)m.Copy()).ToArray();
                if (part is MonoBehaviour script)
                    script.started = false;
            }
            Engine.Scene.Add(copy);
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public Renderer renderer => gameObject.renderer;
        public Animation animation => GetComponent<Animation>();

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;

        public void Translate(Vector3 translation, Space relativeTo) =>
            position += relativeTo == Space.World ? translation : rotation * translation;

        /// <summary>Turns by these degrees about the object's own axes.</summary>
        public void Rotate(float xAngle, float yAngle, float zAngle) => rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);

        public Vector3 TransformDirection(Vector3 direction) => rotation * direction;
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        /// <summary>Runs the routine up to its first yield; the frames resume it from there.</summary>
        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext()) Engine.coroutines.Add(routine);
        }
    }

    public class Renderer : Component
    {
        public Material[] materials = new Material[0];

        public Material material { get => materials[0]; set => materials[0] = value; }
    }

    public class Material : Object
    {
        public Color color = Color.white;
        public Texture mainTexture;
    }

    public class Texture : Object { }

    public class Texture2D : Texture { }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
    }

    /// <summary>Every collider is a box of this size around its object's position.</summary>
    public class Collider : Component
    {
        public bool isTrigger;
        public Vector3 size = new Vector3(1, 1, 1);

        internal bool Overlaps(Collider other)
        {
            Vector3 gap = transform.position - other.transform.position;
            for (int i = 0; i < 3; i++)
                if (System.Math.Abs(gap[i]) >= (size[i] + other.size[i]) / 2) return false;
            return true;
        }

        /// <summary>The distance along the ray to where it enters the box, if it does.</summary>
        internal bool Hit(Ray ray, out float distance)
        {
            float near = 0, far = float.PositiveInfinity;
            for (int i = 0; i < 3; i++)
            {
                float low = transform.position[i] - size[i] / 2 - ray.origin[i];
                float high = low + size[i];
                if (ray.direction[i] == 0)
                {
                    if (low > 0 || high < 0) { distance = 0; return false; }
                    continue;
                }
                float t1 = low / ray.direction[i], t2 = high / ray.direction[i];
                near = System.Math.Max(near, System.Math.Min(t1, t2));
                far = System.Math.Min(far, System.Math.Max(t1, t2));
            }
            distance = near;
            return near <= far;
        }
    }

    public class Camera : Component
    {
        public float fieldOfView = 60;

        /// <summary>The camera of the first scene object tagged "MainCamera".</summary>
        public static Camera main => GameObject.FindWithTag("MainCamera")?.GetComponent<Camera>();

        float Focal => Engine.ScreenHeight / 2f / (float)System.Math.Tan(fieldOfView * System.Math.PI / 360);

        public Ray ScreenPointToRay(Vector3 position) => new Ray(transform.position,
            transform.rotation * new Vector3(position.x - Engine.ScreenWidth / 2f, position.y - Engine.ScreenHeight / 2f, Focal));

        /// <summary>The screen point, origin bottom left, and the depth in front of the camera.</summary>
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            return new Vector3(Engine.ScreenWidth / 2f + local.x * Focal / local.z, Engine.ScreenHeight / 2f + local.y * Focal / local.z, local.z);
        }
    }

    public class AnimationClip : Object
    {
        public float length;
    }

    public class Animation : Component
    {
        public AnimationClip clip;
        public readonly List<AnimationClip> clips = new List<AnimationClip>();
        /// <summary>The name of the clip that plays, or null.</summary>
        public string playing;

        public bool Play(string animation)
        {
            if (GetClip(animation) == null) return false;
            playing = animation;
            return true;
        }

        public AnimationClip GetClip(string name) => clips.Find(c => c.name == name);

        public void Stop(string name)
        {
            if (playing == name) playing = null;
        }
    }

    public class WaitForSeconds
    {
        /// <summary>The frame in which the wait is over: one frame a StepTime.</summary>
        internal readonly int until;

        public WaitForSeconds(float seconds) => until = Engine.frame + (int)System.Math.Round(seconds / Engine.StepTime);
    }
}
