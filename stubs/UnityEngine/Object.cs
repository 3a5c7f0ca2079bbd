// Stand-in for the Unity engine's Object: base of every engine object; a destroyed one counts as null.
using System;
using System.Reflection;
#pragma warning disable CS0660, CS0661
namespace UnityEngine
{
    public class Object
    {
        private bool m_bDying;
        private bool m_bDestroyed;

        public virtual string name { get; set; }

        public static implicit operator bool(Object exists)
        {
            return !(exists is null) && !exists.m_bDestroyed;
        }

        public static bool operator ==(Object x, Object y)
        {
            bool bX = x, bY = y;
            return bX && bY ? ReferenceEquals(x, y) : bX == bY;
        }

        public static bool operator !=(Object x, Object y)
        {
            return !(x == y);
        }

        public static void Destroy(Object obj)
        {
            if (!obj || obj.m_bDying)
                return;
            obj.m_bDying = true;
            obj.DoDestroy();
            obj.m_bDestroyed = true;
        }

        internal virtual void DoDestroy()
        {
        }

        // Calls a parameterless method by name as the engine sends its messages: public or not,
        // the most derived declaration up the class chain.
        internal void CallByName(string strMethod)
        {
            for (Type t = GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(strMethod, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic
                    | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (m != null)
                {
                    m.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
                    return;
                }
            }
        }
    }
}
