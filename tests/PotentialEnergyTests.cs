using System;
using System.IO;
using Game.Logic;
using UnityEngine;
using Xunit;

public class PotentialEnergyTests
{
    [Fact]
    public void ResultsForPlayerPetAndBadTarget()
    {
        Cplayer player = TestGame.Start();
        CPotentialEnergyManager mgr = WL.GameManager.PotentialEnergyManager;
        TestGame.Show("PotentialEnergyForm");
        Transform view = UIHandle.PotentialEnergyForm.FShowObj.transform;
        Func<string> lv = () => view.Find("Label_PotentialLv").GetComponent<UILabel>().text;
        Func<string> quality = () => view.Find("Label_Potential").GetComponent<UILabel>().text;
        // The speakers are the console: the only place a sound shows.
        StringWriter sound = new StringWriter();
        TextWriter old = Console.Out;
        Console.SetOut(sound);
        try
        {
            TestGame.Recv(63, 1, 0, 5);
            Assert.Equal((byte)5, player.PotentialEnergy);
            Assert.Contains("[sound] SEB0300", sound.ToString());
            Assert.Equal("5", lv());
            Assert.Equal("6", quality());

            // Pet 1 rises to 8 while the form shows the player: no sound; then the form shows it and it falls.
            TestGame.Recv(63, 1, 1, 8);
            Assert.DoesNotContain("wav0152", sound.ToString());
            mgr.mNowNo = 1;
            TestGame.Recv(63, 1, 1, 3);
            Assert.Equal((byte)3, player.Npc[1].PotentialEnergy);
            Assert.Contains("[sound] wav0152", sound.ToString());
            Assert.Equal("3", lv());
            Assert.Equal("3", quality());

            // Target 5 reads no value and changes nothing.
            string before = sound.ToString();
            TestGame.Recv(63, 1, 5);
            Assert.Equal(before, sound.ToString());
            Assert.Equal((byte)5, player.PotentialEnergy);
            Assert.Equal("3", lv());
        }
        finally
        {
            Console.SetOut(old);
        }
    }
}
