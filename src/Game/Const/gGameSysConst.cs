namespace Game.Const
{
    public static class gGameSysConst
    {
        // [grow key 0..8, column]; column 2 = stars to revive a pet of that grow key.
        public static int[,] GrowNpcRebornVal = new int[9, 3]
        {
            { 0, 0, 0 }, { 0, 0, 10 }, { 0, 0, 5 }, { 0, 0, 6 }, { 0, 0, 8 },
            { 0, 0, 10 }, { 0, 0, 12 }, { 0, 0, 15 }, { 0, 0, 20 },
        };
    }
}
