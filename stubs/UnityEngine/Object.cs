// Stand-in for the Unity engine (UnityEngine): objects, game objects and components, as the scripts use them.
// A destroyed object reads as null and false, as Unity's do.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        string objectName = "";

        public virtual string name
        {
            get { return objectName; }
            set { objectName = value; }
        }

        public static implicit operator bool(Object exists)
        {
            return !ReferenceEquals(exists, null) && !exists.destroyed;
        }

        public static bool operator ==(Object a, Object b)
        {
            bool liveA = a, liveB = b;
            return liveA && liveB ? ReferenceEquals(a, b) : liveA == liveB;
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public static void Destroy(Object obj, float t = 0)
        {
            Engine.Doom(obj, Time.time + t);
        }

        // Clones the game object, its children and its components' public fields; references inside the copy point at the copy.
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var copies = new Dictionary<Object, Object>();
            // The cast means a Component passed as original throws InvalidCastException here.
            // Unity instead clones that component's game object and returns the copy of the
            // component.
            GameObject clone = Copy((GameObject)original, copies);
            clone.name = original.name + "(Clone)";
            foreach (var pair in copies)
                if (pair.Key is Component)
                    ((Component)pair.Key).CopyTo((Component)pair.Value, copies);
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            foreach (var copy in copies.Values)
                if (copy is Component)
                    Engine.Awaken((Component)copy);
            return clone;
        }

        static GameObject Copy(GameObject original, Dictionary<Object, Object> copies)
        {
            var clone = new GameObject(original.name);
            copies[original] = clone;
            copies[original.transform] = clone.transform;
            foreach (Component component in original.components)
            {
                if (component is Transform) continue;
                var copy = (Component)Activator.CreateInstance(component.GetType());
                copy.gameObject = clone;
                clone.components.Add(copy);
                copies[component] = copy;
            }
            foreach (Transform child in original.transform.children)
                Copy(child.gameObject, copies).transform.parent = clone.transform;
            return clone;
        }

        internal static object Remap(object value, Dictionary<Object, Object> copies)
        {
            Object copy;
            if (value is Object && copies.TryGetValue((Object)value, out copy)) return copy;
            var array = value as Array;
            if (array == null) return value;
            array = (Array)array.Clone();
            for (int i = 0; i < array.Length; i++)
                array.SetValue(Remap(array.GetValue(i), copies), i);
            return array;
        }

        public override bool Equals(object other)
        {
            return base.Equals(other);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name = "")
        {
            this.name = name;
            AddComponent<Transform>();
            Engine.scene.Add(this);
        }

        public GameObject gameObject { get { return this; } }
        public Transform transform { get { return (Transform)components[0]; } }
        public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
        public Collider collider { get { return GetComponent<Collider>(); } }

        public Component GetComponent(Type type)
        {
            return components.Find(c => type.IsInstanceOfType(c) && c);
        }

        public T GetComponent<T>() where T : Component
        {
            return (T)GetComponent(typeof(T));
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T();
            component.gameObject = this;
            components.Add(component);
            Engine.Awaken(component);
            return component;
        }

        public static GameObject Find(string name)
        {
            return Engine.scene.Find(g => g && g.name == name);
        }

        public void SendMessage(string methodName, object value)
        {
            foreach (Component component in components.ToArray())
                Engine.Send(component, methodName, value);
        }
    }

    public class Component : Object
    {
        internal bool started;

        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
        public AudioSource audio { get { return gameObject.GetComponent<AudioSource>(); } }
        public Animation animation { get { return gameObject.GetComponent<Animation>(); } }
        public Renderer renderer { get { return gameObject.GetComponent<Renderer>(); } }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        internal virtual void CopyTo(Component clone, Dictionary<Object, Object> copies)
        {
            // Every public instance field is copied, and no private ones are. Unity clones
            // serialized fields, which include private fields marked SerializeField and leave out
            // public fields of types it cannot serialize.
            foreach (FieldInfo field in GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                field.SetValue(clone, Remap(field.GetValue(this), copies));
        }
    }

    public class MonoBehaviour : Component
    {
        /// <summary>
        /// Returns nothing here, and StartCoroutine_Auto below does the same; Unity's
        /// StartCoroutine returns a Coroutine that can be yielded on or stopped.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            Engine.StartCoroutine(this, routine);
        }

        public void StartCoroutine_Auto(IEnumerator routine)
        {
            Engine.StartCoroutine(this, routine);
        }
    }

    // Positions are world positions; a parent does not carry its children.
    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1, 1, 1);
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                if (!ReferenceEquals(parentTransform, null)) parentTransform.children.Remove(this);
                parentTransform = value;
                if (!ReferenceEquals(value, null)) value.children.Add(this);
            }
        }

        public Vector3 right { get { return rotation * new Vector3(1, 0, 0); } }
        public Vector3 up { get { return rotation * Vector3.up; } }

        public void Rotate(Vector3 eulerAngles)
        {
            rotation = rotation * Quaternion.Euler(eulerAngles.x, eulerAngles.y, eulerAngles.z);
        }

        public void LookAt(Transform target)
        {
            Vector3 d = target.position - position;
            float yaw = (float)Math.Atan2(d.x, d.z), pitch = (float)-Math.Atan2(d.y, Math.Sqrt(d.x * d.x + d.z * d.z));
            rotation = Quaternion.Euler(pitch / Mathf.Deg2Rad, yaw / Mathf.Deg2Rad, 0);
        }

        public Vector3 TransformPoint(Vector3 point)
        {
            return position + rotation * new Vector3(point.x * localScale.x, point.y * localScale.y, point.z * localScale.z);
        }

        public Vector3 InverseTransformPoint(Vector3 point)
        {
            Vector3 local = Quaternion.Inverse(rotation) * (point - position);
            return new Vector3(local.x / localScale.x, local.y / localScale.y, local.z / localScale.z);
        }
    }
}
