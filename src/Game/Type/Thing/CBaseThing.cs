using System;
using UnityEngine;
namespace Game.Type.Thing
{
    public class CBaseThing : UnityEngine.ScriptableObject
    {
        public ushort ID;
        public int Quant;
        public byte Damage;
        public byte Element;
        public byte ElementValue;
        public ushort MagicSparId;
        public double AvailTime;
        public int Durable;
        public ushort Firing;
        public byte BeatLv;
        public byte Differ;
        public ushort Modeling;
        public byte SaddleBeatLv;
        public ushort GetItemID;
        public ushort EnhanceLv;
        public void DoBaseThingInit(ProcOfVoid onImageUpdate) { throw new System.NotImplementedException("TODO"); }
        public void Clear() { throw new System.NotImplementedException("TODO"); }
        public int AddItem(int id, int quant, byte damage, byte elm, byte elmValue, ushort magicSparId, double availTime, int durable, ushort firing, byte beatLv, byte differ, ushort modeling, byte saddleBeatLv, ushort getItemId, ushort enhanceLv) { throw new System.NotImplementedException("TODO"); }
    }
}
