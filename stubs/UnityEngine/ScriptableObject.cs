using System;
namespace UnityEngine
{
    public class ScriptableObject : UnityEngine.Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject { throw new System.NotImplementedException("TODO"); }
    }
}
