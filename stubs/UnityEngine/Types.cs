// A plain stand-in of the small Unity engine types that the game's scripts use: vectors, colours,
// time, random numbers, the log, the screen, the application, and the physics, sound and art
// objects, which here hold their settings and draw, move or sound nothing.
using System;
using System.IO;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero
        {
            get { return new Vector3(0, 0, 0); }
        }

        public static Vector3 one
        {
            get { return new Vector3(1, 1, 1); }
        }

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            t = Math.Clamp(t, 0f, 1f);
            return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
        }
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b, float a = 1)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color white
        {
            get { return new Color(1, 1, 1); }
        }

        public static Color black
        {
            get { return new Color(0, 0, 0); }
        }
    }

    public static class Time
    {
        public static float timeScale = 1;
        public static float time;
        public static float deltaTime;
    }

    public static class Random
    {
        static System.Random random = new System.Random();

        /// <summary>
        /// From min up to but not including max, as Unity's int overload.
        /// </summary>
        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Screen
    {
        static bool full;

        /// <summary>
        /// There is no screen here: a change is logged.
        /// </summary>
        public static bool fullScreen
        {
            get { return full; }
            set
            {
                full = value;
                Debug.Log("Screen.fullScreen " + value);
            }
        }
    }

    public static class Application
    {
        /// <summary>
        /// Raised by Quit; the host ends when it hears it.
        /// </summary>
        public static event Action quitting;

        public static string persistentDataPath
        {
            get { return Path.Combine(AppContext.BaseDirectory, "persistent"); }
        }

        public static void Quit()
        {
            Debug.Log("Application.Quit");
            if (quitting != null)
            {
                quitting();
            }
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HideInInspector : Attribute
    {
    }

    public class Rigidbody : Component
    {
        public bool isKinematic;
    }

    public class AudioClip : Object
    {
    }

    public class Sprite : Object
    {
    }

    public class Material : Object
    {
        System.Collections.Generic.Dictionary<string, Color> colors = new System.Collections.Generic.Dictionary<string, Color>();

        public void SetColor(string name, Color color)
        {
            colors[name] = color;
        }

        public Color GetColor(string name)
        {
            return colors[name];
        }
    }

    /// <summary>
    /// No sound device here: a source keeps its clip, volume and mute and whether it plays;
    /// nothing is heard.
    /// </summary>
    public class AudioSource : Behaviour
    {
        bool playing;

        public AudioClip clip;
        public float volume = 1;
        public bool mute;
        public bool loop;

        public bool isPlaying
        {
            get { return playing; }
        }

        public override bool enabled
        {
            get { return base.enabled; }
            set
            {
                // A disabled source stops, as in Unity.
                base.enabled = value;
                playing = playing && value;
            }
        }

        public void Play()
        {
            playing = enabled;
        }

        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
        }
    }
}
