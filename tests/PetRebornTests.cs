using Game.Logic;
using UnityEngine;
using Xunit;

public class PetRebornTests
{
    static Transform Ui(string strPath)
    {
        return WL.GameManager.transform.Find("UI/" + strPath);
    }

    static string Text(string strPath)
    {
        return Ui(strPath).GetComponent<UILabel>().text;
    }

    [Fact]
    public void SecondPageChoiceCostsStarsAndSendsTheRequest()
    {
        TestGame.Start();
        // 66/14: grow keys 1..7; 66/15: 6 names a page, with paging.
        TestGame.Recv(66, 14, 7, 1, 2, 3, 4, 5, 6, 7);
        TestGame.Recv(66, 15);
        Assert.Equal("请问想为那位伙伴祈祷让他复活？", Text("CSe_TalkMsgFormPlus/Form_Se_TalkMsgPlus/Label_Talk"));
        Assert.Equal("木偶兵", Text("CSe_TalkMsgFormPlus/Form_Se_TalkMsgPlus/Btn_Choice6/Label_Name"));
        TestGame.Click("Form_Se_TalkMsgPlus/Btn_NextPage");
        Assert.Equal("铁甲熊", Text("CSe_TalkMsgFormPlus/Form_Se_TalkMsgPlus/Btn_Choice1/Label_Name"));
        // Seven keys at six per page leave a single choice on the second page.
        Assert.False(Ui("CSe_TalkMsgFormPlus/Form_Se_TalkMsgPlus/Btn_Choice2").gameObject.activeSelf);
        TestGame.Click("Form_Se_TalkMsgPlus/Btn_Choice1");
        Assert.Equal("为这位伙伴祈祷让他复活需要花费15颗星星，请问是否愿意？", Text("CWarningMsgForm/Form_WarningMsg/Label_Msg"));
        TestGame.Click("Form_WarningMsg/Btn_Yes");
        // 0x42 is 66 and 0x17 0x27 is 10007, sent low byte first.
        Assert.Equal("42 0B 17 27", TestGame.Sent[^1]);
    }

    [Fact]
    public void FullPartyTooFewStarsAndEmptyListAreRefused()
    {
        Cplayer oPlayer = TestGame.Start();
        // Grow key 9 has no NPC: only 小狐狸 is listed.
        TestGame.Recv(66, 14, 2, 1, 9);
        TestGame.Recv(66, 15);
        Assert.False(Ui("CSe_TalkMsgFormPlus/Form_Se_TalkMsgPlus/Btn_Choice2").gameObject.activeSelf);
        // Filling slots 2 to 4 leaves no free slot, so the choice is refused before any cost is
        // asked.
        for (byte i = 2; i <= 4; i++) oPlayer.GetFollowNpc(i).LoadFromNpcID(10003);
        TestGame.Click("Form_Se_TalkMsgPlus/Btn_Choice1");
        Assert.Equal("宠物NPC已满", Text("CAC_shortMsgForm/Form_AC_shortMsg/Label_Msg"));
        // A free slot, 5 stars left: 10 asked, too few.
        oPlayer.GetFollowNpc(4).ID = 0;
        oPlayer.DelItem(30025, 15);
        TestGame.Recv(66, 15);
        TestGame.Click("Form_Se_TalkMsgPlus/Btn_Choice1");
        TestGame.Click("Form_WarningMsg/Btn_Yes");
        Assert.Equal("抱歉，你的星星数不足", Text("CAC_shortMsgForm/Form_AC_shortMsg/Label_Msg"));
        // Both refusals happen before any request is sent.
        Assert.Empty(TestGame.Sent);
        // The degree flag of 九尾狐 (mark 12101, bit 300) halves the cost.
        oPlayer.SetBitMission(300, 1);
        TestGame.Recv(66, 15);
        TestGame.Click("Form_Se_TalkMsgPlus/Btn_Choice1");
        Assert.Equal("为这位伙伴祈祷让他复活需要花费5颗星星，请问是否愿意？", Text("CWarningMsgForm/Form_WarningMsg/Label_Msg"));
        TestGame.Click("Form_WarningMsg/Btn_No");
        Assert.False(UIHandle.WarningMsgForm.Visible);
        // 66/13 drops 小狐狸 (10001): the list is empty.
        TestGame.Recv(66, 13, 0x11, 0x27);
        TestGame.Recv(66, 15);
        Assert.Equal("目前没有伙伴需要复活", Text("CSe_TalkMsgFormPlus/Form_Se_TalkMsgPlus/Label_Talk"));
        Assert.False(Ui("CSe_TalkMsgFormPlus/Form_Se_TalkMsgPlus/Btn_Choice1").gameObject.activeSelf);
    }
}
