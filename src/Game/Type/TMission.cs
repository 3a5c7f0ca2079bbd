using System;
namespace Game.Type
{
    public struct TMission
    {
        public ushort ID;
        public byte Quantity;
        public TMission(ushort id, byte quantity) { throw new System.NotImplementedException("TODO"); }
        public void Clear() { throw new System.NotImplementedException("TODO"); }
        public void SetID(ushort id) { throw new System.NotImplementedException("TODO"); }
        public void ModifyQuantity(int delta, bool reset) { throw new System.NotImplementedException("TODO"); }
    }
}
