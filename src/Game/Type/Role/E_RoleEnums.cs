/*
 * Human figure kinds and team membership states, both numbered from 0.
 */
namespace Game.Type.Role
{
    public enum E_HumKind
    {
        Player = 0,
        Players = 1,
    }

    public enum E_TeamStatus
    {
        Lonely = 0,
        Member = 1,
    }
}
