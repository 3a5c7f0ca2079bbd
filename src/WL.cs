using System;
using UnityEngine;
public static class WL
{
    public static CGameManager GameManager;
    public static Cplayer InGamePlayer;
    public static CDebugLog DebugLog;
    public static bool IsFighting;

    // Sound effects and music both go out through the AudioSource on the game manager's object.
    public static void PlaySEB(string name)
    {
        GameManager.GetComponent<AudioSource>().PlayOneShot(Resources.Load<AudioClip>("Sound/" + name));
    }

    public static void PlayBGM(string name)
    {
        AudioSource oAudio = GameManager.GetComponent<AudioSource>();
        oAudio.clip = Resources.Load<AudioClip>("Sound/" + name);
        oAudio.Play();
    }
}
