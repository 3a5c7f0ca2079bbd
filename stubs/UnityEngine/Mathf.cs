using System;
namespace UnityEngine
{
    public static class Mathf
    {
        public static float Floor(float f) { throw new System.NotImplementedException("TODO"); }
        public static float Ceil(float f) { throw new System.NotImplementedException("TODO"); }
        public static int CeilToInt(float f) { throw new System.NotImplementedException("TODO"); }
        public static int RoundToInt(float f) { throw new System.NotImplementedException("TODO"); }
        public static float Pow(float f, float p) { throw new System.NotImplementedException("TODO"); }
    }
}
