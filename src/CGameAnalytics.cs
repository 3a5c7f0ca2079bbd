using System;
public class CGameAnalytics
{
    public void SetLevel(byte lv) { throw new System.NotImplementedException("TODO"); }
}
