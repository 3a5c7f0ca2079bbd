using System;
namespace UnityEngine
{
    public static class PlayerPrefs
    {
        public static bool HasKey(string key) { throw new System.NotImplementedException("TODO"); }
        public static string GetString(string key) { throw new System.NotImplementedException("TODO"); }
            public static void SetString(string key, string value) { throw new System.NotImplementedException("TODO"); }
}
}
