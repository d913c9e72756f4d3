// Stand-in for Unity's player loop (engine not available here): the frame entry the host calls, plus the lifecycle, coroutine, Invoke, Instantiate and Destroy bookkeeping.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal string methodName;
        internal IEnumerator root;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal double wakeTime;
        internal Coroutine waitFor;
        internal int steppedFrame;
        internal bool done;
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public static class StandInEngine
    {
        internal sealed class Invocation { internal MonoBehaviour owner; internal string name; internal Action action; internal double at; internal float repeat; internal int frame; }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<Invocation> invokes = new List<Invocation>();
        static List<Action> _next = new List<Action>();
        static readonly Dictionary<(Type, string, int), MethodInfo> _methods = new Dictionary<(Type, string, int), MethodInfo>();

        /// <summary>One frame: queued actions, Time, Start, Update, coroutines, Invoke timers, tweens, LateUpdate.</summary>
        public static void RunFrame(float deltaTime)
        {
            var queued = _next;
            _next = new List<Action>();
            foreach (var a in queued) Safe(a);
            Time.Advance(deltaTime);
            // This frame has no FixedUpdate step, unlike Unity's player loop, which calls
            // FixedUpdate on its fixed timestep.
            foreach (var b in behaviours.ToArray())
                if (b._live && !b._started) { b._started = true; Call(b, "Start"); }
            foreach (var b in behaviours.ToArray())
                if (b._live && b._started) Call(b, "Update");
            foreach (var c in coroutines.ToArray()) if (CanResume(c)) Step(c);
            coroutines.RemoveAll(c => c.done);
            foreach (var i in invokes.ToArray())
            {
                if (!invokes.Contains(i) || i.frame == Time.frameCount || Time._time < i.at) continue;
                if (i.repeat > 0) i.at += i.repeat; else invokes.Remove(i);
                if (!ReferenceEquals(i.owner, null) && i.owner._destroyed) { invokes.Remove(i); continue; }
                Safe(i.action);
            }
            DG.Tweening.DOTween.Update();
            foreach (var b in behaviours.ToArray())
                if (b._live && b._started) Call(b, "LateUpdate");
        }

        /// <summary>Queues work for the start of the next RunFrame.</summary>
        public static void NextFrame(Action action) => _next.Add(action);

        /// <summary>OnApplicationPause(bool) on every behaviour of an active object that declares it.</summary>
        public static void SendApplicationPause(bool paused)
        {
            foreach (var b in behaviours.ToArray()) if (b._awoken && b.gameObject.activeInHierarchy) Call(b, "OnApplicationPause", paused);
        }

        /// <summary>OnApplicationQuit() on every behaviour of an active object that declares it.</summary>
        public static void SendApplicationQuit()
        {
            foreach (var b in behaviours.ToArray()) if (b._awoken && b.gameObject.activeInHierarchy) Call(b, "OnApplicationQuit");
        }

        /// <summary>Not a Unity call: makes an object the host built (inactive) a prefab asset, outside the scene and without lifecycle, whose copies start active.</summary>
        public static void MakePrefab(GameObject go)
        {
            foreach (var b in go.GetComponentsInChildren<MonoBehaviour>(true)) behaviours.Remove(b);
            foreach (var t in go.GetComponentsInChildren<Transform>(true)) objects.Remove(t.gameObject);
            go._activeSelf = true;
        }

        /// <summary>For tests: forgets every object, coroutine, invoke, tween and queued action; Time back to 0.</summary>
        public static void Reset()
        {
            foreach (var go in objects) { go._destroyed = true; foreach (var c in go._components) c._destroyed = true; }
            objects.Clear(); behaviours.Clear(); coroutines.Clear(); invokes.Clear(); _next.Clear();
            DG.Tweening.DOTween.Clear();
            Time.Reset();
            PlayerPrefs.Forget();
        }

        // ---- lifecycle -------------------------------------------------------------------------

        internal static MethodInfo FindMethod(Type type, string name, int paramCount)
        {
            var key = (type, name, paramCount);
            if (_methods.TryGetValue(key, out var found)) return found;
            for (var t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(ScriptableObject) && t != typeof(object); t = t.BaseType)
            {
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == name && (paramCount < 0 ? m.GetParameters().Length <= 1 : m.GetParameters().Length == paramCount));
                if (found != null) break;
            }
            return _methods[key] = found;
        }

        internal static object Invoke(object target, MethodInfo m, object[] args)
        {
            try { return m.Invoke(target, args); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); return null; }
        }

        internal static void Call(Object target, string name, params object[] args)
        {
            var m = FindMethod(target.GetType(), name, args.Length);
            if (m != null) Invoke(target, m, args.Length == 0 ? null : args);
        }

        static void Safe(Action a)
        {
            try { a(); } catch (Exception e) { Debug.LogException(e); }
        }

        internal static void After(float seconds, Action action) =>
            invokes.Add(new Invocation { action = action, at = Time._time + seconds, frame = Time.frameCount });

        /// <summary>Brings every behaviour under go in line with its active state: Awake once, OnEnable/OnDisable on changes.</summary>
        internal static void Sync(GameObject go)
        {
            foreach (var c in go._components.ToArray()) if (c is MonoBehaviour b) Sync(b);
            foreach (var child in go.transform._children.ToArray()) Sync(child.gameObject);
        }

        internal static void Sync(MonoBehaviour b)
        {
            if (b._destroyed) return;
            var go = b.gameObject;
            if (go.activeInHierarchy && !b._awoken) { b._awoken = true; Call(b, "Awake"); }
            bool live = !b._destroyed && b.enabled && go.activeInHierarchy;
            if (live != b._live) { b._live = live; Call(b, live ? "OnEnable" : "OnDisable"); }
            if (!go.activeInHierarchy) StopCoroutines(c => ReferenceEquals(c.owner, b));
        }

        internal static void Destroy(Object obj)
        {
            if (ReferenceEquals(obj, null) || obj._destroyed) return;
            if (obj is GameObject go)
            {
                foreach (var child in go.transform._children.ToArray()) Destroy(child.gameObject);
                foreach (var c in go._components.ToArray()) if (!(c is Transform)) Destroy(c);
                go.transform._parent?._children.Remove(go.transform);
                go.transform._destroyed = go._destroyed = true;
                objects.Remove(go);
            }
            else if (obj is Transform) Debug.LogError("Destroying the transform component is not permitted.");
            else if (obj is Component comp)
            {
                if (comp is MonoBehaviour b)
                {
                    if (b._live) { b._live = false; Call(b, "OnDisable"); }
                    StopCoroutines(c => ReferenceEquals(c.owner, b));
                    invokes.RemoveAll(i => ReferenceEquals(i.owner, b));
                    if (b._awoken) Call(b, "OnDestroy");
                    behaviours.Remove(b);
                }
                comp._gameObject?._components.Remove(comp);
                comp._destroyed = true;
            }
            else
            {
                if (obj is ScriptableObject) Call(obj, "OnDestroy");
                obj._destroyed = true;
            }
        }

        // ---- Instantiate -----------------------------------------------------------------------

        internal static Object Clone(Object original, Transform parent, bool place, Vector3 position, Quaternion rotation)
        {
            if (ReferenceEquals(original, null) || original._destroyed) throw new ArgumentException("The Object you want to instantiate is null.");
            var source = original as GameObject ?? (original as Component)?.gameObject;
            if (source == null)
            {
                var copy = original.ShallowCopy();
                copy.name = original.name + "(Clone)";
                return copy;
            }
            var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            var root = CopyTree(source, map);
            root.name = source.name + "(Clone)";
            foreach (var o in map.Values) if (o is Component c) Remap(c, map);
            if (parent != null) { root.transform._parent = parent; parent._children.Add(root.transform); }
            if (place) { root.transform.position = position; root.transform.rotation = rotation; }
            else if (parent == null) { root.transform.position = source.transform.position; root.transform.rotation = source.transform.rotation; }
            foreach (var o in map.Values) if (o is MonoBehaviour b) behaviours.Add(b);
            Sync(root);
            return map[original];
        }

        static GameObject CopyTree(GameObject src, Dictionary<Object, Object> map)
        {
            // The copy starts as a field-by-field clone. Remap then replaces only references into
            // the tree, UnityEvents, and arrays or lists of Objects, so any other reference-type
            // field stays shared with the original. Unity's Instantiate instead gives the copy its
            // own serialized lists and classes and does not carry over non-serialized fields.
            var go = (GameObject)src.ShallowCopy();
            go._components = new List<Component>();
            map[src] = go;
            objects.Add(go);
            foreach (var c in src._components)
            {
                var copy = (Component)c.ShallowCopy();
                copy._gameObject = go;
                copy.ResetCopy();
                go._components.Add(copy);
                if (c is Transform) go.transform = (Transform)copy;
                map[c] = copy;
            }
            foreach (var child in src.transform._children)
            {
                var childCopy = CopyTree(child.gameObject, map);
                childCopy.transform._parent = go.transform;
                go.transform._children.Add(childCopy.transform);
            }
            return go;
        }

        static readonly HashSet<Type> _engineBases = new HashSet<Type> { typeof(Object), typeof(Component), typeof(Behaviour), typeof(MonoBehaviour), typeof(Transform) };

        /// <summary>References into the copied tree point at the copies; UnityEvents start without runtime listeners.</summary>
        static void Remap(Component c, Dictionary<Object, Object> map)
        {
            for (var t = c.GetType(); t != null && !_engineBases.Contains(t); t = t.BaseType)
            {
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    var v = f.GetValue(c);
                    if (v is Object o && map.TryGetValue(o, out var mapped)) f.SetValue(c, mapped);
                    else if (v is Events.UnityEventBase) f.SetValue(c, Activator.CreateInstance(v.GetType(), true));
                    else if (v is Array arr && typeof(Object).IsAssignableFrom(arr.GetType().GetElementType()))
                    {
                        var copy = (Array)arr.Clone();
                        for (int i = 0; i < copy.Length; i++)
                            if (copy.GetValue(i) is Object e && map.TryGetValue(e, out var m)) copy.SetValue(m, i);
                        f.SetValue(c, copy);
                    }
                    else if (v is IList list && v.GetType().IsGenericType && typeof(Object).IsAssignableFrom(v.GetType().GetGenericArguments()[0]))
                    {
                        var copy = (IList)Activator.CreateInstance(v.GetType());
                        foreach (var e in list) copy.Add(e is Object eo && map.TryGetValue(eo, out var m) ? m : e);
                        f.SetValue(c, copy);
                    }
                }
            }
        }

        // ---- coroutines and Invoke ---------------------------------------------------------------

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            if (routine == null) throw new NullReferenceException("routine is null");
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            var c = new Coroutine { owner = owner, methodName = methodName, root = routine };
            c.stack.Push(routine);
            coroutines.Add(c);
            Step(c);
            return c;
        }

        internal static void StopCoroutines(Predicate<Coroutine> match)
        {
            foreach (var c in coroutines) if (match(c)) c.done = true;
        }

        static bool CanResume(Coroutine c)
        {
            if (c.done || c.steppedFrame == Time.frameCount) return false;
            if (c.waitFor != null) { if (!c.waitFor.done) return false; c.waitFor = null; }
            return Time._time >= c.wakeTime;
        }

        /// <summary>Runs the coroutine to its next yield; nested IEnumerators run inside it.</summary>
        static void Step(Coroutine c)
        {
            c.steppedFrame = Time.frameCount;
            c.wakeTime = 0;
            while (!c.done)
            {
                var e = c.stack.Peek();
                bool more;
                try { more = e.MoveNext(); }
                catch (Exception ex) { Debug.LogException(ex); c.done = true; return; }
                if (c.done) return;
                if (!more)
                {
                    c.stack.Pop();
                    if (c.stack.Count == 0) c.done = true;
                    continue;
                }
                var y = e.Current;
                if (y is IEnumerator nested) { c.stack.Push(nested); continue; }
                if (y is WaitForSeconds w) c.wakeTime = Time._time + w.seconds;
                else if (y is Coroutine other) c.waitFor = other;
                return;
            }
        }

        internal static void AddInvoke(MonoBehaviour owner, string name, float time, float repeat)
        {
            var m = FindMethod(owner.GetType(), name, 0);
            if (m == null) { Debug.LogError("Trying to Invoke method: " + owner.GetType().Name + "." + name + " couldn't be called."); return; }
            invokes.Add(new Invocation { owner = owner, name = name, action = () => Invoke(owner, m, null), at = Time._time + time, repeat = repeat, frame = Time.frameCount });
        }
    }
}
