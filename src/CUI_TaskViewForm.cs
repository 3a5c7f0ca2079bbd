// The task view (a screen outside these files; UIHandle leaves it unset): it keeps the mission count it shows.
public class CUI_TaskViewForm : CBaseForm
{
    private int m_iShowMissionCount;

    public void RefreshShowObj()
    {
        m_iShowMissionCount = WL.InGamePlayer.MissionCount;
    }
}
