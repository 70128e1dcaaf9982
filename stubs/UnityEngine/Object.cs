// Stand-in for the Unity engine, not the real one: scene objects, prefabs and their components as
// plain C# objects, so that the game's scripts run outside Unity.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static Object Instantiate(Object original)
        {
            return ((GameObject)original).Clone(null);
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = ((GameObject)original).Clone(null);
            copy.transform.position = position;
            return copy;
        }

        public static void Destroy(Object obj)
        {
            GameObject gone = (GameObject)obj;
            gone.transform.Detach();
            gone.Kill();
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform;
        internal bool destroyed;
        private bool active = true;
        private List<Component> components = new List<Component>();

        public GameObject(string name) : this(name, true) { }

        private GameObject(string name, bool inScene)
        {
            this.name = name;
            AddComponent<Transform>();
            if (inScene) { Engine.roots.Add(this); }
        }

        // A prefab is kept out of the scene: it gets no messages until Instantiate clones it.
        public static GameObject Prefab(string name)
        {
            return new GameObject(name, false);
        }

        public bool activeSelf { get { return active; } }

        internal bool activeInHierarchy { get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

        public void SetActive(bool value)
        {
            active = value;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        internal IEnumerable<T> GetComponents<T>() where T : Component
        {
            return components.OfType<T>();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            return Attach(new T());
        }

        // The messages that the engine sends by name, collisions and triggers among them.
        public void SendMessage(string methodName, object value)
        {
            foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList()) { Engine.Send(b, methodName, value); }
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Engine.Active<Transform>().Select(t => t.gameObject).Where(g => g.tag == tag).ToArray();
        }

        private T Attach<T>(T c) where T : Component
        {
            c.gameObject = this;
            if (c is Transform) { components.Remove(transform); transform = c as Transform; }
            components.Add(c);
            return c;
        }

        // A copy with the same tag, state, components (not yet started) and children.
        internal GameObject Clone(Transform parent)
        {
            GameObject copy = new GameObject(name + "(Clone)", parent == null);
            copy.tag = tag;
            copy.active = active;
            foreach (Component c in components) { copy.Attach(c.Copy()); }
            if (parent != null) { copy.transform.parent = parent; parent.children.Add(copy.transform); }
            foreach (Transform child in transform.children) { child.gameObject.Clone(copy.transform); }
            return copy;
        }

        internal void Kill()
        {
            destroyed = true;
            // Scripts that have started hear OnDestroy.
            foreach (MonoBehaviour b in GetComponents<MonoBehaviour>().Where(b => b.started)) { Engine.Call(b, "OnDestroy", null); }
            foreach (Transform child in transform.children) { child.gameObject.Kill(); }
        }
    }
}
