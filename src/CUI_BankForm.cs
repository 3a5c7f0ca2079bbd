// The item-bank form; it has no view here: its bank grid, and which bag slots 0..50 are selected.
public class CUI_BankForm : CBaseForm
{
    public CItemGrid BankGrid = new CItemGrid();
    private bool[] m_bItemBgSpr = new bool[51];

    public void ItemBgSprClose(byte idx)
    {
        m_bItemBgSpr[idx] = false;
    }
}
