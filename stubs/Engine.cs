// Stand-in for the part of the Unity player that hosts the scripts: the player loop, messages,
// coroutines, a simple physics step, scene loading and Instantiate/Destroy. Engine is the
// host-side entry (not a Unity API): the host registers scenes, makes prefabs, sets input and
// advances frames with it. No rendering, no sound output, no editor.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const float FixedStep = 0.02f;

        internal static readonly List<GameObject> scene = new List<GameObject>();
        static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<Invoker> invokes = new List<Invoker>();
        static readonly List<Object> toDestroy = new List<Object>();
        static readonly Dictionary<string, MethodInfo> messages = new Dictionary<string, MethodInfo>();
        static HashSet<Tuple<Collider2D, Collider2D>> contacts = new HashSet<Tuple<Collider2D, Collider2D>>();
        static object pendingLoad;
        static bool building;
        static double fixedTime;
        internal static double time;

        /// <summary>Frames run since the last Reset.</summary>
        public static int Frame { get; private set; }

        /// <summary>Set by Application.Quit: the host ends when it sees it.</summary>
        public static bool QuitRequested { get; internal set; }

        /// <summary>Every line Debug printed since the last Reset.</summary>
        public static readonly List<string> Logs = new List<string>();

        /// <summary>Starts a fresh world: no objects, scenes, input or time; PlayerPrefs read again from dataPath.</summary>
        public static void Reset(string dataPath)
        {
            scene.Clear(); scenes.Clear(); routines.Clear(); invokes.Clear(); toDestroy.Clear(); Logs.Clear();
            contacts.Clear();
            pendingLoad = null; building = false; QuitRequested = false;
            Frame = 0; time = fixedTime = 0;
            Time.timeScale = 1; Time.deltaTime = 0;
            Input.axes.Clear(); Input.pressed.Clear();
            Application.loadedLevel = 0;
            Application.persistentDataPath = dataPath;
            PlayerPrefs.Load();
            GoogleMobileAds.Api.EasyGoogleMobileAds.manager = new GoogleMobileAds.Api.InterstitialManager();
            UnityEngine.Purchasing.UnityPurchasing.approved.Clear();
        }

        /// <summary>Registers a scene builder; its index is the order of registration.</summary>
        public static void RegisterScene(string name, Action build) { scenes.Add(new KeyValuePair<string, Action>(name, build)); }

        /// <summary>Loads a registered scene now, as the player does at launch.</summary>
        public static void LoadScene(string name) { pendingLoad = name; LoadPending(); }

        /// <summary>A prefab: an object outside the scene, never updated, found or hit, only copied.</summary>
        public static GameObject Prefab(string name) { return new GameObject(name, false) { prefab = true }; }

        public static void SetAxis(string axisName, float value) { Input.axes[axisName] = value; }

        /// <summary>The button counts as pressed down during the next frame only.</summary>
        public static void PressButton(string buttonName) { Input.pressed.Add(buttonName); }

        /// <summary>Runs frames of the given length until the given seconds of real time have passed.</summary>
        public static void Run(float seconds, float frame = FixedStep)
        {
            for (float t = 0; t < seconds - 0.0001f; t += frame) Step(frame);
        }

        /// <summary>Advances one frame: Start, FixedUpdate and physics, Update, invokes, coroutines, then Destroy and scene loads.</summary>
        public static void Step(float frame = FixedStep)
        {
            Frame++;
            float scaled = frame * Time.timeScale;
            time += scaled;
            Time.time = (float)time;
            Time.deltaTime = scaled;
            foreach (MonoBehaviour mb in Behaviours())
                if (!mb.started && Runs(mb)) { mb.started = true; Call(mb, "Start", new object[0]); }

            while (fixedTime + FixedStep <= time + 0.00001)
            {
                fixedTime += FixedStep;
                Time.deltaTime = FixedStep;
                foreach (MonoBehaviour mb in Behaviours())
                    if (mb.started && Runs(mb)) Call(mb, "FixedUpdate", new object[0]);
                Physics();
            }
            Time.deltaTime = scaled;

            foreach (MonoBehaviour mb in Behaviours())
                if (mb.started && Runs(mb)) Call(mb, "Update", new object[0]);

            foreach (Invoker invoke in invokes.ToArray())
                while (!invoke.owner.destroyed && invoke.owner.owner.activeInHierarchy && invoke.next <= time + 0.00001)
                {
                    invoke.next += invoke.rate;
                    Call(invoke.owner, invoke.method, new object[0]);
                }
            invokes.RemoveAll(i => i.owner.destroyed);

            foreach (Routine routine in routines.ToArray())
                if (!routine.dead && routine.frame < Frame && routine.Ready()) Advance(routine);
            routines.RemoveAll(r => r.dead);

            Input.pressed.Clear();
            foreach (Object obj in toDestroy.ToArray()) DestroyNow(obj);
            toDestroy.Clear();
            LoadPending();
        }

        // ---- objects

        internal static IEnumerable<GameObject> Live()
        {
            return scene.Where(go => !go.destroyed && go.activeInHierarchy).ToArray();
        }

        static IEnumerable<MonoBehaviour> Behaviours()
        {
            return Live().SelectMany(go => go.components.OfType<MonoBehaviour>()).ToArray();
        }

        static bool Runs(Behaviour b) { return !b.destroyed && b.enabled && b.owner.activeInHierarchy; }

        internal static void Attach(GameObject go, Component component)
        {
            component.owner = go;
            go.components.Add(component);
        }

        /// <summary>Awake for every component not woken yet in the active part of this hierarchy.</summary>
        internal static void AwakeTree(GameObject go)
        {
            if (building || go.destroyed || !go.activeInHierarchy) return;
            foreach (Component c in go.components.ToArray())
                if (!c.awoken) { c.awoken = true; if (c is MonoBehaviour) Call(c, "Awake", new object[0]); }
            foreach (Transform child in go.transform.children.ToArray()) AwakeTree(child.gameObject);
        }

        internal static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject source = original as GameObject ?? (original as Component).gameObject;
            var map = new Dictionary<Object, Object>();
            GameObject copy = Clone(source, map);
            copy.name = source.name + "(Clone)";
            copy.transform.localPosition = position;
            copy.transform.localRotation = rotation;
            foreach (KeyValuePair<Object, Object> pair in map)
                if (pair.Key is Component c && !(c is Transform)) CopyFields(c, (Component)pair.Value, map);
            AwakeTree(copy);
            return (T)map[original];
        }

        static GameObject Clone(GameObject source, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(source.name, true) { active = source.active, tag = source.tag };
            map[source] = copy;
            map[source.transform] = copy.transform;
            copy.transform.localPosition = source.transform.localPosition;
            copy.transform.localRotation = source.transform.localRotation;
            copy.transform.localScale = source.transform.localScale;
            foreach (Component c in source.components)
            {
                if (c is Transform) continue;
                var cc = (Component)Activator.CreateInstance(c.GetType(), true);
                Attach(copy, cc);
                map[c] = cc;
            }
            foreach (Transform child in source.transform.children)
                Clone(child.gameObject, map).transform.parent = copy.transform;
            return copy;
        }

        /// <summary>Copies what Unity would serialize: public fields of scripts, all state of engine components.</summary>
        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            for (Type t = from.GetType(); t != typeof(Component); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (!f.IsInitOnly && (f.IsPublic || t.Assembly == typeof(Engine).Assembly))
                        f.SetValue(to, Remap(f.GetValue(from), map));
        }

        static object Remap(object value, Dictionary<Object, Object> map)
        {
            if (value is Object o && map.TryGetValue(o, out Object mapped)) return mapped;
            // Only arrays get a new copy. A public List field stays shared between original and
            // clone, unlike Unity, which gives the clone its own list.
            if (value is Array array)
            {
                var copy = (Array)array.Clone();
                for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(copy.GetValue(i), map), i);
                return copy;
            }
            return value;
        }

        internal static void Destroy(Object obj)
        {
            if (!ReferenceEquals(obj, null) && !toDestroy.Contains(obj)) toDestroy.Add(obj);
        }

        static void DestroyNow(Object obj)
        {
            if (obj.destroyed) return;
            if (obj is Component c)
            {
                c.destroyed = true;
                c.owner.components.Remove(c);
                return;
            }
            var go = (GameObject)obj;
            foreach (Transform child in go.transform.children.ToArray()) DestroyNow(child.gameObject);
            go.transform.parent = null;
            foreach (Component comp in go.components) comp.destroyed = true;
            go.destroyed = true;
            scene.Remove(go);
            StopRoutinesOfInactive();
        }

        // ---- scenes

        internal static void RequestLoad(object scene) { pendingLoad = scene; }

        static void LoadPending()
        {
            object request = pendingLoad;
            pendingLoad = null;
            if (request == null) return;
            int index = request is int i ? i : scenes.FindIndex(s => s.Key == (string)request);
            if (index < 0 || index >= scenes.Count)
            {
                Debug.LogError("Scene '" + request + "' couldn't be loaded because it has not been added to the build settings.");
                return;
            }
            foreach (GameObject go in scene.ToArray())
                if (!go.destroyed && go.transform.parent == null && !go.prefab && !go.keep) DestroyNow(go);
            routines.RemoveAll(r => r.dead);
            invokes.RemoveAll(r => r.owner.destroyed);
            Application.loadedLevel = index;
            building = true;
            try { scenes[index].Value(); }
            finally { building = false; }
            foreach (GameObject go in scene.ToArray())
                if (go.transform.parent == null) AwakeTree(go);
        }

        // ---- messages

        internal static MethodInfo FindMessage(Type type, string name)
        {
            string key = type.FullName + "." + name;
            if (messages.TryGetValue(key, out MethodInfo found)) return found;
            for (Type t = type; t != null && found == null; t = t.BaseType)
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == name);
            return messages[key] = found;
        }

        /// <summary>Calls a message method; one that returns IEnumerator starts as a coroutine. An exception is logged, as Unity does.</summary>
        static bool Call(Component target, string name, object[] args)
        {
            MethodInfo method = FindMessage(target.GetType(), name);
            if (method == null || method.GetParameters().Length != args.Length) return false;
            try
            {
                object result = method.Invoke(target, args);
                if (result is IEnumerator routine) StartRoutine((MonoBehaviour)target, routine);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogError(e.InnerException.GetType().Name + ": " + e.InnerException.Message + "\n" + e.InnerException.StackTrace);
            }
            return true;
        }

        internal static void SendMessage(GameObject go, string name, object[] args)
        {
            if (!Send(go, name, args)) Debug.LogError("SendMessage " + name + " has no receiver!");
        }

        /// <summary>Calls the method on every script of an active object, enabled or not; false when none has it.</summary>
        static bool Send(GameObject go, string name, object[] args)
        {
            if (go.destroyed || !go.activeInHierarchy) return true;
            bool received = false;
            foreach (Component c in go.components.ToArray())
                if (c is MonoBehaviour) received |= Call(c, name, args);
            return received;
        }

        // ---- coroutines and invokes

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator root;
            public object wait;
            public double until;
            public int frame;
            public bool dead;

            public bool Ready()
            {
                if (wait is WaitForSeconds) return time >= until - 0.00001;
                if (wait is WWW www) return www.isDone;
                // Any other yield resumes on the next frame's coroutine pass, after Update; this
                // includes null, WaitForFixedUpdate, WaitForEndOfFrame and a yielded coroutine.
                // Unity instead resumes WaitForFixedUpdate after physics and WaitForEndOfFrame
                // after rendering, and it waits for a yielded coroutine to finish.
                return true;
            }
        }

        class Invoker
        {
            public MonoBehaviour owner;
            public string method;
            public double next;
            public float rate;
        }

        internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator root)
        {
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
                return null;
            }
            var routine = new Routine { owner = owner, root = root };
            routines.Add(routine);
            Advance(routine);
            return new Coroutine();
        }

        static void Advance(Routine routine)
        {
            try
            {
                if (!routine.root.MoveNext()) { routine.dead = true; return; }
            }
            catch (Exception e)
            {
                routine.dead = true;
                Debug.LogError(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
                return;
            }
            routine.wait = routine.root.Current;
            routine.frame = Frame;
            if (routine.wait is WaitForSeconds w) routine.until = time + w.seconds;
        }

        internal static void StopRoutine(MonoBehaviour owner, IEnumerator root)
        {
            foreach (Routine r in routines)
                if (r.owner == owner && r.root == root) r.dead = true;
        }

        internal static void StopRoutinesOfInactive()
        {
            foreach (Routine r in routines)
                if (r.owner.destroyed || !r.owner.owner.activeInHierarchy) r.dead = true;
        }

        internal static void AddInvoke(MonoBehaviour owner, string method, float delay, float rate)
        {
            if (rate <= 0.00001f) throw new ArgumentException("Invoke repeat rate has to be larger than 0.00001F");
            invokes.Add(new Invoker { owner = owner, method = method, next = time + delay, rate = rate });
        }

        // ---- physics

        /// <summary>
        /// Moves each body by its velocity, then sends OnTriggerEnter2D to both objects of each pair of
        /// circles that begin to overlap. Colliders under the same root object never meet.
        /// </summary>
        static void Physics()
        {
            foreach (GameObject go in Live())
                foreach (Rigidbody2D body in go.components.OfType<Rigidbody2D>())
                {
                    // Velocity changes only through AddForce here, with no gravity, drag or
                    // collision response. In Unity a dynamic Rigidbody2D falls under a default
                    // gravity scale of 1, and solid colliders push bodies apart.
                    body.velocity += body.force * (FixedStep / body.mass);
                    body.force = Vector2.zero;
                    body.transform.position += (Vector3)(body.velocity * FixedStep);
                }
            CircleCollider2D[] circles = Live().SelectMany(go => go.components.OfType<CircleCollider2D>()).Where(c => c.enabled).ToArray();
            var now = new HashSet<Tuple<Collider2D, Collider2D>>();
            for (int i = 0; i < circles.Length; i++)
                for (int j = i + 1; j < circles.Length; j++)
                {
                    CircleCollider2D a = circles[i], b = circles[j];
                    // Pairs under the same root object are skipped here. Unity skips only
                    // colliders attached to the same Rigidbody2D.
                    if (Root(a.transform) == Root(b.transform)) continue;
                    Vector3 d = a.transform.position - b.transform.position;
                    float reach = a.WorldRadius() + b.WorldRadius();
                    if (d.x * d.x + d.y * d.y >= reach * reach) continue;
                    var pair = Tuple.Create<Collider2D, Collider2D>(a, b);
                    now.Add(pair);
                    if (contacts.Contains(pair)) continue;
                    // Each new overlap of enabled circles sends OnTriggerEnter2D, even when
                    // neither object has a Rigidbody2D and neither collider is a trigger, and no
                    // stay or exit messages follow. In Unity, trigger messages need at least one
                    // Rigidbody2D and one trigger collider. Two solid colliders get
                    // OnCollisionEnter2D instead, and Unity also sends OnTriggerStay2D and
                    // OnTriggerExit2D.
                    Send(a.owner, "OnTriggerEnter2D", new object[] { b });
                    Send(b.owner, "OnTriggerEnter2D", new object[] { a });
                }
            contacts = now;
        }

        static Transform Root(Transform t) { return t.parent == null ? t : Root(t.parent); }
    }
}
