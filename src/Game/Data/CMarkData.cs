using System;
namespace Game.Data
{
    public class CMarkData
    {
        public COneMarkData FindOne(ushort markId) { throw new System.NotImplementedException("TODO"); }
        public COneMarkData FindOne2(ushort bitIdx) { throw new System.NotImplementedException("TODO"); }
    }
}
