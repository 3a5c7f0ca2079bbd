using System;
namespace UnityEngine
{
    public class Object
    {
        public static implicit operator bool(Object exists) { throw new System.NotImplementedException("TODO"); }
        public static bool operator ==(Object x, Object y) { throw new System.NotImplementedException("TODO"); }
        public static bool operator !=(Object x, Object y) { throw new System.NotImplementedException("TODO"); }
            public string name { get; set; }
        public static void Destroy(Object obj) { throw new System.NotImplementedException("TODO"); }
}
}
