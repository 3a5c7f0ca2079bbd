using UnityEngine;
using Game.Utility;

// The short pop-up message (view Form_AC_shortMsg): shows a text, then hides after its time
// (0 seconds: it stays until the next message, as the match-making notices need).
public class CAC_shortMsgForm : CBaseForm
{
    private UILabel m_Label_Msg;
    private float m_fRemainSecs;

    public override void OnCreateDo()
    {
        m_Label_Msg = g_Func.GetChildComponent<UILabel>(FShowObj, "Label_Msg");
    }

    public void showMsg(string msg, float seconds)
    {
        Appear();
        m_Label_Msg.text = msg;
        m_fRemainSecs = seconds;
    }

    private void Update()
    {
        if (Visible && m_fRemainSecs > 0f)
        {
            m_fRemainSecs -= Time.deltaTime;
            if (m_fRemainSecs <= 0f)
            {
                Disappear();
            }
        }
    }
}
