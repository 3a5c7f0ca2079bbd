using System.Collections.Generic;
using System.Linq;
using UnityEngine;

// Builds the scene as example/Program.cs does (the old one destroyed) and plays the session's
// commands; each packet the client sends is kept as hex ("17 7B 01").
public static class TestGame
{
    public static List<string> Sent = new List<string>();

    public static Cplayer Start()
    {
        if (WL.GameManager) Object.Destroy(WL.GameManager.gameObject);
        Sent.Clear();
        Program.Start(s => Sent.Add(Program.Hex(s)));
        return WL.InGamePlayer;
    }

    // A server packet: AP, AQ, data bytes (0..255), then one frame.
    public static void Recv(params int[] bytes)
    {
        WL.GameManager.FConnect.RevPacket(new string(bytes.Select(b => (char)b).ToArray()));
        Frames(1);
    }

    public static void Click(string path)
    {
        Program.Do(new[] { "click", path });
        Frames(1);
    }

    public static void Show(string uiHandleField)
    {
        Program.Do(new[] { "show", uiHandleField });
        Frames(1);
    }

    // The text of the label at that path in a form's view.
    public static string Label(CBaseForm form, string path)
    {
        return form.FShowObj.transform.Find(path).GetComponent<UILabel>().text;
    }

    public static void Frames(int count)
    {
        for (int i = 0; i < count; i++) EngineLoop.Frame(0.05f);
    }
}
