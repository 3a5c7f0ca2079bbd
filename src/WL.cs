using System;
public static class WL
{
    public static CGameManager GameManager;
    public static Cplayer InGamePlayer;
    public static CDebugLog DebugLog;
    public static bool IsFighting;
    public static void PlaySEB(string name) { throw new System.NotImplementedException("TODO"); }
    public static void PlayBGM(string name) { throw new System.NotImplementedException("TODO"); }
}
