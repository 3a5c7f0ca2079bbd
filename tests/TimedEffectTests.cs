using Game.Logic;
using UnityEngine;
using Xunit;

public class TimedEffectTests
{
    static string Msg() => TestGame.Label(UIHandle.AC_shortMsgForm, "Label_Msg");

    [Fact]
    public void NoticesGoToTheListOrAShortMessage()
    {
        Cplayer p = TestGame.Start();
        CMainForm main = UIHandle.MainForm;
        // 70/11 mercenary 1530 minutes, the list hidden: a short message, the list button lit.
        TestGame.Recv(70, 11, 0xFA, 5);
        Assert.Equal("佣兵有效时间: 1天1小时又30分", Msg());
        Assert.True(p.isMercenary);
        Assert.Equal("Btn_PowerUpList_Light", main.FShowObj.transform.Find("Btn_PowerUpList").GetComponent<UISprite>().spriteName);
        // The list shown: 77/123 dream pill 90 minutes goes into it.
        TestGame.Click("Form_Main/Btn_PowerUpList");
        TestGame.Recv(77, 123, 1, 0x5A, 0);
        Assert.True(p.isReserveExp);
        Assert.Equal("梦守丹剩馀时间：1时30分", TestGame.Label(main, "Go_PowerUpList/Label_PowerUpList"));
        Assert.Equal("佣兵有效时间: 1天1小时又30分", Msg());
        // 74/120 space flag 5: the inn for 50 hours, in the chat.
        TestGame.Recv(74, 120, 5, 2, 50, 0, 0, 0);
        Assert.Equal("额外空间: (旅店) 已开启, 有效时间:2天2时", TestGame.Label(UIHandle.ChatMsgForm, "Label_Chat"));
        Assert.True(p.isUseRoomCompact);
        // 70/7 10: the maintenance notice "維護\n結束" (Big5) with its line break.
        TestGame.Recv(70, 7, 10, 10, 0xBA, 0xFB, 0xC5, 0x40, 0x5C, 0x6E, 0xB5, 0xB2, 0xA7, 0xF4);
        Assert.Equal("維護\n結束", TestGame.Label(UIHandle.MaintainForm, "Label_Msg"));
        // 70/13 key 1: track 3 "BGM003" plays; another key sends the saved choice.
        TestGame.Recv(70, 13, 1, 3, 0, 0, 0, 'B', 'G', 'M', '0', '0', '3');
        Assert.Equal("BGM003", WL.GameManager.GetComponent<AudioSource>().clip.name);
        PlayerPrefs.SetString("10001-Music", "BGM007");
        TestGame.Recv(70, 13, 0);
        Assert.Equal("02 01 07 00 00 00 42 47 4D 30 30 37", TestGame.Sent[^1]);
        // Length rules: state only; a byte time (packet of 3 or 4); an int time (longer).
        TestGame.Click("Form_Main/Btn_PowerUpList");
        TestGame.Recv(70, 8, 2);
        Assert.Equal(2, p.isExpDBUse);
        TestGame.Recv(70, 8, 2, 1);
        Assert.Equal("经验值加倍状态消失！", Msg());
        TestGame.Recv(70, 8, 1, 0x7D, 0);
        Assert.Equal("经验值加倍状态剩馀时间：2时5分", Msg());
        TestGame.Recv(70, 8, 1, 0x2C, 1, 0, 0);
        Assert.Equal("经验值加倍状态剩馀时间：5时0分", Msg());
        TestGame.Recv(82, 124, 1);
        Assert.Equal(1, p.isSIUse);
        TestGame.Recv(82, 124, 2, 0);
        Assert.Equal("温泉包使用已达上限！", Msg());
        TestGame.Recv(82, 124, 1, 0x1E, 0, 0, 0, 9, 9);
        Assert.Equal("温泉包效果剩馀时间：30分", Msg());
    }
}
