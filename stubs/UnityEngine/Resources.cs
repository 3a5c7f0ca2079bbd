namespace UnityEngine
{
    public static class Resources
    {
        public static T Load<T>(string path) where T : Object { throw new System.NotImplementedException("TODO"); }
    }
}
