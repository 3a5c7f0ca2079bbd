using System;
public class CConfuseStoneForm : CBaseForm
{
    public bool GetVisible() { throw new System.NotImplementedException("TODO"); }
    public void FreshStoneInfo(byte idx) { throw new System.NotImplementedException("TODO"); }
}
