namespace Game.Logic.Flags
{
    public static class Systems
    {
        public static byte[] SwitchFlagAry;
    }
}
