using System;
namespace Game.Data
{
    public class CItemData
    {
        public COneItemData GetOneItem(int id) { throw new System.NotImplementedException("TODO"); }
        public string GetName(ushort id) { throw new System.NotImplementedException("TODO"); }
        public bool GetCanOverlap(ushort id) { throw new System.NotImplementedException("TODO"); }
        public bool IsEquipItemId(ushort id) { throw new System.NotImplementedException("TODO"); }
        public byte GetFitType(ushort id) { throw new System.NotImplementedException("TODO"); }
        public byte isCoolAirTool(ushort id) { throw new System.NotImplementedException("TODO"); }
        public byte istransceiver(ushort id) { throw new System.NotImplementedException("TODO"); }
        public byte IsVacuumCleaner(ushort id) { throw new System.NotImplementedException("TODO"); }
    }
}
