namespace Game.Type.Role
{
    public enum E_HumKind
    {
        Player,
        Players,
    }

    public enum E_TeamStatus
    {
        Lonely,
        Member,
    }
}
