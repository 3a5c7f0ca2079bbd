using System;
using Game.Type;
public class CMainForm : CBaseForm
{
    public static CMainForm Instance;
    public bool IsShowPowerList;
    public CChatMsgForm ChatMsgForm;
    public void RefreshHpBar() { throw new System.NotImplementedException("TODO"); }
    public void RefreshSpBar() { throw new System.NotImplementedException("TODO"); }
    public void RefreshExpBar() { throw new System.NotImplementedException("TODO"); }
    public void SetShowGold(int gold) { throw new System.NotImplementedException("TODO"); }
    public void SetLotteryRemainInfo(string s) { throw new System.NotImplementedException("TODO"); }
    public void SetDarkLotteryBtnPic() { throw new System.NotImplementedException("TODO"); }
    public void SetLightLotteryBtnPic() { throw new System.NotImplementedException("TODO"); }
    public void SetLotteryBtnRedHint(bool show, byte num) { throw new System.NotImplementedException("TODO"); }
    public void SetLotteryBtnActive(bool active) { throw new System.NotImplementedException("TODO"); }
    public void SetLotteryBtnAnimPlayTimes(int times) { throw new System.NotImplementedException("TODO"); }
    public void RefreshPowerUpListBtn() { throw new System.NotImplementedException("TODO"); }
    public void AddPowerUpList(E_PowerType kind, string msg) { throw new System.NotImplementedException("TODO"); }
}
