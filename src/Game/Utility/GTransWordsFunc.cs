using System;
namespace Game.Utility
{
    public static class GTransWordsFunc
    {
        public static string GetString(byte[] bytes, bool b) { throw new System.NotImplementedException("TODO"); }
    }
}
