// Stand-in for the Unity engine's services (not the engine): time, input, screen and camera, saved
// settings, log, application, sound, animation and particles. Nothing here reaches a device: sound,
// animation and particles keep their state for the program and the tests to read.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float unscaledDeltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1f;
        public static float fixedDeltaTime { get; set; } = 1f / 60f;
    }

    public enum KeyCode
    {
        Escape
    }

    public static class Input
    {
        static bool buttonDown;
        static bool buttonUp;
        static KeyCode[] keys = new KeyCode[0];

        public static Vector3 mousePosition { get; private set; }

        /// <summary>
        /// Stand-in only: what the player does in the coming frame. The pointer, in screen pixels, stays where
        /// it is put; button 0 going down or up and the keys going down hold for that frame alone.
        /// </summary>
        public static void Set(Vector3 pointer, bool down = false, bool up = false, params KeyCode[] keysDown)
        {
            mousePosition = pointer;
            buttonDown = down;
            buttonUp = up;
            keys = keysDown;
        }

        public static bool GetMouseButtonDown(int button) => button == 0 && buttonDown;

        public static bool GetMouseButtonUp(int button) => button == 0 && buttonUp;

        public static bool GetKeyDown(KeyCode key) => keys.Contains(key);

        internal static void EndFrame()
        {
            buttonDown = false;
            buttonUp = false;
            keys = new KeyCode[0];
        }
    }

    public static class Screen
    {
        public static int width => 1920;
        public static int height => 1080;
    }

    /// <summary>An orthographic camera: the view is orthographicSize * 2 high, centred on the camera.</summary>
    public class Camera : Behaviour
    {
        public float orthographicSize { get; set; } = 5f;

        public static Camera main => Object.FindObjectsOfType<Camera>().FirstOrDefault(c => c.tag == "MainCamera");

        float UnitsPerPixel => orthographicSize * 2f / Screen.height;

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            Vector3 eye = transform.position;
            return new Vector3(eye.x + (position.x - Screen.width / 2f) * UnitsPerPixel, eye.y + (position.y - Screen.height / 2f) * UnitsPerPixel, eye.z + position.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 eye = transform.position;
            return new Vector3((position.x - eye.x) / UnitsPerPixel + Screen.width / 2f, (position.y - eye.y) / UnitsPerPixel + Screen.height / 2f, position.z - eye.z);
        }
    }

    /// <summary>Saved ints, kept in a small text file of key=value lines so that they outlast a restart.</summary>
    public static class PlayerPrefs
    {
        static string file = "playerprefs.txt";
        static Dictionary<string, int> values;

        /// <summary>Stand-in only: the file the values are kept in, playerprefs.txt in the working folder unless the program names another.</summary>
        public static string path
        {
            get => file;
            set
            {
                file = value;
                values = null;
            }
        }

        static Dictionary<string, int> Values => values ??= File.Exists(file)
            ? File.ReadAllLines(file).Select(line => line.Split('=')).ToDictionary(kv => kv[0], kv => int.Parse(kv[1]))
            : new Dictionary<string, int>();

        public static int GetInt(string key) => Values.TryGetValue(key, out int value) ? value : 0;

        public static void SetInt(string key, int value)
        {
            Values[key] = value;
            File.WriteAllLines(file, Values.Select(kv => kv.Key + "=" + kv.Value));
        }
    }

    public static class Debug
    {
        /// <summary>Writes the message as a line on standard output.</summary>
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Application
    {
        public static int targetFrameRate { get; set; } = -1;

        /// <summary>Stand-in only: set by Quit, read by the program to end.</summary>
        public static bool quitRequested { get; set; }

        public static void Quit()
        {
            quitRequested = true;
        }
    }

    public static class QualitySettings
    {
        public static int vSyncCount { get; set; } = 1;
    }

    public static class AudioListener
    {
        public static float volume { get; set; } = 1f;
    }

    public class AudioClip : Object
    {
        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            return new AudioClip { name = name };
        }
    }

    public class AudioSource : Behaviour
    {
        /// <summary>Stand-in only: the clips PlayOneShot played, in order.</summary>
        public readonly List<AudioClip> oneShots = new List<AudioClip>();

        public AudioClip clip { get; set; }
        public bool mute { get; set; }
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }

        public void PlayOneShot(AudioClip clip)
        {
            oneShots.Add(clip);
        }
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value)
        {
            bools[name] = value;
        }

        public bool GetBool(string name) => bools.TryGetValue(name, out bool value) && value;
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }
    }
}
