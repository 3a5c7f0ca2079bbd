using System;
using System.IO;
using System.Linq;
using Game.Logic;
using UnityEngine;
using Xunit;

public class PianoTests
{
    private const string C_Keys = "Form_Piano/Go_SetActive/Bg_WholeKeyBoard/";

    [Fact]
    public void KeysPlayAndTellTheServerAndCloseBringsTheMapMusicBack()
    {
        TestGame.Start();
        AudioSource oAudio = WL.GameManager.GetComponent<AudioSource>();
        TestGame.Show("PianoForm");
        // The speakers are the console: the key sounds are read from what it prints.
        TextWriter oOut = Console.Out;
        StringWriter oSpeakers = new StringWriter();
        Console.SetOut(oSpeakers);
        TestGame.Click(C_Keys + "Btn_do");
        TestGame.Click(C_Keys + "Btn_mi");
        // The console is restored before asserting so later output is not swallowed.
        Console.SetOut(oOut);
        Assert.Equal(new[] { "[sound] WAV9904", "[sound] WAV9906" },
            oSpeakers.ToString().Split(Environment.NewLine).Where(s => s.StartsWith("[sound]")));
        Assert.Equal(new[] { "3E 39 01", "3E 39 03" }, TestGame.Sent);
        // The map music stays stopped while the piano is open.
        Assert.Null(oAudio.clip);

        TestGame.Click(C_Keys + "Btn_Close");
        // Closing the form brings back the map's BGM0001.
        Assert.Equal("BGM0001", oAudio.clip.name);
        Assert.False(UIHandle.PianoForm.Visible);
    }
}
