using Game.Logic.Flags;
using UnityEngine;
using Xunit;

public class NameLabelTests
{
    [Fact]
    public void LabelIsPlacedGlidesAfterTheMoveAndGoesWithTheCharacter()
    {
        TestGame.Start();
        Transform oMap = WL.GameManager.MapManage.transform;
        // 71/1: 野狼 (Big5) appears at (200, 150), without a role: 20002 in scene 2, then 20001 in scene 1.
        TestGame.Recv(71, 1, 0x22, 0x4E, 0, 0, 2, 0, 200, 0, 150, 0, 0, 4, 0xB3, 0xA5, 0xAF, 0x54);
        TestGame.Frames(1);
        Assert.Null(oMap.Find("Panel"));
        TestGame.Recv(71, 1, 0x21, 0x4E, 0, 0, 1, 0, 200, 0, 150, 0, 0, 4, 0xB3, 0xA5, 0xAF, 0x54);
        TestGame.Frames(1);
        Transform oHum = oMap.Find("Hum20001");
        UIPanel oPanel = oHum.GetComponent<COtherPlayer>().NamePanel;
        UILabel oLabel = oMap.Find("Panel/Label").GetComponent<UILabel>();
        Assert.Equal("[00FFFFFF]野狼", oLabel.text);
        Assert.Equal(18, oLabel.fontSize);
        Assert.Equal(UILabel.Effect.Outline, oLabel.effectStyle);
        Assert.Same(WL.GameManager.DefaultFont, oLabel.trueTypeFont);
        Assert.Equal(new Vector3(200, -150), oPanel.transform.localPosition);
        Assert.Equal(238, oPanel.depth);

        // Switch 13 at 2 removes the label; back at 0 it returns.
        Systems.SwitchFlagAry[13] = 2;
        TestGame.Frames(1);
        Assert.False(oLabel);
        Assert.Null(oMap.Find("Panel"));
        Systems.SwitchFlagAry[13] = 0;
        TestGame.Frames(2);
        oPanel = oHum.GetComponent<COtherPlayer>().NamePanel;
        Assert.Equal(new Vector3(200, -150), oPanel.transform.localPosition);

        // 71/2: with the map scrolled, it walks to (300, 150); past 40 units the label glides after it.
        oMap.localPosition = new Vector3(-64, 32);
        TestGame.Recv(71, 2, 0x21, 0x4E, 0, 0, 0x2C, 1, 150, 0);
        TestGame.Frames(12);
        Assert.Equal(new Vector3(300, -150), oHum.localPosition);
        float x = oPanel.transform.localPosition.x;
        Assert.True(x > 200 && x < 248, "gliding at " + x);
        TestGame.Frames(5);
        Assert.Equal(248, oPanel.transform.localPosition.x, 3);

        // 71/3: it leaves, its label with it.
        TestGame.Recv(71, 3, 0x21, 0x4E, 0, 0);
        Assert.False(oHum);
        Assert.False(oPanel);
        Assert.Null(oMap.Find("Panel"));
    }
}
