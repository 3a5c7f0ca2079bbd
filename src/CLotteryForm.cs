using Game.Data;
using Game.Utility;
using UnityEngine;

/// <summary>
/// The online-lottery form (view Form_Lottery): the countdown to the next draw, one picture per banked
/// draw, and the reward just drawn. It reads the lottery manager's fields.
/// </summary>
public class CLotteryForm : CBaseForm
{
    private UILabel m_Label_RemainTime;
    private GameObject[] m_RemainPic = new GameObject[COnlineLotteryManager.C_MaxRemainNum];
    private UILabel m_Label_RewardName;
    private UILabel m_Label_RewardQuant;

    public override void OnCreateDo()
    {
        base.OnCreateDo();
        m_Label_RemainTime = g_Func.GetChildComponent<UILabel>(FShowObj, "Label_RemainTime");
        for (int i = 0; i < m_RemainPic.Length; i++)
        {
            m_RemainPic[i] = FShowObj.transform.Find("Spr_Remain" + (i + 1)).gameObject;
        }
        m_Label_RewardName = g_Func.GetChildComponent<UILabel>(FShowObj, "Label_RewardName");
        m_Label_RewardQuant = g_Func.GetChildComponent<UILabel>(FShowObj, "Label_RewardQuant");
    }

    public override void OnShowStateChange()
    {
        if (Visible)
        {
            SetRemainTime();
            SetRemainPic(WL.GameManager.OnlineLotteryManager.mbyRemainNum);
        }
    }

    public bool GetVisible()
    {
        return Visible;
    }

    // Example: 2 h 29 min 59 s shows "2时29分59秒".
    public void SetRemainTime()
    {
        COnlineLotteryManager oMgr = WL.GameManager.OnlineLotteryManager;
        m_Label_RemainTime.text = string.Format("{0:D}时{1:D}分{2:D}秒", oMgr.mbyRemainHours, oMgr.mbyRemainMins, oMgr.mbyRemainSecs);
    }

    public void ImmediateRewardEffect()
    {
        COnlineLotteryManager oMgr = WL.GameManager.OnlineLotteryManager;
        m_Label_RewardName.text = DataMgrs.ItemData.GetName(oMgr.mwItemID);
        m_Label_RewardQuant.text = oMgr.mbyQuant.ToString();
    }

    // The first num pictures are shown.
    public void SetRemainPic(byte num)
    {
        for (int i = 0; i < m_RemainPic.Length; i++)
        {
            m_RemainPic[i].SetActive(i < num);
        }
    }
}
