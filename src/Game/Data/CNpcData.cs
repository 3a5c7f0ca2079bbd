using System;
namespace Game.Data
{
    public class CNpcData
    {
        public ushort GetGrowKeyToId(byte growKey) { throw new System.NotImplementedException("TODO"); }
        public string GetName(ushort npcId) { throw new System.NotImplementedException("TODO"); }
        public COneNpcData FindOne(int npcId) { throw new System.NotImplementedException("TODO"); }
        public ushort OldNpcToNewNpc(ushort npcId) { throw new System.NotImplementedException("TODO"); }
        public ushort RevDegreeFalg(ushort npcId) { throw new System.NotImplementedException("TODO"); }
        public int FindNpcSkill(int npcId, ushort skillId) { throw new System.NotImplementedException("TODO"); }
    }
}
