// A stand-in for the Unity engine: input, physics, animation, sound and sprites.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>Stands in for the keyboard and the mouse: the example and the tests set what it reads.</summary>
    public static class Input
    {
        public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        public static readonly HashSet<KeyCode> heldKeys = new HashSet<KeyCode>();

        public static Vector3 mousePosition { get; set; }

        public static float GetAxisRaw(string axisName) => axes.GetValueOrDefault(axisName);

        public static bool GetKey(KeyCode key) => heldKeys.Contains(key);
    }

    public enum KeyCode
    {
        LeftArrow,
        RightArrow,
    }

    /// <summary>Each frame moves its transform by velocity times deltaTime.</summary>
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
    }

    public class Collider2D : Component
    {
    }

    public class Animator : Component
    {
        readonly Dictionary<string, bool> flags = new Dictionary<string, bool>();

        public void SetBool(string name, bool value) => flags[name] = value;

        public bool GetBool(string name) => flags.GetValueOrDefault(name);
    }

    public class AudioClip : Object
    {
    }

    /// <summary>Plays until stopped; time counts the seconds played since the last Play.</summary>
    public class AudioSource : Component
    {
        public AudioClip clip;
        public float time;

        public bool isPlaying { get; private set; }

        public void Play()
        {
            time = 0;
            isPlaying = true;
        }

        public void Stop() => isPlaying = false;
    }

    public class Sprite : Object
    {
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
    }
}
