using Game.Type;
using Game.Utility;

// The yes/no question (view Form_WarningMsg): either button hides it and runs its callback.
public class CWarningMsgForm : CBaseForm
{
    private UILabel m_Label_Msg;
    private ProcOfVoid m_OnYes;
    private ProcOfVoid m_OnNo;

    public override void OnCreateDo()
    {
        m_Label_Msg = g_Func.GetChildComponent<UILabel>(FShowObj, "Label_Msg");
        LinkButton("Btn_Yes", "DoYes");
        LinkButton("Btn_No", "DoNo");
    }

    public void showMsg(ProcOfVoid onYes, ProcOfVoid onNo, string msg)
    {
        m_OnYes = onYes;
        m_OnNo = onNo;
        Appear();
        m_Label_Msg.text = msg;
    }

    private void DoYes()
    {
        // Hidden before the callback runs, so a callback that asks a new question leaves that new
        // one showing.
        Disappear();
        m_OnYes();
    }

    private void DoNo()
    {
        Disappear();
        m_OnNo();
    }
}
