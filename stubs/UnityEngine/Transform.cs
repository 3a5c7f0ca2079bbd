using System;
namespace UnityEngine
{
    public class Transform : UnityEngine.Component
    {
        public Vector3 localPosition { get; set; }
        public Vector3 position { get; set; }
        public Transform parent { get; set; }
        public Transform Find(string n) { throw new System.NotImplementedException("TODO"); }
        public Vector3 TransformVector(Vector3 vector) { throw new System.NotImplementedException("TODO"); }
            public int childCount { get; }
        public Transform GetChild(int index) { throw new System.NotImplementedException("TODO"); }
}
}
