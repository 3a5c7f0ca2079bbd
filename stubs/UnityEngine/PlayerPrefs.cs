// Stand-in for the Unity engine's PlayerPrefs: local settings, kept in memory.
using System.Collections.Generic;
namespace UnityEngine
{
    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, string> s_Values = new Dictionary<string, string>();

        public static bool HasKey(string key)
        {
            return s_Values.ContainsKey(key);
        }

        public static string GetString(string key)
        {
            string strValue;
            return s_Values.TryGetValue(key, out strValue) ? strValue : "";
        }

        public static void SetString(string key, string value)
        {
            s_Values[key] = value;
        }
    }
}
