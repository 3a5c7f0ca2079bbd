namespace Game.Data
{
    public class COneItemData
    {
        public ushort ID;
        public int ItemW;
        public int ItemH;
        public byte FitType;
        public byte Kind;
        public int[] TopColorNo;
        public int[] MiddleColorNo;
        public int[] BottomColorNo;
        public int[] WeaponColorNo;
    }
}
