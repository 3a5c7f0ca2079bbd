using Game.Logic;
using UnityEngine;
using Xunit;

public class PetCareerTests
{
    static string Text(string strSide, string strLabel)
    {
        return TestGame.Label(UIHandle.PetCareerForm, strSide + "/" + strLabel);
    }

    [Fact]
    public void EligiblePetIsShownRolledConfirmedAndGrown()
    {
        Cplayer oPlayer = TestGame.Start();
        // Element 3 picks the right-hand career icon Icon_Element_3_1.
        oPlayer.GoFightNpc.Element = 3;
        // 23/2 [1]: both sides shown, the bonus roll asked for.
        TestGame.Recv(23, 2, 1);
        Assert.True(UIHandle.PetCareerForm.GetVisible());
        Assert.Equal("小狐狸", Text("LPet", "Label_Name"));
        Assert.Equal("120", Text("LPet", "Label_Lv"));
        Assert.Equal("21", Text("RPet", "Label_Lv"));
        Assert.Equal("Icon_Element_3_1", WL.GameManager.transform.Find("UI/CUI_PetCareerForm/Form_PetCareer/RPet/CareerIcon").GetComponent<UISprite>().spriteName);
        Assert.Equal("Npc_10101_2_6", WL.GameManager.transform.Find("UI/CUI_PetCareerForm/Form_PetCareer/RPet/PetFNpc/Sprite").GetComponent<UISprite>().spriteName);
        // The reply 17 7B 01 starts with 0x17 = 23, the same message number as the one received.
        Assert.Equal("17 7B 01", TestGame.Sent[^1]);
        // 23/1: the bonus 1..5 on the right.
        TestGame.Recv(23, 1, 1, 2, 3, 4, 5);
        Assert.Equal("30", Text("LPet", "Label_STR"));
        Assert.Equal("35", Text("RPet", "Label_AGI"));
        // The bonus is shown apart from the total, so AGI 35 is a base of 30 plus (+5).
        Assert.Equal("[FF0000](+5)[FFFFFF]", Text("RPet", "Label_ExtraAGI"));
        TestGame.Click("Form_PetCareer/Btn_determine");
        Assert.Equal("17 7B 02", TestGame.Sent[^1]);
        // 23/3: 10001 grows into 10101 (stats 40, Lv 21, equip 1301).
        TestGame.Recv(23, 3, 0x11, 0x27, 0, 0, 0x75, 0x27, 0, 0, 1, 40, 0, 40, 0, 40, 0, 40, 0, 40, 0, 21, 0, 0, 0, 0,
            1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 100, 0, 0, 0x15, 0x05);
        CFollowNpc oPet = oPlayer.GoFightNpc;
        Assert.Equal(10101, oPet.ID);
        Assert.Equal("九尾狐", oPet.Name);
        Assert.Equal(21, oPet.Lv);
        Assert.Equal(1301, oPet.Equips[3].ID);
        // 21 * 10 + 40 * 5 = 410, from the new level and one 40 stat.
        Assert.Equal(21 * 10 + 40 * 5, oPet.MaxHp);
        Assert.False(UIHandle.PetCareerForm.GetVisible());
    }

    [Fact]
    public void IneligiblePetClosesTheForm()
    {
        Cplayer oPlayer = TestGame.Start();
        // Level 99 makes the pet ineligible, so the form closes and no reply is sent.
        oPlayer.GoFightNpc.Lv = 99;
        TestGame.Recv(23, 2, 1);
        Assert.False(UIHandle.PetCareerForm.GetVisible());
        Assert.Empty(TestGame.Sent);
    }
}
