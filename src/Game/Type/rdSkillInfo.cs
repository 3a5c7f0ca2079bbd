using System;
namespace Game.Type
{
    public struct rdSkillInfo
    {
        public byte Lv;
        public int Exp;
        public void Clear() { throw new System.NotImplementedException("TODO"); }
    }
}
