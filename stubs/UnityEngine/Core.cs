// A plain stand-in for the Unity engine (not Unity): values, time, input, randomness, log and scene loading.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);

        public static Vector3 zero => default;
        public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator *(float k, Vector3 v) => new(k * v.x, k * v.y, k * v.z);
        public override string ToString() => FormattableString.Invariant($"({x:F2}, {y:F2}, {z:F2})");
    }

    // Holds its turn as Euler angles: the scripts only make one and hand it on.
    public struct Quaternion
    {
        public Vector3 eulerAngles;

        public static Quaternion identity => default;
        public static Quaternion Euler(float x, float y, float z) => new() { eulerAngles = new(x, y, z) };
    }

    public static class Time
    {
        /// <summary>
        /// Fixed at 1/60 s here; Unity measures each frame.
        /// </summary>
        public static float deltaTime => 1 / 60f;
    }

    public enum KeyCode { W }

    // The host sets the Horizontal axis and the keys that went down this frame.
    public static class Input
    {
        public static float horizontal;
        public static readonly HashSet<KeyCode> keysDown = new();

        public static float GetAxis(string axisName) => axisName == "Horizontal" ? horizontal : 0;
        public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);
    }

    public static class Random
    {
        /// <summary>
        /// A fixed seed, so runs repeat; Unity seeds at random.
        /// </summary>
        static readonly System.Random random = new(1);

        public static int Range(int min, int max) => random.Next(min, max);
        public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message ?? "Null");
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Host.pending = sceneName;
    }
}
