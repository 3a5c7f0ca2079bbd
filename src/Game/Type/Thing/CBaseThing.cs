using System;
using UnityEngine;
using Game.Data;
namespace Game.Type.Thing
{
    public class CBaseThing : UnityEngine.ScriptableObject
    {
        // A stack's limit: the bag moves and removes quantities per slot as bytes (DelItem(byte) returns byte).
        public const int C_MaxStack = byte.MaxValue;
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
        // Refreshes the view that shows this slot (bag or bank); null for slots without a view.
        private ProcOfVoid m_OnUpdate;

        public void DoBaseThingInit(ProcOfVoid onImageUpdate)
        {
            m_OnUpdate = onImageUpdate;
        }

        public virtual void Clear()
        {
            ID = 0;
            Quant = 0;
            Damage = 0;
            Element = 0;
            ElementValue = 0;
            MagicSparId = 0;
            AvailTime = 0;
            Durable = 0;
            Firing = 0;
            BeatLv = 0;
            Differ = 0;
            Modeling = 0;
            SaddleBeatLv = 0;
            GetItemID = 0;
            EnhanceLv = 0;
            m_OnUpdate?.Invoke();
        }

        /// <summary>
        /// An empty slot takes any item; a slot holding the same stackable item takes more. One slot
        /// holds one non-stackable item, or a stack of at most C_MaxStack.
        /// </summary>
        public int AddItem(int id, int quant, byte damage, byte elm, byte elmValue, ushort magicSparId, double availTime, int durable, ushort firing, byte beatLv, byte differ, ushort modeling, byte saddleBeatLv, ushort getItemId, ushort enhanceLv)
        {
            bool bOverlap = DataMgrs.ItemData.GetCanOverlap((ushort)id);
            if (ID != 0 && (ID != id || !bOverlap))
            {
                return 0;
            }
            int iAdd = Math.Min(quant, (bOverlap ? C_MaxStack : 1) - Quant);
            if (iAdd <= 0)
            {
                return 0;
            }
            ID = (ushort)id;
            Quant += iAdd;
            Damage = damage;
            Element = elm;
            ElementValue = elmValue;
            MagicSparId = magicSparId;
            AvailTime = availTime;
            Durable = durable;
            Firing = firing;
            BeatLv = beatLv;
            Differ = differ;
            Modeling = modeling;
            SaddleBeatLv = saddleBeatLv;
            GetItemID = getItemId;
            EnhanceLv = enhanceLv;
            m_OnUpdate?.Invoke();
            return iAdd;
        }

        // Takes up to quant out of the slot and returns what was taken; an emptied slot is cleared.
        protected int TakeOut(int quant)
        {
            int iDel = Math.Min(quant, Quant);
            Quant -= iDel;
            if (Quant == 0)
            {
                Clear();
            }
            else
            {
                m_OnUpdate?.Invoke();
            }
            return iDel;
        }
    }
}
