using System;
namespace UnityEngine
{
    public class Component : UnityEngine.Object
    {
        public GameObject gameObject { get; }
        public Transform transform { get; }
        public T GetComponent<T>() { throw new System.NotImplementedException("TODO"); }
    }
}
