using System;
public class CUI_BankForm : CBaseForm
{
    public CItemGrid BankGrid;
    public void ItemBgSprClose(byte idx) { throw new System.NotImplementedException("TODO"); }
}
