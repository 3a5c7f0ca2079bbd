using System;
namespace UnityEngine
{
    public struct Vector3
    {
        public float x;
        public float y;
        public float z;
        public Vector3(float x, float y) { throw new System.NotImplementedException("TODO"); }
        public static Vector3 zero { get; }
        public static float Distance(Vector3 a, Vector3 b) { throw new System.NotImplementedException("TODO"); }
            public Vector3(float x, float y, float z) { throw new System.NotImplementedException("TODO"); }
        public static Vector3 operator +(Vector3 a, Vector3 b) { throw new System.NotImplementedException("TODO"); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { throw new System.NotImplementedException("TODO"); }
        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) { throw new System.NotImplementedException("TODO"); }
}
}
