namespace Game.Connect
{
    public enum E_CSCode : byte
    {
        Normal,
        Music,
    }

    public enum E_CSMusicCode : byte
    {
        SetPlayer,
    }

    public enum E_CSNormalCode : byte
    {
        DO_FISHING,
        UNDO_FISHING,
        AUTO_GATHER,
    }

    public enum E_PacketReadType
    {
        eByte,
        eWord,
        eInt,
        eCharArray,
        eString,
    }
}
