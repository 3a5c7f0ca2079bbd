using System.Collections.Generic;
using Game.Type;
using Game.Utility;

/// <summary>
/// The NPC talk dialog (view Form_Se_TalkMsgPlus): a text, up to 6 choices, and previous/next page
/// and close buttons. A choice hides the dialog and calls back with its index in the list (0-based);
/// the page buttons only call theirs (the caller shows the new page); close hides it and calls its own.
/// </summary>
public class CSe_TalkMsgFormPlus : CBaseForm
{
    private const int C_MaxChoice = 6;

    private UILabel m_Label_Talk;
    private UIButton[] m_Btn_Choice = new UIButton[C_MaxChoice];
    private UILabel[] m_Label_Choice = new UILabel[C_MaxChoice];
    private UIButton m_Btn_PrePage;
    private UIButton m_Btn_NextPage;

    private ProcOfInt m_OnSelect;
    private ProcOfVoid m_OnPrePage;
    private ProcOfVoid m_OnClose;
    private ProcOfVoid m_OnNextPage;

    public override void OnCreateDo()
    {
        m_Label_Talk = g_Func.GetChildComponent<UILabel>(FShowObj, "Label_Talk");
        for (int i = 0; i < C_MaxChoice; i++)
        {
            m_Btn_Choice[i] = LinkButton("Btn_Choice" + (i + 1), "DoChoice" + (i + 1));
            m_Label_Choice[i] = g_Func.GetChildComponent<UILabel>(FShowObj, "Btn_Choice" + (i + 1) + "/Label_Name");
        }
        m_Btn_PrePage = LinkButton("Btn_PrePage", "DoPrePage");
        m_Btn_NextPage = LinkButton("Btn_NextPage", "DoNextPage");
        LinkButton("Btn_Close", "DoClose");
    }

    // A talk text; the flag is false at every caller.
    public void showMsg(ProcOfVoid onClose, string talk, List<string> options, bool flag)
    {
        showMsg(null, null, onClose, null, talk, options);
    }

    public void showMsg(ProcOfInt onSelect, ProcOfVoid onClose, string talk, List<string> options)
    {
        showMsg(onSelect, null, onClose, null, talk, options);
    }

    public void showMsg(ProcOfInt onSelect, ProcOfVoid onPrePage, ProcOfVoid onClose, ProcOfVoid onNextPage, string talk, List<string> options)
    {
        m_OnSelect = onSelect;
        m_OnPrePage = onPrePage;
        m_OnClose = onClose;
        m_OnNextPage = onNextPage;
        Appear();
        m_Label_Talk.text = talk;
        for (int i = 0; i < C_MaxChoice; i++)
        {
            bool bShow = options != null && i < options.Count;
            g_Func.SetGOActive(m_Btn_Choice[i], bShow);
            if (bShow)
            {
                m_Label_Choice[i].text = options[i];
            }
        }
        g_Func.SetGOActive(m_Btn_PrePage, onPrePage != null);
        g_Func.SetGOActive(m_Btn_NextPage, onNextPage != null);
    }

    private void DoChoice(int iIdx)
    {
        Disappear();
        m_OnSelect(iIdx);
    }

    private void DoChoice1() { DoChoice(0); }
    private void DoChoice2() { DoChoice(1); }
    private void DoChoice3() { DoChoice(2); }
    private void DoChoice4() { DoChoice(3); }
    private void DoChoice5() { DoChoice(4); }
    private void DoChoice6() { DoChoice(5); }

    private void DoPrePage()
    {
        m_OnPrePage();
    }

    private void DoNextPage()
    {
        m_OnNextPage();
    }

    private void DoClose()
    {
        Disappear();
        m_OnClose();
    }
}
