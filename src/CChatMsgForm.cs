using System.Collections.Generic;
using Game.Utility;

// The chat box (view Form_ChatMsg): its label shows the last C_ShowLines lines.
public class CChatMsgForm : CBaseForm
{
    private const int C_ShowLines = 5;

    private UILabel m_Label_Chat;
    private List<string> m_Lines = new List<string>();

    public override void OnCreateDo()
    {
        m_Label_Chat = g_Func.GetChildComponent<UILabel>(FShowObj, "Label_Chat");
    }

    // Only the public channel and plain bubbles exist here, so the line is the text alone.
    public void Add(byte chatState, string msg, byte bubbleType)
    {
        m_Lines.Add(msg);
        if (m_Lines.Count > C_ShowLines)
        {
            m_Lines.RemoveAt(0);
        }
        m_Label_Chat.text = string.Join("\n", m_Lines);
    }
}
