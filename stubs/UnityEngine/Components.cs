// Stand-in for the game engine: physics, render, sound and art components, Resources, Input, KeyCode and Debug.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>A box collider: world box = position + center ± size/2 (scale ignored). See Engine for triggers.</summary>
    public class Collider : Component
    {
        public Vector3 size = Vector3.one;
        public Vector3 center;
        public bool isTrigger;
    }

    public class Material : Object { }

    public class MeshRenderer : Component
    {
        public Material material;
    }

    public class Light : Behaviour
    {
        public Color color = Color.white;
    }

    public class Animation : Behaviour { }

    /// <summary>A clip holds no samples here: its name alone.</summary>
    public class AudioClip : Object
    {
        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream) => new AudioClip { name = name };
    }

    /// <summary>Records what it was told: clip, volume, and whether Play was called; with no clip it plays nothing.</summary>
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;
        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = clip != null;
    }

    public class ParticleSystem : Component
    {
        [SerializeField] bool m_EmissionEnabled = true;
        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;

        public EmissionModule emission => new EmissionModule(this);

        /// <summary>A view of the system's emission, as in the engine: setting through a copy sets the system.</summary>
        public struct EmissionModule
        {
            readonly ParticleSystem system;
            internal EmissionModule(ParticleSystem s) { system = s; }
            public bool enabled { get => system.m_EmissionEnabled; set => system.m_EmissionEnabled = value; }
        }
    }

    public class Texture : Object
    {
        public virtual int width { get; protected set; }
        public virtual int height { get; protected set; }
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
    }

    public class Sprite : Object
    {
        public Rect rect { get; private set; }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => new Sprite { rect = rect };
    }

    public static class Resources
    {
        /// <summary>
        /// The GameObject at the path of names under the scene's root object "Resources"; any other
        /// path is art and gets a new blank 64x64 Texture2D.
        /// </summary>
        public static Object Load(string path)
        {
            return Find(path) ?? (Object)new Texture2D(64, 64);
        }

        /// <summary>As Load, but what is returned is of the type asked: a blank texture for texture types, else null.</summary>
        public static Object Load(string path, Type systemTypeInstance)
        {
            GameObject found = Find(path);
            if (found != null && systemTypeInstance.IsInstanceOfType(found)) return found;
            return typeof(Texture).IsAssignableFrom(systemTypeInstance) ? new Texture2D(64, 64) : null;
        }

        static GameObject Find(string path)
        {
            foreach (GameObject go in Engine.Objects)
            {
                if (go.name != "Resources" || go.transform.parent != null || go.destroyed) continue;
                Transform t = go.transform.Find(path);
                if (t != null) return t.gameObject;
            }
            return null;
        }
    }

    /// <summary>Input state, set by the host through Engine.</summary>
    public static class Input
    {
        internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        internal static float scroll;

        public static Vector3 mousePosition { get; internal set; }

        public static bool GetKey(KeyCode key) => held.Contains(key);

        /// <summary>"Mouse ScrollWheel" gives the scroll value of this frame; other axes 0.</summary>
        public static float GetAxisRaw(string axisName) => axisName == "Mouse ScrollWheel" ? scroll : 0f;
    }

    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        Delete = 127,
        UpArrow = 273, DownArrow, RightArrow, LeftArrow,
        F1 = 282, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12,
        LeftShift = 304, LeftControl = 306,
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }
}
