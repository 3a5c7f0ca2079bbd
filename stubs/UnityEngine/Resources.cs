// Stand-in for the Unity engine's Resources: text files and object-tree layouts under Resources/ beside
// the program, and audio clips by name.
using System;
using System.IO;
using System.Reflection;
namespace UnityEngine
{
    public static class Resources
    {
        public static T Load<T>(string path) where T : Object
        {
            if (typeof(T) == typeof(AudioClip))
                return new AudioClip { name = Path.GetFileName(path) } as T;
            string strFile = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
            if (!File.Exists(strFile))
                return null;
            if (typeof(T) == typeof(TextAsset))
                return new TextAsset { name = Path.GetFileName(path), text = File.ReadAllText(strFile) } as T;

            // A layout: one object a line, its path under the root ('.' for the root) and its components.
            GameObject oRoot = new GameObject(Path.GetFileName(path));
            foreach (string strLine in File.ReadAllLines(strFile))
            {
                string[] strParts = strLine.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                if (strParts.Length == 0)
                    continue;
                Transform t = oRoot.transform;
                if (strParts[0] != ".")
                {
                    foreach (string strName in strParts[0].Split('/'))
                    {
                        Transform oChild = t.Find(strName);
                        if (oChild is null)
                        {
                            oChild = new GameObject(strName).transform;
                            oChild.parent = t;
                        }
                        t = oChild;
                    }
                }
                for (int i = 1; i < strParts.Length; i++)
                    t.gameObject.AddComponent(FindType(strParts[i]));
            }
            return oRoot as T;
        }

        private static Type FindType(string strName)
        {
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type t = a.GetType(strName) ?? a.GetType("UnityEngine." + strName);
                if (t != null)
                    return t;
            }
            throw new TypeLoadException("Resources layout: no component type " + strName);
        }
    }
}
