// Stand-in for the Unity engine's Font: a TrueType font.
namespace UnityEngine
{
    public class Font : Object
    {
    }
}
