// The compound (crafting) form; it has no view here: it keeps which bag slots 0..50 are selected.
public class CUI_ComPoundForm : CBaseForm
{
    private bool[] m_bItemBgSpr = new bool[51];

    public void ItemBgSprClose(byte idx)
    {
        m_bItemBgSpr[idx] = false;
    }
}
