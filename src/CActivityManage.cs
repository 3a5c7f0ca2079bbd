using System;
using Game.Type;
public static class CActivityManage
{
    public static void OnSetBitMissionSetPKSign(E_PKSign sign) { throw new System.NotImplementedException("TODO"); }
}
