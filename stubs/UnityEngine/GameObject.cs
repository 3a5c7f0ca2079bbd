using System;
namespace UnityEngine
{
    public class GameObject : UnityEngine.Object
    {
        public Transform transform { get; }
        public T AddComponent<T>() where T : Component { throw new System.NotImplementedException("TODO"); }
        public T GetComponent<T>() { throw new System.NotImplementedException("TODO"); }
            public GameObject(string name) { throw new System.NotImplementedException("TODO"); }
        public bool activeSelf { get; }
        public bool activeInHierarchy { get; }
        public void SetActive(bool value) { throw new System.NotImplementedException("TODO"); }
}
}
