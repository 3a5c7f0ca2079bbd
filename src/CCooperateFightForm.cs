using System;
public class CCooperateFightForm : CBaseForm
{
    public bool mbFormIsOpen;
    public void SetEventFightRewardCount(ushort missionId) { throw new System.NotImplementedException("TODO"); }
}
