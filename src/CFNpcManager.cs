using System;
using Game.Type;
using Game.Utility;
public static class CFNpcManager
{
    // A pet's fight parameters: max HP and SP from its true level and Con / Wis, by the player's
    // formulas (a pet has no equipment, spring or mount bonus).
    public static void SetFNpcCalParam(int idx)
    {
        CFollowNpc oNpc = WL.InGamePlayer.GetFollowNpc((byte)idx);
        if (oNpc == null)
        {
            return;
        }
        int iTrueLv = oNpc.GetAttr(E_AttrKind.TrueLv);
        oNpc.MaxHp = gGameRuleFunc.CalcMaxHp(iTrueLv, oNpc.Con, 0, 0, 0);
        oNpc.MaxSp = gGameRuleFunc.CalcMaxSp(iTrueLv, oNpc.Wis, 0, 0, 0);
    }
}
