using System;
public class CUI_ItemForm : CBaseForm
{
    public CItemGrid ItemGrid;
    public CItemImage[] ItemImage;
    public bool RedHintShow;
    public void UpdateItemImage() { throw new System.NotImplementedException("TODO"); }
    public void ItemBgSprClose(byte idx) { throw new System.NotImplementedException("TODO"); }
}
