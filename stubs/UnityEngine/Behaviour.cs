namespace UnityEngine
{
    public class Behaviour : UnityEngine.Component
    {
        public bool enabled { get; set; }
    }
}
