namespace UnityEngine
{
    public class AudioClip : Object
    {
    }
}
