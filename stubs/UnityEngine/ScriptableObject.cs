// Stand-in for the Unity engine's ScriptableObject: a data object outside the scene tree.
using System;
namespace UnityEngine
{
    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject
        {
            return Activator.CreateInstance<T>();
        }
    }
}
