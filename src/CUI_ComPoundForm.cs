using System;
public class CUI_ComPoundForm : CBaseForm
{
    public void ItemBgSprClose(byte idx) { throw new System.NotImplementedException("TODO"); }
}
