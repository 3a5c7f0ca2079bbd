namespace Game.Const
{
    public enum E_BScWord : ushort
    {
        SkNormalSw = 15003,         // skill: 普通攻击
        SpiritualOfChange = 30101,  // item: 变灵丹
    }
}
