using System;
using Game.Type;
public class CWarningMsgForm : CBaseForm
{
    public void showMsg(ProcOfVoid onYes, ProcOfVoid onNo, string msg) { throw new System.NotImplementedException("TODO"); }
}
