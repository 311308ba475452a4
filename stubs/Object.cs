// Stand-in for Unity's object model (UnityEngine.Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform): only the members the game's scripts call, plus what Engine needs.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        string objectName;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        /// <summary>A destroyed object compares equal to null, as in Unity.</summary>
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = IsNull(a), bNull = IsNull(b);
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object other) { return other is Object o ? this == o : other == null && IsNull(this); }
        public override int GetHashCode() { return base.GetHashCode(); }
        static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }

        internal void Check()
        {
            if (destroyed)
                throw new MissingReferenceException("The object of type '" + GetType().Name + "' has been destroyed but you are still trying to access it.");
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            return Engine.Instantiate(original, position, rotation);
        }

        public static void Destroy(Object obj) { Engine.Destroy(obj); }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component).gameObject;
            if (go.transform.parent != null) Debug.LogWarning("DontDestroyOnLoad only works for root GameObjects.");
            else go.keep = true;
        }

        /// <summary>
        /// Only components are gathered, so FindObjectsOfType&lt;GameObject&gt;() returns an empty
        /// array in this stub, while Unity returns the active game objects.
        /// </summary>
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            var found = new List<T>();
            foreach (GameObject go in Engine.Live())
                foreach (Component c in go.components)
                    if (c is T t) found.Add(t);
            return found.ToArray();
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true;
        internal bool prefab;
        internal bool keep;
        readonly Transform ownTransform;
        string ownTag = "Untagged";

        public GameObject() : this("New Game Object") { }

        /// <summary>A new object is part of the scene at once; Engine.Prefab makes one outside it.</summary>
        public GameObject(string name) : this(name, true) { }

        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            ownTransform = new Transform();
            Engine.Attach(this, ownTransform);
            if (inScene) Engine.scene.Add(this);
        }

        public Transform transform { get { Check(); return ownTransform; } }
        /// <summary>
        /// The setter takes any string and makes no destroyed check in this stub, while Unity
        /// throws when the tag is not defined in the project.
        /// </summary>
        public string tag { get { Check(); return ownTag; } set { ownTag = value; } }
        public bool activeSelf { get { Check(); return active; } }

        public bool activeInHierarchy
        {
            get
            {
                Check();
                Transform parent = ownTransform.parent;
                return active && (parent == null ? !prefab : parent.gameObject.activeInHierarchy);
            }
        }

        public void SetActive(bool value)
        {
            Check();
            if (active == value) return;
            active = value;
            if (value) Engine.AwakeTree(this);
            else Engine.StopRoutinesOfInactive();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            Check();
            T component = new T();
            Engine.Attach(this, component);
            Engine.AwakeTree(this);
            return component;
        }

        public T GetComponent<T>()
        {
            Check();
            foreach (Component c in components)
                if (c is T t) return t;
            return default(T);
        }

        public T[] GetComponents<T>()
        {
            Check();
            var found = new List<T>();
            foreach (Component c in components)
                if (c is T t) found.Add(t);
            return found.ToArray();
        }

        /// <summary>Components on this object and its children, skipping inactive objects.</summary>
        public T[] GetComponentsInChildren<T>()
        {
            var found = new List<T>();
            if (activeInHierarchy) Collect(this, found);
            return found.ToArray();
        }

        static void Collect<T>(GameObject go, List<T> found)
        {
            foreach (Component c in go.components)
                if (c is T t) found.Add(t);
            foreach (Transform child in go.ownTransform.children)
                if (child.gameObject.active) Collect(child.gameObject, found);
        }

        public void SendMessage(string methodName, object value = null)
        {
            Check();
            Engine.SendMessage(this, methodName, value == null ? new object[0] : new[] { value });
        }

        /// <summary>The first active scene object with this name, or null.</summary>
        public static GameObject Find(string name)
        {
            // The name is compared whole here, so "Parent/Child" finds only an object named
            // exactly that, while Unity reads a name with slashes as a path down the hierarchy.
            foreach (GameObject go in Engine.Live())
                if (go.name == name) return go;
            return null;
        }

        /// <summary>
        /// An unknown tag just gives null in this stub, while Unity throws for a tag that is not
        /// defined in the project.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag)
        {
            foreach (GameObject go in Engine.Live())
                if (go.ownTag == tag) return go;
            return null;
        }
    }

    public class Component : Object
    {
        internal GameObject owner;
        internal bool awoken;
        internal bool started;

        public GameObject gameObject { get { Check(); return owner; } }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        public T[] GetComponents<T>() { return gameObject.GetComponents<T>(); }
        public T[] GetComponentsInChildren<T>() { return gameObject.GetComponentsInChildren<T>(); }
        public void SendMessage(string methodName, object value = null) { gameObject.SendMessage(methodName, value); }
    }

    /// <summary>
    /// enabled is a plain field in this stub, so changing it calls no OnEnable or OnDisable, while
    /// Unity calls them when the property changes.
    /// </summary>
    public class Behaviour : Component
    {
        /// <summary>A disabled behaviour gets no Start, Update or FixedUpdate.</summary>
        public bool enabled = true;
    }

    public class Coroutine : YieldInstruction { }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartRoutine(this, routine); }

        public Coroutine StartCoroutine(string methodName)
        {
            return Engine.StartRoutine(this, (IEnumerator)Engine.FindMessage(GetType(), methodName).Invoke(this, null));
        }

        public void StopCoroutine(IEnumerator routine) { Engine.StopRoutine(this, routine); }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Engine.AddInvoke(this, methodName, time, repeatRate);
        }
    }

    public class Transform : Component
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        /// <summary>Setting the parent keeps the local position, rotation and scale.</summary>
        public Transform parent
        {
            get { return parentTransform; }
            // Unity's parent setter keeps the world position, rotation and scale instead, so an
            // object put under a moved, turned or scaled parent here can jump in world space.
            set
            {
                if (parentTransform != null) parentTransform.children.Remove(this);
                parentTransform = value;
                if (value != null) value.children.Add(this);
            }
        }

        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }

        public Quaternion rotation
        {
            get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
            set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
        }

        public Vector3 lossyScale
        {
            get { return parentTransform == null ? localScale : Vector3.Scale(parentTransform.lossyScale, localScale); }
        }

        public Vector3 position
        {
            get { return parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * Vector3.Scale(parentTransform.lossyScale, localPosition); }
            set
            {
                if (parentTransform == null) { localPosition = value; return; }
                Vector3 local = Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position);
                Vector3 scale = parentTransform.lossyScale;
                localPosition = new Vector3(local.x / scale.x, local.y / scale.y, local.z / scale.z);
            }
        }

        /// <summary>Moves along the object's own rotated axes.</summary>
        public void Translate(float x, float y, float z) { position += rotation * new Vector3(x, y, z); }

        /// <summary>Adds Euler angles, in degrees, to the rotation.</summary>
        public void Rotate(float xAngle, float yAngle, float zAngle) { localRotation = localRotation * Quaternion.Euler(xAngle, yAngle, zAngle); }
    }
}
