using System;
using System.Collections.Generic;
using Game.Type;
public class CSe_TalkMsgFormPlus : CBaseForm
{
    public void showMsg(ProcOfVoid onClose, string talk, List<string> options, bool flag) { throw new System.NotImplementedException("TODO"); }
    public void showMsg(ProcOfInt onSelect, ProcOfVoid onClose, string talk, List<string> options) { throw new System.NotImplementedException("TODO"); }
    public void showMsg(ProcOfInt onSelect, ProcOfVoid onPrePage, ProcOfVoid onClose, ProcOfVoid onNextPage, string talk, List<string> options) { throw new System.NotImplementedException("TODO"); }
}
