// Stand-in for the Unity engine, not the real one: the frame loop, scene loading, coroutines,
// Application and Time. The host registers a builder for each scene and calls Engine.Frame() once a
// frame; there is no rendering and no physics beyond moving rigidbodies by their velocity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static List<GameObject> roots = new List<GameObject>();
        internal static List<AsyncOperation> loading = new List<AsyncOperation>();
        internal static string pending;
        private static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        private static List<Routine> routines = new List<Routine>();
        private static int frame;

        private class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public float until;
            public int yielded;
        }

        // Scene files are not read: the host builds each scene in code.
        public static void AddScene(string name, Action build)
        {
            scenes[name] = build;
        }

        public static void Frame()
        {
            frame++;
            foreach (AsyncOperation op in loading.ToList())
            {
                op.progress = Math.Min(1, op.progress + 0.25f);
                if (op.progress == 1) { op.isDone = true; loading.Remove(op); pending = op.level; }
            }
            if (pending != null) { Load(); }
            foreach (MonoBehaviour b in Active<MonoBehaviour>())
            {
                if (!b.started && Live(b)) { b.started = true; Call(b, "Start", null); }
            }
            SendAll("FixedUpdate");
            foreach (Rigidbody body in Active<Rigidbody>()) { body.transform.position = body.transform.position + Time.deltaTime * body.velocity; }
            SendAll("Update");
            foreach (Routine r in routines.ToList())
            {
                if (r.owner.gameObject.destroyed) { routines.Remove(r); }
                else if (r.yielded < frame && Time.time >= r.until && !Resume(r)) { routines.Remove(r); }
            }
            SendAll("LateUpdate");
            Time.time += Time.deltaTime;
        }

        // A coroutine runs at once to its first yield.
        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            Routine r = new Routine { owner = owner, body = body };
            if (Resume(r)) { routines.Add(r); }
        }

        internal static void Send(MonoBehaviour b, string message, object value)
        {
            if (Live(b)) { Call(b, message, new object[] { value }); }
        }

        // Components of T on active objects of the scene.
        internal static List<T> Active<T>() where T : Component
        {
            List<T> found = new List<T>();
            foreach (GameObject root in roots.ToList()) { Collect(root.transform, found); }
            return found;
        }

        private static void Collect<T>(Transform t, List<T> found) where T : Component
        {
            if (!t.gameObject.activeSelf) { return; }
            found.AddRange(t.gameObject.GetComponents<T>());
            foreach (Transform child in t.children) { Collect(child, found); }
        }

        private static bool Resume(Routine r)
        {
            if (!r.body.MoveNext()) { return false; }
            WaitForSeconds wait = r.body.Current as WaitForSeconds;
            r.until = wait == null ? 0 : Time.time + wait.seconds;
            r.yielded = frame;
            return true;
        }

        private static bool Live(MonoBehaviour b)
        {
            return b.enabled && b.gameObject.activeInHierarchy;
        }

        private static void SendAll(string message)
        {
            foreach (MonoBehaviour b in Active<MonoBehaviour>())
            {
                if (b.started && Live(b)) { Call(b, message, null); }
            }
        }

        // Messages are found by name, private methods included.
        internal static void Call(MonoBehaviour b, string message, object[] args)
        {
            MethodInfo method = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null) { method.Invoke(b, BindingFlags.DoNotWrapExceptions, null, args, null); }
        }

        // Every object of the current scene goes, and the named scene is built in its place.
        private static void Load()
        {
            string name = pending;
            pending = null;
            if (!scenes.ContainsKey(name))
            {
                Debug.Log("Error: scene '" + name + "' is not in the build and was not loaded.");
                return;
            }
            foreach (GameObject root in roots) { root.Kill(); }
            roots.Clear();
            routines.Clear();
            scenes[name]();
        }
    }

    public static class Application
    {
        // Set by Quit, so that the host stops.
        public static bool quitRequested;

        public static void Quit()
        {
            quitRequested = true;
        }

        public static void LoadLevel(string name)
        {
            Engine.pending = name;
        }

        public static AsyncOperation LoadLevelAsync(string name)
        {
            AsyncOperation op = new AsyncOperation { level = name };
            Engine.loading.Add(op);
            return op;
        }
    }

    // Its progress climbs over a few frames; then isDone is set and the level loads.
    public class AsyncOperation
    {
        public float progress;
        public bool isDone;
        internal string level;
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public static class Time
    {
        // The host may change the frame time to play at another frame rate.
        public static float deltaTime = 0.02f;

        public static float time { get; internal set; }
    }
}
