using System.Collections.Generic;
using Game.Type;
using Game.Utility;
using UnityEngine;

/// <summary>
/// The main HUD (view Form_Main): the player's bars and gold, the power-up (buff) list with its
/// button, and the lottery button with its red hint, animation and countdown.
/// </summary>
public class CMainForm : CBaseForm
{
    public static CMainForm Instance;
    public bool IsShowPowerList;
    public CChatMsgForm ChatMsgForm;

    // One play of the lottery button's animation, in seconds.
    private const float C_LotteryAnimSecs = 1f;

    private UILabel m_Label_Hp;
    private UILabel m_Label_Sp;
    private UILabel m_Label_Exp;
    private UILabel m_Label_Gold;
    private UISprite m_Spr_PowerUpListBtn;
    private GameObject m_Go_PowerUpList;
    private UILabel m_Label_PowerUpList;
    private UISprite m_Spr_LotteryBtn;
    private UISprite m_Spr_LotteryRedHint;
    private UILabel m_Label_LotteryRedHintNum;
    private UISprite m_Spr_LotteryAnim;
    private UILabel m_Label_LotteryRemain;

    // One line per power-up kind, in the order the kinds first came.
    private Dictionary<E_PowerType, string> m_PowerUpList = new Dictionary<E_PowerType, string>();
    private float m_fLotteryAnimSecs;

    public override void OnCreateDo()
    {
        m_Label_Hp = g_Func.GetChildComponent<UILabel>(FShowObj, "Label_Hp");
        m_Label_Sp = g_Func.GetChildComponent<UILabel>(FShowObj, "Label_Sp");
        m_Label_Exp = g_Func.GetChildComponent<UILabel>(FShowObj, "Label_Exp");
        m_Label_Gold = g_Func.GetChildComponent<UILabel>(FShowObj, "Label_Gold");
        m_Spr_PowerUpListBtn = LinkButton("Btn_PowerUpList", "DoSwitchPowerList").GetComponent<UISprite>();
        m_Go_PowerUpList = FShowObj.transform.Find("Go_PowerUpList").gameObject;
        m_Label_PowerUpList = g_Func.GetChildComponent<UILabel>(m_Go_PowerUpList, "Label_PowerUpList");
        m_Spr_LotteryBtn = g_Func.GetChildComponent<UISprite>(FShowObj, "Btn_Lottery");
        m_Spr_LotteryRedHint = g_Func.GetChildComponent<UISprite>(FShowObj, "Btn_Lottery/Spr_RedHint");
        m_Label_LotteryRedHintNum = g_Func.GetChildComponent<UILabel>(FShowObj, "Btn_Lottery/Spr_RedHint/Label_Num");
        m_Spr_LotteryAnim = g_Func.GetChildComponent<UISprite>(FShowObj, "Btn_Lottery/Spr_Anim");
        m_Label_LotteryRemain = g_Func.GetChildComponent<UILabel>(FShowObj, "Btn_Lottery/Label_RemainTime");

        m_Go_PowerUpList.SetActive(IsShowPowerList);
        g_Func.SetGOActive(m_Spr_LotteryBtn, false);
        g_Func.SetGOActive(m_Spr_LotteryRedHint, false);
        g_Func.SetGOActive(m_Spr_LotteryAnim, false);
    }

    // Example: 750 of 800 HP shows "750/800".
    public void RefreshHpBar()
    {
        m_Label_Hp.text = WL.InGamePlayer.Hp + "/" + WL.InGamePlayer.MaxHp;
    }

    public void RefreshSpBar()
    {
        m_Label_Sp.text = WL.InGamePlayer.Sp + "/" + WL.InGamePlayer.MaxSp;
    }

    public void RefreshExpBar()
    {
        m_Label_Exp.text = WL.InGamePlayer.Exp.ToString();
    }

    public void SetShowGold(int gold)
    {
        m_Label_Gold.text = gold.ToString();
    }

    #region 线上抽奖按钮
    public void SetLotteryRemainInfo(string s)
    {
        m_Label_LotteryRemain.text = s;
    }

    public void SetDarkLotteryBtnPic()
    {
        m_Spr_LotteryBtn.spriteName = "Btn_Lottery_Dark";
    }

    public void SetLightLotteryBtnPic()
    {
        m_Spr_LotteryBtn.spriteName = "Btn_Lottery_Light";
    }

    public void SetLotteryBtnRedHint(bool show, byte num)
    {
        m_Spr_LotteryRedHint.gameObject.SetActive(show);
        m_Label_LotteryRedHintNum.text = num.ToString();
    }

    public void SetLotteryBtnActive(bool active)
    {
        m_Spr_LotteryBtn.gameObject.SetActive(active);
    }

    // The animation stays on for that many plays of C_LotteryAnimSecs, counted down by Update.
    public void SetLotteryBtnAnimPlayTimes(int times)
    {
        m_fLotteryAnimSecs = times * C_LotteryAnimSecs;
        m_Spr_LotteryAnim.gameObject.SetActive(times > 0);
    }

    private void Update()
    {
        if (m_fLotteryAnimSecs > 0f)
        {
            m_fLotteryAnimSecs -= Time.deltaTime;
            if (m_fLotteryAnimSecs <= 0f)
            {
                m_Spr_LotteryAnim.gameObject.SetActive(false);
            }
        }
    }
    #endregion

    #region 状态列表
    // The list button is lit while any of the player's power-ups is on.
    public void RefreshPowerUpListBtn()
    {
        Cplayer oPlayer = WL.InGamePlayer;
        bool bOn = oPlayer.isExpDBUse == 1 || oPlayer.GetExpPotionMul > 0 || oPlayer.isUseLuckyGrass || oPlayer.isSIUse == 1
            || oPlayer.isReserveExp || oPlayer.isMercenary || oPlayer.AttrAddPlusKind != 0 || oPlayer.IsUseWoodManExpDouble;
        m_Spr_PowerUpListBtn.spriteName = bOn ? "Btn_PowerUpList_Light" : "Btn_PowerUpList_Dark";
    }

    // A kind's new text replaces its old line.
    public void AddPowerUpList(E_PowerType kind, string msg)
    {
        m_PowerUpList[kind] = msg;
        m_Label_PowerUpList.text = string.Join("\n", m_PowerUpList.Values);
    }

    // The list button shows or hides the list.
    private void DoSwitchPowerList()
    {
        IsShowPowerList = !IsShowPowerList;
        m_Go_PowerUpList.SetActive(IsShowPowerList);
    }
    #endregion
}
