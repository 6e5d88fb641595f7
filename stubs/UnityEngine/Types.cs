// Stand-in for the Unity engine's value types, assets and components that the game names: only the
// members that it calls. Nothing is drawn or heard; textures, materials and audio keep their state.
using System;

namespace UnityEngine
{
    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b) : this(r, g, b, 1f)
        {
        }

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color white { get { return new Color(1f, 1f, 1f); } }

        public static Color yellow { get { return new Color(1f, 0.92f, 0.016f); } }

        /// <summary>
        /// Prints up to two decimals with trailing zeros dropped, such as RGBA(1, 0.92, 0.02, 1)
        /// for yellow, unlike Unity, which prints three fixed decimals.
        /// </summary>
        public override string ToString()
        {
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "RGBA({0:0.##}, {1:0.##}, {2:0.##}, {3:0.##})", r, g, b, a);
        }
    }

    public struct Vector2
    {
        public float x, y;
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public struct Rect
    {
    }

    public static class Mathf
    {
        public static float Round(float f)
        {
            return (float) Math.Round(f);
        }
    }

    public static class Random
    {
        private static readonly System.Random random = new System.Random();

        /// <summary>
        /// A whole number from min up to, not including, max.
        /// </summary>
        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
    }

    public class Material : Object
    {
        public Texture mainTexture;
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    public class Camera : Component
    {
    }

    public class TextAsset : Object
    {
        public string text;
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Component
    {
        public AudioClip clip;
        public float volume = 1f;
        /// <summary>
        /// A plain field that Play sets and nothing clears, unlike Unity, where it is read-only and
        /// turns false when the clip ends.
        /// </summary>
        public bool isPlaying;

        public void Play()
        {
            isPlaying = true;
        }

        public void PlayOneShot(AudioClip sound)
        {
            Debug.Log("sound: " + sound.name + " at volume " + volume);
        }
    }

    public enum SystemLanguage
    {
        English,
        German,
        Italian,
        French,
        Spanish,
        Portuguese,
        Unknown,
    }

    public enum iPhoneKeyboardType
    {
        Default,
    }
}
