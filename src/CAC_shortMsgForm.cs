using System;
public class CAC_shortMsgForm : CBaseForm
{
    public void showMsg(string msg, float seconds) { throw new System.NotImplementedException("TODO"); }
}
