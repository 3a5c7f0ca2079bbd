namespace Game.Logic.Flags
{
    public static class Systems
    {
        // Switch 13 at 2 hides the other players' names.
        public static byte[] SwitchFlagAry = new byte[14];
    }
}
