// The trash-can form (a screen outside these files; UIHandle leaves it unset): it keeps the quantity
// of each bag slot it shows, in step with the bag.
public class CTrashCanForm : CBaseForm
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

    public void FreshAllItemInfo()
    {
        for (byte i = 1; i < m_iQuant.Length; i++)
        {
            FreshOneItemInfo(i);
        }
    }
}
