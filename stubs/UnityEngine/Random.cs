// Stand-in for the Unity engine's Random.
namespace UnityEngine
{
    public static class Random
    {
        private static readonly System.Random s_Rnd = new System.Random();

        // A random int in [min, max).
        public static int Range(int min, int max)
        {
            return s_Rnd.Next(min, max);
        }
    }
}
