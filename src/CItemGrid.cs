using System;
/// <summary>
/// A grid of cells 0..50 (the bag's slots or the bank's cells). Per cell it keeps the quantity
/// picked (selected) in it; 0 means the cell's selection background is off.
/// </summary>
public class CItemGrid
{
    private int[] m_iPickQuant = new int[51];

    // Removed items can no longer stay picked.
    public void RemoveItem(byte idx, byte quant)
    {
        m_iPickQuant[idx] = Math.Max(0, m_iPickQuant[idx] - quant);
    }

    public void ItemBgSprClose(int idx)
    {
        m_iPickQuant[idx] = 0;
    }
}
