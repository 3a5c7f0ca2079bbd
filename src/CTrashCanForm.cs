using System;
public class CTrashCanForm : CBaseForm
{
    public bool GetVisible() { throw new System.NotImplementedException("TODO"); }
    public void FreshOneItemInfo(byte idx) { throw new System.NotImplementedException("TODO"); }
    public void FreshAllItemInfo() { throw new System.NotImplementedException("TODO"); }
}
