namespace Game.Connect
{
    /// <summary>
    /// These values go over the wire as bytes, so renumbering changes the messages sent.
    /// </summary>
    public enum E_CSCode : byte
    {
        Normal = 1,
        Music = 2,
    }

    public enum E_CSMusicCode : byte
    {
        SetPlayer = 1,
    }

    public enum E_CSNormalCode : byte
    {
        DO_FISHING = 1,
        UNDO_FISHING = 2,
        AUTO_GATHER = 3,
        CHANGE_POSE = 4,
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
