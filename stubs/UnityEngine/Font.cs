namespace UnityEngine
{
    public class Font : UnityEngine.Object
    {
    }
}
