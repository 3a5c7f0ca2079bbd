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
    }
}
