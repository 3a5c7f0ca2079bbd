namespace Game.Const
{
    public enum E_BScWord : ushort
    {
        SkNormalSw,
        SpiritualOfChange,
    }
}
