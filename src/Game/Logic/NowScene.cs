using System;
using Game.Type;
namespace Game.Logic
{
    public static class NowScene
    {
        public static CMap CurrMap;
        public static TMapNpc MapNpc(int idx) { throw new System.NotImplementedException("TODO"); }
    }
}
