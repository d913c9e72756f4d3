// Stand-in for Unity's UnityEngine.Transform/RectTransform (engine not available here): parent/child hierarchy with names; position = parent.position + localPosition (no rotation/scale math).
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum Space { World, Self }

    public class Transform : Component, IEnumerable
    {
        internal Transform _parent;
        internal List<Transform> _children = new List<Transform>();

        public Vector3 localPosition { get; set; }
        public Quaternion localRotation { get; set; } = Quaternion.identity;
        public Vector3 localScale { get; set; } = Vector3.one;
        public Vector3 localEulerAngles { get; set; }

        public Vector3 position
        {
            // Unity applies the parent's rotation and scale; this stub only adds positions, so a
            // parent at (1,2,0) with localPosition (3,0,0) gives (4,2,0).
            get => ReferenceEquals(_parent, null) ? localPosition : _parent.position + localPosition;
            set => localPosition = ReferenceEquals(_parent, null) ? value : value - _parent.position;
        }
        public Quaternion rotation
        {
            get => ReferenceEquals(_parent, null) ? localRotation : _parent.rotation * localRotation;
            set => localRotation = ReferenceEquals(_parent, null) ? value : _parent.rotation.inverse * value;
        }
        /// <summary>
        /// Unity's eulerAngles is the world rotation; this stub returns the stored local angles,
        /// and setting it replaces localRotation.
        /// </summary>
        public Vector3 eulerAngles { get => localEulerAngles; set { localEulerAngles = value; localRotation = Quaternion.Euler(value); } }

        public void Rotate(Vector3 eulers) { localEulerAngles += eulers; localRotation = localRotation * Quaternion.Euler(eulers); }
        public void Rotate(float x, float y, float z) => Rotate(new Vector3(x, y, z));
        public void Translate(Vector3 translation) => localPosition += translation;

        public Transform parent { get => _parent; set => SetParent(value); }
        public Transform root { get { var t = this; while (!ReferenceEquals(t._parent, null)) t = t._parent; return t; } }
        public int childCount => _children.Count;
        public Transform GetChild(int index) => _children[index];
        public IEnumerator GetEnumerator() => _children.ToArray().GetEnumerator();
        public bool IsChildOf(Transform p) { for (var t = this; !ReferenceEquals(t, null); t = t._parent) if (t == p) return true; return false; }

        public void SetParent(Transform p) => SetParent(p, true);
        public void SetParent(Transform p, bool worldPositionStays)
        {
            var world = position;
            _parent?._children.Remove(this);
            _parent = p;
            p?._children.Add(this);
            if (worldPositionStays) position = world;
            if (gameObject != null) StandInEngine.Sync(gameObject);
        }

        /// <summary>Finds a direct child by name; a path "a/b" walks down.</summary>
        public Transform Find(string n)
        {
            var t = this;
            foreach (var part in n.Split('/'))
            {
                t = t._children.Find(c => c.name == part);
                if (ReferenceEquals(t, null)) return null;
            }
            return t;
        }

        public int GetSiblingIndex() => ReferenceEquals(_parent, null) ? 0 : _parent._children.IndexOf(this);
        public void SetSiblingIndex(int index)
        {
            if (ReferenceEquals(_parent, null)) return;
            _parent._children.Remove(this);
            _parent._children.Insert(Mathf.Clamp(index, 0, _parent._children.Count), this);
        }
        public void SetAsFirstSibling() => SetSiblingIndex(0);
        public void SetAsLastSibling() => SetSiblingIndex(int.MaxValue);

        internal override void ResetCopy() { _parent = null; _children = new List<Transform>(); }
    }

    public sealed class RectTransform : Transform
    {
        public Vector2 sizeDelta { get; set; } = new Vector2(100, 100);
        public Vector2 anchoredPosition { get => localPosition; set => localPosition = new Vector3(value.x, value.y, localPosition.z); }
        public Vector2 anchorMin { get; set; } = new Vector2(0.5f, 0.5f);
        public Vector2 anchorMax { get; set; } = new Vector2(0.5f, 0.5f);
        public Vector2 pivot { get; set; } = new Vector2(0.5f, 0.5f);
        /// <summary>
        /// Unity also widens rect by the anchors' spread over the parent; here only sizeDelta and
        /// pivot count.
        /// </summary>
        public Rect rect => new Rect(-sizeDelta.x * pivot.x, -sizeDelta.y * pivot.y, sizeDelta.x, sizeDelta.y);
    }
}
