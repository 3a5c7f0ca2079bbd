// Stand-in for the Unity engine's Transform: place, scale and parent of a GameObject (no rotation).
using System.Collections.Generic;
namespace UnityEngine
{
    public class Transform : Component
    {
        internal readonly List<Transform> m_Children = new List<Transform>();
        private Transform m_Parent;

        public Vector3 localPosition { get; set; }
        public Vector3 localScale { get; set; } = Vector3.one;

        public Vector3 lossyScale
        {
            get { return m_Parent is null ? localScale : Vector3.Scale(m_Parent.lossyScale, localScale); }
        }

        public Vector3 position
        {
            get { return m_Parent is null ? localPosition : m_Parent.position + m_Parent.TransformVector(localPosition); }
            set
            {
                Vector3 v = m_Parent is null ? value : value - m_Parent.position;
                Vector3 s = m_Parent is null ? Vector3.one : m_Parent.lossyScale;
                localPosition = new Vector3(v.x / s.x, v.y / s.y, v.z / s.z);
            }
        }

        // Re-parenting keeps the world position, as the engine does.
        public Transform parent
        {
            get { return m_Parent; }
            set
            {
                Vector3 vWorld = position;
                m_Parent?.m_Children.Remove(this);
                m_Parent = value;
                value?.m_Children.Add(this);
                position = vWorld;
            }
        }

        public int childCount
        {
            get { return m_Children.Count; }
        }

        public Transform GetChild(int index)
        {
            return m_Children[index];
        }

        // Finds a descendant by a path of child names ("Bg_WholeKeyBoard/Btn_do"), or null.
        public Transform Find(string n)
        {
            Transform t = this;
            foreach (string strName in n.Split('/'))
            {
                t = t.m_Children.Find(c => c.name == strName);
                if (t is null)
                    return null;
            }
            return t;
        }

        public Vector3 TransformVector(Vector3 vector)
        {
            return Vector3.Scale(lossyScale, vector);
        }

        public Vector3 TransformPoint(Vector3 point)
        {
            return position + TransformVector(point);
        }
    }
}
