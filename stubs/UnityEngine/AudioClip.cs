// Stand-in for the Unity engine's AudioClip: a sound known by its name.
namespace UnityEngine
{
    public class AudioClip : Object
    {
    }
}
