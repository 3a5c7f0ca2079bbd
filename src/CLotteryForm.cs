using System;
public class CLotteryForm : CBaseForm
{
    public bool GetVisible() { throw new System.NotImplementedException("TODO"); }
    public void SetRemainTime() { throw new System.NotImplementedException("TODO"); }
    public void ImmediateRewardEffect() { throw new System.NotImplementedException("TODO"); }
    public void SetRemainPic(byte num) { throw new System.NotImplementedException("TODO"); }
}
