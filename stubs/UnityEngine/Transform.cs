// Stand-in for the engine's Transform hierarchy: parent/children, names, sibling order and the values
// set on it. Rotation is held, not applied to positions.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        internal Transform m_Parent;
        internal List<Transform> m_Children = new List<Transform>();
        private Vector3 m_LocalPosition;
        private Vector3 m_LocalScale = Vector3.one;
        private Quaternion m_LocalRotation = Quaternion.identity;
        private Vector3 m_LocalEuler;

        public Transform parent { get { return m_Parent; } set { SetParent(value); } }
        public Transform root { get { Transform t = this; while (t.m_Parent != null) t = t.m_Parent; return t; } }
        public int childCount { get { return m_Children.Count; } }
        public Transform GetChild(int index) { return m_Children[index]; }

        public Vector3 localPosition { get { return m_LocalPosition; } set { m_LocalPosition = value; } }
        public Vector3 localScale { get { return m_LocalScale; } set { m_LocalScale = value; } }
        public Quaternion localRotation { get { return m_LocalRotation; } set { m_LocalRotation = value; } }
        /// <summary>
        /// Returns the local rotation with no parent rotation applied, unlike Unity, which composes
        /// the rotations of all parents.
        /// </summary>
        public Quaternion rotation { get { return m_LocalRotation; } set { m_LocalRotation = value; } }
        /// <summary>
        /// The getter returns the last value set here, since setting localRotation leaves
        /// m_LocalEuler unchanged; Unity derives the angles from the rotation.
        /// </summary>
        public Vector3 localEulerAngles { get { return m_LocalEuler; } set { m_LocalEuler = value; m_LocalRotation = Quaternion.Euler(value.x, value.y, value.z); } }
        /// <summary>
        /// A plain stored value that rotation never changes, unlike Unity, where forward follows
        /// the rotation.
        /// </summary>
        public Vector3 forward { get; set; } = new Vector3(0, 0, 1);

        public Vector3 lossyScale
        {
            get { Vector3 s = m_LocalScale; for (Transform p = m_Parent; p != null; p = p.m_Parent) s = Vector3.Scale(s, p.m_LocalScale); return s; }
        }

        public Vector3 position
        {
            get { return m_Parent == null ? m_LocalPosition : m_Parent.TransformPoint(m_LocalPosition); }
            set { m_LocalPosition = m_Parent == null ? value : m_Parent.InverseTransformPoint(value); }
        }

        public Vector3 TransformPoint(Vector3 p) { return position + Vector3.Scale(lossyScale, p); }

        public Vector3 InverseTransformPoint(Vector3 p)
        {
            Vector3 s = lossyScale, d = p - position;
            return new Vector3(s.x == 0 ? 0 : d.x / s.x, s.y == 0 ? 0 : d.y / s.y, s.z == 0 ? 0 : d.z / s.z);
        }

        public void SetParent(Transform p) { SetParent(p, true); }

        public void SetParent(Transform p, bool worldPositionStays)
        {
            Vector3 world = position;
            SetParentRaw(p);
            if (worldPositionStays) position = world;
            gameObject.RefreshActive();
        }

        internal void SetParentRaw(Transform p)
        {
            if (m_Parent != null) m_Parent.m_Children.Remove(this);
            else Host.Engine.RemoveRoot(gameObject);
            m_Parent = p;
            if (p != null)
            {
                p.m_Children.Add(this);
                gameObject.m_InScene = p.gameObject.m_InScene;
            }
            else if (gameObject.m_InScene && !gameObject.m_Destroyed) Host.Engine.AddRoot(gameObject);
        }

        public Transform Find(string path)
        {
            Transform t = this;
            foreach (string part in path.Split('/'))
            {
                Transform next = null;
                foreach (Transform c in t.m_Children) if (c.name == part) { next = c; break; }
                if (next == null) return null;
                t = next;
            }
            return t;
        }

        public void SetSiblingIndex(int index)
        {
            // Root objects are not reordered here, unlike Unity, which also orders roots within
            // the scene.
            if (m_Parent == null) return;
            List<Transform> list = m_Parent.m_Children;
            list.Remove(this);
            list.Insert(Mathf.Clamp(index, 0, list.Count), this);
        }


        /// <summary>A copy starts with a child list of its own (a memberwise copy would share the original's).</summary>
        internal override void ResetCopy() { m_Children = new List<Transform>(); }

        internal void CopyFrom(Transform t)
        {
            m_Parent = t.m_Parent;
            m_Children.AddRange(t.m_Children);
            foreach (Transform c in m_Children) c.m_Parent = this;
            if (m_Parent != null) m_Parent.m_Children[m_Parent.m_Children.IndexOf(t)] = this;
            m_LocalPosition = t.m_LocalPosition; m_LocalScale = t.m_LocalScale; m_LocalRotation = t.m_LocalRotation;
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta { get; set; }
        public Vector2 anchorMin { get; set; }
        public Vector2 anchorMax { get; set; }
        public Vector2 offsetMin { get; set; }
        public Vector2 offsetMax { get; set; }
        public delegate void ReapplyDrivenProperties(RectTransform driven);
    }
}
