// The gas-storage form (a screen outside these files; UIHandle leaves it unset): it keeps the quantity
// of each bag slot it shows, in step with the bag.
public class CGasStorageForm : CBaseForm
{
    private int[] m_iQuant = new int[51];

    public bool GetVisible()
    {
        return Visible;
    }

    public void FreshOneItemInfo(byte idx)
    {
        m_iQuant[idx] = WL.InGamePlayer.Thing[idx].Quant;
    }
}
