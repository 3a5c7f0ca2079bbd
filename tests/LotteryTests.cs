using System.Threading;
using Game.Logic;
using UnityEngine;
using Xunit;

public class LotteryTests
{
    [Fact]
    public void InfoLightsTheButtonCountsDownAndTheRewardListWraps()
    {
        TestGame.Start();
        // 70/2: byte 13 = 08 sets mark 12051 (bit 100); 61/1: none banked, check 180, acc 30.
        TestGame.Recv(70, 2, 13, 0x08);
        TestGame.Recv(61, 1, 0, 0xB4, 0, 0x1E, 0);
        Transform oBtn = UIHandle.MainForm.FShowObj.transform.Find("Btn_Lottery");
        UILabel oRemain = oBtn.Find("Label_RemainTime").GetComponent<UILabel>();
        Assert.True(oBtn.gameObject.activeSelf);
        Assert.Equal("Btn_Lottery_Dark", oBtn.GetComponent<UISprite>().spriteName);
        Assert.False(oBtn.Find("Spr_RedHint").gameObject.activeSelf);
        // The countdown ticks when the wall-clock second changes.
        for (int i = 0; i < 30 && oRemain.text == ""; i++)
        {
            Thread.Sleep(50);
            TestGame.Frames(1);
        }
        Assert.Equal("2时29分", oRemain.text);

        COnlineLotteryManager oMgr = WL.GameManager.OnlineLotteryManager;
        int iIdx = 0;
        Assert.Equal(0, oMgr.GetRewardID(ref iIdx));
        // 61/3: item 30025 x1, item 1301 x1; index 2 wraps to 0.
        TestGame.Recv(61, 3, 0x49, 0x75, 1, 0x15, 0x05, 1);
        iIdx = 1;
        Assert.Equal(1301, oMgr.GetRewardID(ref iIdx));
        iIdx = 2;
        Assert.Equal(30025, oMgr.GetRewardID(ref iIdx));
        Assert.Equal(0, iIdx);
    }
}
