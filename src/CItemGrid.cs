using System;
public class CItemGrid
{
    public void RemoveItem(byte idx, byte quant) { throw new System.NotImplementedException("TODO"); }
    public void ItemBgSprClose(int idx) { throw new System.NotImplementedException("TODO"); }
}
