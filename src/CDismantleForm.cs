using System;
public class CDismantleForm : CBaseForm
{
    public bool GetVisible() { throw new System.NotImplementedException("TODO"); }
    public void FreshOneItemInfo(byte idx) { throw new System.NotImplementedException("TODO"); }
}
