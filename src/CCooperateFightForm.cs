// The cooperative-fight form (a screen outside these files; UIHandle leaves it unset): it keeps the
// reward count it shows, the step of the event-fight mission.
public class CCooperateFightForm : CBaseForm
{
    public bool mbFormIsOpen;
    private byte m_byRewardCount;

    public void SetEventFightRewardCount(ushort missionId)
    {
        m_byRewardCount = WL.InGamePlayer.GetMissionStep(missionId);
    }
}
