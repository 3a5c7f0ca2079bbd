// The inn form (a screen outside these files; UIHandle leaves it unset): it keeps whether its grey
// cover is on (the paid inn switched off).
public class CINNForm : CBaseForm
{
    private bool m_bGreyCover;

    public void ShowAllGreyCover(bool show)
    {
        m_bGreyCover = show;
    }
}
