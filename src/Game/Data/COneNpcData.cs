/*
 * One NPC row parsed from its table columns. Every field except ID is a byte, so a cell above 255
 * throws OverflowException. The empty constructor gives the zero row used for unknown IDs.
 */
using System;
using System.Collections.Generic;
namespace Game.Data
{
    public class COneNpcData
    {
        public ushort ID;
        public byte GrowKey;
        public byte NpcKind;
        public byte HangKind;
        public byte Weapon;
        public byte BodyKind;

        public COneNpcData()
        {
        }

        public COneNpcData(Dictionary<string, string> r)
        {
            ID = ushort.Parse(r["ID"]);
            GrowKey = byte.Parse(r["GrowKey"]);
            NpcKind = byte.Parse(r["NpcKind"]);
            HangKind = byte.Parse(r["HangKind"]);
            Weapon = byte.Parse(r["Weapon"]);
            BodyKind = byte.Parse(r["BodyKind"]);
        }
    }
}
