// Stand-in for the Unity engine, not the real one: components, script behaviours and transforms.
// Rotate and Translate are plain additions; there is no rotation maths.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform { get { return gameObject.transform; } }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }

        internal virtual Component Copy()
        {
            return (Component)MemberwiseClone();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void StartCoroutine(IEnumerator routine)
        {
            Engine.StartCoroutine(this, routine);
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }

        internal override Component Copy()
        {
            MonoBehaviour copy = (MonoBehaviour)base.Copy();
            copy.started = false;
            return copy;
        }
    }

    public class Transform : Component
    {
        public Vector3 eulerAngles;
        internal Transform parent;
        internal List<Transform> children = new List<Transform>();
        private Vector3 localPosition;

        // World position: the parent's position plus the local one.
        public Vector3 position
        {
            get { return parent == null ? localPosition : parent.position + localPosition; }
            set { localPosition = parent == null ? value : value - parent.position; }
        }

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            // Angles are simply added to eulerAngles here, whereas Unity composes the rotation as
            // a quaternion about the object's own axes.
            eulerAngles = eulerAngles + new Vector3(xAngle, yAngle, zAngle);
        }

        public void Translate(float x, float y, float z)
        {
            localPosition = localPosition + new Vector3(x, y, z);
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public void SetParent(Transform newParent)
        {
            // A null parent throws NullReferenceException here, after the object has been
            // detached, whereas Unity's SetParent(null) makes the transform a root.
            Detach();
            parent = newParent;
            parent.children.Add(this);
        }

        // Takes the object out of the scene's roots or its parent's children.
        internal void Detach()
        {
            if (parent == null) { Engine.roots.Remove(gameObject); } else { parent.children.Remove(this); }
        }

        internal override Component Copy()
        {
            Transform copy = (Transform)base.Copy();
            copy.parent = null;
            copy.children = new List<Transform>();
            return copy;
        }
    }

    public class RectTransform : Transform
    {
    }
}
