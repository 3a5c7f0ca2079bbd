using System;
namespace Game.Utility
{
    public class GBig5Fun
    {
        public static GBig5Fun Instance;
        public void TryToSimplified(ref string s) { throw new System.NotImplementedException("TODO"); }
    }
}
