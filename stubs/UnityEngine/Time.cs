// Stand-in for the Unity engine's Time: the length of the current frame.
namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }
}
