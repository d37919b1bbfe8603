// Stands in for the Unity engine's player loop (a plain stand-in, not the engine). Only the example
// and the tests call Host: it keeps the scene, steps frames and delivers the engine's messages.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        sealed class Invocation
        {
            public MonoBehaviour owner;
            public string method;
            public float due, rate;
        }

        sealed class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public Coroutine handle;
            public float resumeAt;
            public int frame;
            public Coroutine waitRoutine;
            public AsyncOperation waitOperation;
        }

        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Invocation> invocations = new List<Invocation>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<(Object target, float at)> doomed = new List<(Object, float)>();
        static readonly List<AsyncOperation> operations = new List<AsyncOperation>();
        static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
        static List<GameObject> unloading;
        static bool stepping;

        /// <summary>Empties the scene and sets time, saved data, input and records back to a fresh start.</summary>
        public static void Reset()
        {
            foreach (var go in objects)
            {
                go.destroyed = true;
                go.components.ForEach(c => c.destroyed = true);
            }
            objects.Clear();
            invocations.Clear();
            routines.Clear();
            doomed.Clear();
            operations.Clear();
            unloading = null;
            Time.Reset();
            PlayerPrefs.Clear();
            SceneManagement.SceneManager.activeScene = "";
            Random.InitState(0);
            Input.Reset();
            Screen.Reset();
            Application.openedURLs.Clear();
            Handheld.playedMovies.Clear();
            Gizmos.Reset();
            AudioListener.pause = false;
        }

        /// <summary>Runs frames of the given length until that much unscaled time has passed.</summary>
        public static void Run(float seconds, float frame = 0.02f)
        {
            for (float t = 0; t < seconds - frame / 2; t += frame)
                Step(frame);
        }

        /// <summary>One frame: Awake/OnEnable for new components, Main and Start, FixedUpdate, Update,
        /// due Invokes and coroutines, LateUpdate, then destruction and scene loads.</summary>
        public static void Step(float seconds = 0.02f)
        {
            stepping = true;
            try
            {
                Time.Advance(seconds);
                foreach (var op in operations.ToList())
                    op.Advance();
                // Components added since the last step are marked loaded here and given Awake and
                // OnEnable at the start of the next frame, whereas Unity calls these inside
                // AddComponent or Instantiate.
                foreach (var c in AllComponents().Where(c => !c.loaded))
                {
                    c.loaded = true;
                    if (c is MonoBehaviour mb)
                        Refresh(mb);
                }
                foreach (var mb in Behaviours())
                {
                    if (!mb.live || mb.started)
                        continue;
                    mb.started = true;
                    Call(mb, "Main");
                    if (Call(mb, "Start") is IEnumerator routine)
                        StartCoroutine(mb, routine);
                }
                // FixedUpdate runs exactly once per frame, and not at all on a zero-length frame,
                // whereas Unity runs it on its fixed timestep, zero or more times per frame.
                if (Time.deltaTime > 0)
                    Message("FixedUpdate");
                Message("Update");
                RunInvokes();
                RunRoutines();
                Message("LateUpdate");
                foreach (var d in doomed.Where(d => d.at <= Time.time).ToList())
                {
                    doomed.Remove(d);
                    DestroyNow(d.target);
                }
                if (unloading != null)
                {
                    var old = unloading;
                    unloading = null;
                    foreach (var go in old)
                        DestroyNow(go);
                    Time.timeSinceLevelLoad = 0;
                }
            }
            finally
            {
                stepping = false;
            }
        }

        static IEnumerable<Component> AllComponents() => objects.ToList().SelectMany(o => o.components.ToList());
        static IEnumerable<MonoBehaviour> Behaviours() => AllComponents().OfType<MonoBehaviour>().ToList();

        static void Message(string name)
        {
            foreach (var mb in Behaviours())
                if (mb.live && mb.started && !mb.destroyed)
                    Call(mb, name);
        }

        internal static void Register(GameObject go) => objects.Add(go);

        // Brings a behaviour's lifecycle in line with its object's state: Awake once the object is
        // active, OnEnable/OnDisable as it goes live or stops, and coroutines end on deactivation.
        internal static void Refresh(MonoBehaviour mb)
        {
            if (!mb.loaded || mb.gameObject == null)
                return;
            bool active = !mb.destroyed && mb.gameObject.activeInHierarchy;
            if (active && !mb.awakened)
            {
                mb.awakened = true;
                Call(mb, "Awake");
            }
            bool shouldLive = active && mb.enabled && mb.awakened;
            if (shouldLive && !mb.live)
            {
                mb.live = true;
                Call(mb, "OnEnable");
            }
            else if (!shouldLive && mb.live)
            {
                mb.live = false;
                Call(mb, "OnDisable");
            }
            if (!active)
                StopCoroutines(mb);
        }

        internal static void Refresh(GameObject go)
        {
            foreach (var mb in go.transform.GetComponentsInChildren<MonoBehaviour>(true))
                Refresh(mb);
        }

        static MethodInfo Find(Type type, string name, int argc)
        {
            var key = (type, name, argc);
            if (methods.TryGetValue(key, out var found))
                return found;
            for (var t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == argc);
                if (found != null)
                    break;
            }
            return methods[key] = found;
        }

        static object Call(MonoBehaviour mb, string name, params object[] args)
        {
            var m = Find(mb.GetType(), name, args.Length);
            return m?.Invoke(mb, BindingFlags.DoNotWrapExceptions, null, args, null);
        }

        internal static void Send(GameObject go, string name, object value)
        {
            if (!go.activeInHierarchy)
                return;
            foreach (var mb in go.components.OfType<MonoBehaviour>().ToList())
            {
                if (mb.destroyed)
                    continue;
                if (value != null && Find(mb.GetType(), name, 1) != null)
                    Call(mb, name, value);
                else if (Find(mb.GetType(), name, 0) != null)
                    Call(mb, name);
            }
        }

        internal static void AddInvoke(MonoBehaviour owner, string method, float delay, float rate) =>
            invocations.Add(new Invocation { owner = owner, method = method, due = Time.time + delay, rate = rate });

        internal static void CancelInvoke(MonoBehaviour owner, string method) =>
            invocations.RemoveAll(i => i.owner == owner && (method == null || i.method == method));

        static void RunInvokes()
        {
            foreach (var inv in invocations.ToList())
            {
                if (!invocations.Contains(inv) || inv.due > Time.time)
                    continue;
                if (inv.rate > 0)
                    inv.due += inv.rate;
                else
                    invocations.Remove(inv);
                if (!inv.owner.destroyed)
                    Call(inv.owner, inv.method);
            }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            var r = new Routine { owner = owner, body = body, handle = new Coroutine(), frame = Time.frameCount };
            routines.Add(r);
            Advance(r);
            return r.handle;
        }

        internal static void StopCoroutines(MonoBehaviour owner)
        {
            foreach (var r in routines.Where(r => r.owner == owner).ToList())
            {
                routines.Remove(r);
                r.handle.done = true;
            }
        }

        static void RunRoutines()
        {
            foreach (var r in routines.ToList())
            {
                if (!routines.Contains(r) || r.resumeAt > Time.time || r.frame == Time.frameCount)
                    continue;
                if ((r.waitRoutine != null && !r.waitRoutine.done) || (r.waitOperation != null && !r.waitOperation.isDone))
                    continue;
                Advance(r);
            }
        }

        static void Advance(Routine r)
        {
            r.waitRoutine = null;
            r.waitOperation = null;
            if (!r.body.MoveNext())
            {
                routines.Remove(r);
                r.handle.done = true;
                return;
            }
            switch (r.body.Current)
            {
                case WaitForSeconds w:
                    r.resumeAt = Time.time + w.seconds;
                    break;
                case Coroutine c:
                    r.waitRoutine = c;
                    break;
                case AsyncOperation op:
                    r.waitOperation = op;
                    break;
            }
        }

        internal static void Track(AsyncOperation op) => operations.Add(op);
        internal static void Untrack(AsyncOperation op) => operations.Remove(op);

        // A single-mode scene load: the objects there now are destroyed at the end of the frame.
        internal static void UnloadScene() => unloading = objects.ToList();

        internal static void Destroy(Object obj, float delay)
        {
            if (obj == null)
                return;
            // Outside a step, Destroy with no delay removes the object at once, whereas Unity
            // always defers Object.Destroy to the end of the current frame.
            if (!stepping && delay <= 0)
                DestroyNow(obj);
            else
                doomed.Add((obj, Time.time + delay));
        }

        static void DestroyNow(Object obj)
        {
            if (obj == null)
                return;
            if (obj is GameObject go)
            {
                foreach (var child in go.transform.children.ToList())
                    DestroyNow(child.gameObject);
                foreach (var c in go.components.ToList())
                    DestroyNow(c);
                go.transform.parent?.children.Remove(go.transform);
                objects.Remove(go);
            }
            else if (obj is Component c)
            {
                if (c is MonoBehaviour mb)
                {
                    if (mb.live)
                    {
                        mb.live = false;
                        Call(mb, "OnDisable");
                    }
                    if (mb.awakened)
                        Call(mb, "OnDestroy");
                    StopCoroutines(mb);
                    CancelInvoke(mb, null);
                }
                if (!(c is Transform))
                    c.gameObject.components.Remove(c);
            }
            obj.destroyed = true;
        }

        internal static Object Clone(Object original)
        {
            switch (original)
            {
                case GameObject go:
                    var copy = CloneTree(go, go.name + "(Clone)");
                    copy.transform.position = go.transform.position;
                    copy.transform.rotation = go.transform.rotation;
                    return copy;
                case Component c:
                    var owner = (GameObject)Clone(c.gameObject);
                    return owner.components[c.gameObject.components.IndexOf(c)];
                default:
                    var o = original.CloneShallow();
                    o.name = original.name + "(Clone)";
                    return o;
            }
        }

        static GameObject CloneTree(GameObject source, string name)
        {
            var go = new GameObject(name) { tag = source.tag };
            go.transform.localPosition = source.transform.localPosition;
            go.transform.localRotation = source.transform.localRotation;
            go.transform.localScale = source.transform.localScale;
            foreach (var c in source.components.Where(c => !(c is Transform)))
            {
                var copy = (Component)c.CloneShallow();
                copy.loaded = false;
                if (copy is MonoBehaviour mb)
                    mb.awakened = mb.live = mb.started = false;
                go.Attach(copy);
            }
            foreach (var child in source.transform.children)
                CloneTree(child.gameObject, child.name).transform.SetParent(go.transform, false);
            if (!source.activeSelf)
                go.SetActive(false);
            return go;
        }

        internal static Component FindComponent(Type type) =>
            objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).FirstOrDefault(c => !c.destroyed && type.IsInstanceOfType(c));

        // A name with '/' is matched as a path ending at the object; only active objects are found.
        internal static GameObject FindGameObject(string name)
        {
            var parts = name.Trim('/').Split('/');
            foreach (var go in objects)
            {
                if (!go.activeInHierarchy || go.name != parts[parts.Length - 1])
                    continue;
                var t = go.transform;
                bool match = true;
                for (int i = parts.Length - 2; i >= 0 && match; i--)
                {
                    t = t.parent;
                    match = t != null && t.name == parts[i];
                }
                if (match && (!name.StartsWith("/") || t.parent == null))
                    return go;
            }
            return null;
        }

        internal static IEnumerable<BoxCollider> BoxColliders() =>
            objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<BoxCollider>().Where(b => !b.destroyed).ToList();
    }
}
