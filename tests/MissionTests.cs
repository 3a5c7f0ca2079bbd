using Game.Logic;
using Game.Type;
using Xunit;

public class MissionTests
{
    [Fact]
    public void MissionsLoadAddStepDownAndGo()
    {
        Cplayer oPlayer = TestGame.Start();
        // 70/1: slot 1 = 1001 x2, slot 2 = 1002 x0, slot 250 (past the array) dropped.
        TestGame.Recv(70, 1, 1, 0xE9, 3, 2, 2, 0xEA, 3, 0, 250, 0xEB, 3, 1);
        Assert.Equal(2, oPlayer.MissionCount);
        Assert.Equal(1, oPlayer.FindMission(1001));
        Assert.Equal(2, oPlayer.GetMissionStep(1001));
        // A new mission takes the first free slot (3); an existing one only steps.
        Assert.Equal(3, oPlayer.AddMission(1003, 1));
        Assert.Equal(1, oPlayer.AddMission(1001, 3));
        Assert.Equal(3, oPlayer.MissionCount);
        Assert.Equal(5, oPlayer.GetMissionStep(1001));
        Assert.Equal(1, oPlayer.DelMission(1001, 4));
        Assert.Equal(1, oPlayer.GetMissionStep(1001));
        Assert.Equal(0, oPlayer.DelMission(1001, 2));
        Assert.Equal(1, oPlayer.DelMission(1001, 1));
        Assert.Equal(0, oPlayer.FindMission(1001));
        Assert.Equal(2, oPlayer.MissionCount);
    }

    [Fact]
    public void MatchMakingBitRisesAndFalls()
    {
        Cplayer oPlayer = TestGame.Start();
        // Mark 50013 is bit 200: bit 7 of byte 25.
        oPlayer.SetBitMission(200, 1);
        UILabel oMsg = UIHandle.AC_shortMsgForm.FShowObj.transform.Find("Label_Msg").GetComponent<UILabel>();
        Assert.Equal("单P自动配对撮合中.....", oMsg.text);
        Assert.Equal(E_PKSign.Single, CActivityManage.PKSign);
        Assert.Equal(0x80, oPlayer.BitMission[25]);
        Assert.Equal(1, WL.GameManager.HumManage.DetectBitMission(200));
        oPlayer.SetBitMission(200, 0);
        Assert.Equal("取消撮合", oMsg.text);
        Assert.Equal(E_PKSign.None, CActivityManage.PKSign);
        Assert.Equal(0, WL.GameManager.HumManage.DetectBitMission(200));
    }
}
