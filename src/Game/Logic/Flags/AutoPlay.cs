using System;
namespace Game.Logic.Flags
{
    public static class AutoPlay
    {
        public static bool IsSendEat;
        public static bool IsWorking;
        public static void RefreshEatCheckValue() { throw new System.NotImplementedException("TODO"); }
        public static void Load(bool b) { throw new System.NotImplementedException("TODO"); }
    }
}
