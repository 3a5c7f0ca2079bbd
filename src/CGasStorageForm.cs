using System;
public class CGasStorageForm : CBaseForm
{
    public bool GetVisible() { throw new System.NotImplementedException("TODO"); }
    public void FreshOneItemInfo(byte idx) { throw new System.NotImplementedException("TODO"); }
}
