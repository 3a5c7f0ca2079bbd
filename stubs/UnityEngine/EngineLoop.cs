namespace UnityEngine
{
    public static class EngineLoop
    {
        public static void Frame(float deltaTime) { throw new System.NotImplementedException("TODO"); }
        public static void Run(float seconds) { throw new System.NotImplementedException("TODO"); }
    }
}
