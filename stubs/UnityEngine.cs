// Stand-in for the Unity engine, which can't run here. It holds only the members that the game's
// scripts and example/ call, each doing the plain work behind it: no rendering, physics or sound.
// example/ plays the engine's part: it builds the scene, sends Awake, Start, Update and LateUpdate,
// sets Time.deltaTime and holds keys down.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
    public enum Space { World, Self }

    public enum KeyCode { Escape }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 up => new Vector3(0f, 1f, 0f);
        public static Vector3 forward => new Vector3(0f, 0f, 1f);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    }

    public class Transform
    {
        public Vector3 position;
        public Vector3 eulerAngles;

        // Turns by angle degrees about axis, each angle kept in [0, 360). Exact for turns about one
        // axis at a time, which is all the game makes.
        public void Rotate(Vector3 axis, float angle, Space relativeTo)
        {
            Vector3 e = eulerAngles + axis * angle;
            eulerAngles = new Vector3(Degrees(e.x), Degrees(e.y), Degrees(e.z));
        }

        static float Degrees(float a) { a %= 360f; return a < 0f ? a + 360f : a; }
    }

    public class Component
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
    }

    public class MonoBehaviour : Component { }

    public class AudioSource : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class GameObject
    {
        public string name;
        public Transform transform = new Transform();
        public bool activeSelf { get; private set; } = true;
        readonly List<Component> components = new List<Component>();

        public GameObject(string name) { this.name = name; }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
                if (c is T found) return found;
            return default(T);
        }

        public void SetActive(bool value) { activeSelf = value; }

        // Calls the method of that name, public or not, on each component that has one.
        public void SendMessage(string methodName)
        {
            foreach (Component c in components.ToArray())
            {
                MethodInfo m = c.GetType().GetMethod(methodName,
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
                m?.Invoke(c, BindingFlags.DoNotWrapExceptions, null, null, null);
            }
        }
    }

    public static class Input
    {
        // Set by the host for the one frame in which the key went down.
        public static KeyCode? keyDownThisFrame;
        public static bool GetKeyDown(KeyCode key) => keyDownThisFrame == key;
    }

    // Kept in memory for the run.
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        public static bool HasKey(string key) => ints.ContainsKey(key);
        public static int GetInt(string key) => ints.TryGetValue(key, out int value) ? value : 0;
        public static void SetInt(string key, int value) { ints[key] = value; }
        public static void DeleteAll() { ints.Clear(); }
    }

    public static class QualitySettings
    {
        static int level;
        public static void SetQualityLevel(int index) { level = index; }
        public static int GetQualityLevel() => level;
    }

    public static class Time
    {
        // Set by the host before each frame.
        public static float deltaTime;
    }

    public static class Mathf
    {
        public const float Deg2Rad = (float)(Math.PI / 180.0);
        public static float Sin(float f) => (float)Math.Sin(f);
        public static float Cos(float f) => (float)Math.Cos(f);
        public static float Min(float a, float b) => Math.Min(a, b);
        public static float Max(float a, float b) => Math.Max(a, b);
    }

    public static class Social
    {
        public static ILocalUser localUser { get; } = new SignedInUser();
        // Set by a test for a player who cancels or fails sign-in.
        public static bool signInRefused;

        // Sign-in stand-in: there is no account service here, so a sign-in succeeds unless refused.
        class SignedInUser : ILocalUser
        {
            public void Authenticate(Action<bool> callback) { callback(!signInRefused); }
        }
    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        void Authenticate(Action<bool> callback);
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData { }

    public interface IPointerDownHandler { void OnPointerDown(PointerEventData eventData); }

    public interface IPointerUpHandler { void OnPointerUp(PointerEventData eventData); }
}

// Imported by ruzgartirbunleri.cs, which uses nothing from it.
namespace UnityEngine.UI { }
