// Stand-in for the Unity engine's GameObject: a node of the scene tree holding components.
using System;
using System.Collections.Generic;
namespace UnityEngine
{
    public class GameObject : Object
    {
        internal readonly List<Component> m_Components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            m_Components.Add(transform);
        }

        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent is null || transform.parent.gameObject.activeInHierarchy); }
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        internal Component AddComponent(Type t)
        {
            Component c = (Component)Activator.CreateInstance(t);
            c.gameObject = this;
            m_Components.Add(c);
            if (c is MonoBehaviour)
            {
                EngineLoop.s_Scripts.Add((MonoBehaviour)c);
                c.CallByName("Awake");
                if (activeInHierarchy)
                    c.CallByName("OnEnable");
            }
            return c;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in m_Components)
            {
                if (c is T)
                    return (T)(object)c;
            }
            return default(T);
        }

        public void SetActive(bool value)
        {
            bool bWas = activeInHierarchy;
            activeSelf = value;
            if (bWas != activeInHierarchy)
                SendToActive(value ? "OnEnable" : "OnDisable");
        }

        private void SendToActive(string strMsg)
        {
            foreach (Component c in m_Components.ToArray())
            {
                if (c is MonoBehaviour && ((MonoBehaviour)c).enabled)
                    c.CallByName(strMsg);
            }
            foreach (Transform t in transform.m_Children.ToArray())
            {
                if (t.gameObject.activeSelf)
                    t.gameObject.SendToActive(strMsg);
            }
        }

        internal override void DoDestroy()
        {
            foreach (Transform t in transform.m_Children.ToArray())
                Destroy(t.gameObject);
            foreach (Component c in m_Components.ToArray())
                Destroy(c);
            transform.parent = null;
        }
    }
}
