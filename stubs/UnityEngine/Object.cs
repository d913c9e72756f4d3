// Stand-in for Unity's UnityEngine.Object (engine not available here): name, destroyed-means-null ==/bool, Instantiate (copies the tree), Destroy, Find.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum HideFlags { None = 0, HideInHierarchy = 1, HideInInspector = 2, DontSaveInEditor = 4, NotEditable = 8, DontSaveInBuild = 16, DontUnloadUnusedAsset = 32, DontSave = 52, HideAndDontSave = 61 }

    public class Object
    {
        static int _lastId;
        internal int _id = ++_lastId;
        internal bool _destroyed;
        string _name;

        public string name { get => GetName(); set => SetName(value); }
        internal virtual string GetName() => _name ?? "";
        internal virtual void SetName(string value) => _name = value;
        public HideFlags hideFlags { get; set; }
        public int GetInstanceID() => _id;

        public override string ToString() => ReferenceEquals(this, null) || _destroyed ? "null" : name + " (" + GetType().FullName + ")";
        public override bool Equals(object other) => other is Object o ? this == o : other == null && _destroyed;
        public override int GetHashCode() => _id;

        static bool IsNull(Object o) => ReferenceEquals(o, null) || o._destroyed;
        public static bool operator ==(Object x, Object y) { bool xn = IsNull(x), yn = IsNull(y); return xn || yn ? xn && yn : ReferenceEquals(x, y); }
        public static bool operator !=(Object x, Object y) => !(x == y);
        public static implicit operator bool(Object exists) => !IsNull(exists);

        internal Object ShallowCopy() { var o = (Object)MemberwiseClone(); o._id = ++_lastId; o._destroyed = false; return o; }

        public static Object Instantiate(Object original) => StandInEngine.Clone(original, null, false, default, default);
        public static T Instantiate<T>(T original) where T : Object => (T)StandInEngine.Clone(original, null, false, default, default);
        public static T Instantiate<T>(T original, Transform parent) where T : Object => (T)StandInEngine.Clone(original, parent, false, default, default);
        /// <summary>
        /// worldPositionStays is ignored here, and the copy is never placed; in Unity this argument
        /// chooses whether the copy keeps its world pose or its local pose under the new parent.
        /// </summary>
        public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object => (T)StandInEngine.Clone(original, parent, false, default, default);
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object => (T)StandInEngine.Clone(original, null, true, position, rotation);
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object => (T)StandInEngine.Clone(original, parent, true, position, rotation);

        /// <summary>
        /// Destroys at once in this stub, whereas Unity delays Destroy until after the current
        /// frame's update loop.
        /// </summary>
        public static void Destroy(Object obj) => StandInEngine.Destroy(obj);
        public static void Destroy(Object obj, float t) { if (t <= 0) StandInEngine.Destroy(obj); else StandInEngine.After(t, () => StandInEngine.Destroy(obj)); }
        public static void DestroyImmediate(Object obj) => StandInEngine.Destroy(obj);
        /// <summary>
        /// Empty in this stub, whereas Unity keeps the target alive across scene loads.
        /// </summary>
        public static void DontDestroyOnLoad(Object target) { }

        public static T FindObjectOfType<T>() where T : Object => FindObjectsOfType<T>().FirstOrDefault();
        public static T[] FindObjectsOfType<T>() where T : Object => FindObjectsOfType(typeof(T)).Cast<T>().ToArray();
        public static Object FindObjectOfType(Type type) => FindObjectsOfType(type).FirstOrDefault();
        public static Object[] FindObjectsOfType(Type type)
        {
            var found = new List<Object>();
            foreach (var go in StandInEngine.objects)
            {
                if (go._destroyed || !go.activeInHierarchy) continue;
                if (type.IsInstanceOfType(go)) found.Add(go);
                found.AddRange(go._components.Where(type.IsInstanceOfType));
            }
            return found.ToArray();
        }
    }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject => (T)CreateInstance(typeof(T));
        public static ScriptableObject CreateInstance(Type type)
        {
            var so = (ScriptableObject)Activator.CreateInstance(type, true);
            StandInEngine.Call(so, "Awake");
            StandInEngine.Call(so, "OnEnable");
            return so;
        }
    }
}
