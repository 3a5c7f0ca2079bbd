using Game.Logic;
using Xunit;

public class StartTests
{
    [Fact]
    public void StartJoinsTheGame()
    {
        Cplayer oPlayer = TestGame.Start();
        Assert.Same(oPlayer, WL.InGamePlayer);
        Assert.NotNull(UIHandle.MainForm);
        // 70/6: the bank gold 10000 reaches RevInitBankGold.
        TestGame.Recv(70, 6, 0x10, 0x27, 0, 0);
        Assert.Equal(10000, oPlayer.BankGold);
        // Both mission blocks arrive, then a gold change is checked by the mission guide.
        TestGame.Recv(70, 1, 1, 0xE9, 3, 2);
        TestGame.Recv(70, 2, 1, 0);
        int iChecks = WL.GameManager.MissionGuide.CheckCount;
        oPlayer.Gold = 6000;
        Assert.Equal(iChecks + 1, WL.GameManager.MissionGuide.CheckCount);
        // SedMessage's bytes reach the host's OnSend.
        WL.GameManager.FConnect.SedMessage(62, 57, "\u0001");
        Assert.Equal("3E 39 01", TestGame.Sent[^1]);
    }
}
