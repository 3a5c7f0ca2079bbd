namespace UnityEngine
{
    public class TextAsset : Object
    {
        public string text { get; }
    }
}
