using System;
namespace UnityEngine
{
    public static class Random
    {
        public static int Range(int min, int max) { throw new System.NotImplementedException("TODO"); }
    }
}
