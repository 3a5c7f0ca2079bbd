namespace Game.Const
{
    public static class gGameSysConst
    {
        public static int[,] GrowNpcRebornVal;
    }
}
