using System;
public class CFightStausUI
{
    public void RefreshMaxHP(int id, int maxHp) { throw new System.NotImplementedException("TODO"); }
    public void RefreshHP(int id) { throw new System.NotImplementedException("TODO"); }
}
