namespace Game.Data
{
    public static class DataMgrs
    {
        public static CItemData ItemData;
        public static CMarkData MarkData;
        public static CNpcData NpcData;
        public static CSkillData SkillData;
        public static CFormulaData FormulaData;
    }
}
