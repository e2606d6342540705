// A stand-in for the Unity engine's time, input, application, log, animation, sound and UI; not the engine itself.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        // Seconds of the frame; the host sets it.
        public static float deltaTime { get; set; }
    }

    public enum KeyCode
    {
        UpArrow
    }

    public static class Input
    {
        static HashSet<string> held = new HashSet<string>(), heldBefore = new HashSet<string>();

        // The axes of this frame by name, set by the host after SetFrame; a button also reads as an axis of 1.
        public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        // For the host: the buttons and keys held this frame.
        public static void SetFrame(params string[] buttons)
        {
            heldBefore = held;
            held = new HashSet<string>(buttons);
            axes.Clear();
        }

        public static float GetAxisRaw(string axisName) => axes.TryGetValue(axisName, out var value) ? value : held.Contains(axisName) ? 1 : 0;

        public static float GetAxis(string axisName) => GetAxisRaw(axisName);

        public static bool GetButton(string buttonName) => held.Contains(buttonName);

        public static bool GetButtonDown(string buttonName) => held.Contains(buttonName) && !heldBefore.Contains(buttonName);

        public static bool GetKeyDown(KeyCode key) => GetButtonDown(key.ToString());
    }

    public static class Application
    {
        // The level a script asked for last, -1 for none; the host lays it out and sets this back.
        public static int loadedLevel { get; set; } = -1;

        public static void LoadLevel(int index) => loadedLevel = index;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public class Animator : Component
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value) => bools[name] = value;

        public bool GetBool(string name) => bools.TryGetValue(name, out var value) && value;
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Component
    {
        // The one-shot voices sounding together; clips here have no length, so a voice sounds until Stop.
        public int voices { get; private set; }

        public bool isPlaying => voices > 0;

        public void PlayOneShot(AudioClip clip, float volumeScale) => voices++;

        public void Stop() => voices = 0;
    }

    public class Sprite : Object
    {
    }
}

namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Sprite sprite;
        float fill = 1;

        public float fillAmount { get => fill; set => fill = Mathf.Clamp(value, 0, 1); }
    }
}

namespace UnityEngine.SceneManagement
{
    // The scripts name this namespace and call nothing in it.
    public static class SceneManager
    {
    }
}
