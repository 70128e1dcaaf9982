// Stand-in for the Unity engine, not the real one: vectors, the components that the scripts set,
// and Input, Random, Mathf and Debug. Nothing is rendered, heard or simulated; the stand-in detects
// no contacts, and the host delivers collisions with GameObject.SendMessage.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }

        public Vector3 normalized { get { return magnitude == 0 ? this : (1 / magnitude) * this; } }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }

        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }

        public static Vector3 operator *(float d, Vector3 a) { return new Vector3(d * a.x, d * a.y, d * a.z); }
    }

    public struct Quaternion
    {
        public static readonly Quaternion identity = new Quaternion();
    }

    // Mass 1: a force changes velocity by force * deltaTime.
    public class Rigidbody : Component
    {
        public Vector3 velocity;

        public void AddForce(Vector3 force)
        {
            velocity = velocity + Time.deltaTime * force;
        }
    }

    public class Collider : Component
    {
    }

    public class WheelCollider : Collider
    {
        public float motorTorque, brakeTorque, suspensionDistance;
    }

    public class Collision
    {
        public GameObject gameObject;
    }

    public class TrailRenderer : Behaviour
    {
    }

    public class AudioSource : Behaviour
    {
        public float pitch = 1;
    }

    public class AudioClip : Object
    {
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying;

        public void Play() { isPlaying = true; }

        public void Stop() { isPlaying = false; }
    }

    public enum KeyCode { Escape }

    // The host sets keys and axes as a player would press them.
    public static class Input
    {
        private static HashSet<KeyCode> keys = new HashSet<KeyCode>();
        private static Dictionary<string, float> axes = new Dictionary<string, float>();

        public static bool GetKey(KeyCode key) { return keys.Contains(key); }

        public static float GetAxis(string axisName)
        {
            float value;
            axes.TryGetValue(axisName, out value);
            return value;
        }

        public static void SetKey(KeyCode key, bool down)
        {
            if (down) { keys.Add(key); } else { keys.Remove(key); }
        }

        public static void SetAxis(string axisName, float value) { axes[axisName] = value; }

        public static void ResetInputAxes()
        {
            keys.Clear();
            axes.Clear();
        }
    }

    public static class Random
    {
        private static System.Random generator = new System.Random();

        // The upper bound is left out.
        public static int Range(int min, int max) { return generator.Next(min, max); }
    }

    public static class Mathf
    {
        public static float PingPong(float t, float length)
        {
            return length - Math.Abs(t % (2 * length) - length);
        }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }
}
