using System;
using Game.Type;
public static class CActivityManage
{
    // The PK match-making queue the player is in (None when not queued).
    public static E_PKSign PKSign { get; private set; }

    public static void OnSetBitMissionSetPKSign(E_PKSign sign)
    {
        PKSign = sign;
    }
}
