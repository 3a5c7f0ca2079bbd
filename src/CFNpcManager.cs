using System;
public static class CFNpcManager
{
    public static void SetFNpcCalParam(int idx) { throw new System.NotImplementedException("TODO"); }
}
