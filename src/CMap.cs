using System.Collections.Generic;
using Game.Logic;
using Game.Type;
using UnityEngine;
// One scene of Resources/Data/Scene.txt: its music, whether it is hot-spring ground, and its block
// grid (rows split by '/', one E_Block digit a block; block (1, 1) is the top-left 20x20 units).
public class CMap
{
    public bool IsSpring;
    private string m_strMusic;
    private string[] m_strBlocks;

    public CMap(Dictionary<string, string> row)
    {
        m_strMusic = row["Music"];
        IsSpring = row["Spring"] == "1";
        m_strBlocks = row["Block"].Split('/');
    }

    public static Rect PlayerSeenRect
    {
        get { return SeenRect(WL.InGamePlayer.Role.GetPos()); }
    }

    // What is seen around a map point: 960 x 640 map units.
    public static Rect SeenRect(Vector2 vCenter)
    {
        return new Rect(vCenter.x - 480, vCenter.y - 320, 960, 640);
    }

    // Outside the grid is open ground.
    public static E_Block GetBlock(int bx, int by)
    {
        string[] strRows = NowScene.CurrMap.m_strBlocks;
        if (by < 1 || by > strRows.Length || bx < 1 || bx > strRows[by - 1].Length)
        {
            return E_Block.BLOCK_NONE;
        }
        return (E_Block)(strRows[by - 1][bx - 1] - '0');
    }

    public void PlaySceneBGM()
    {
        WL.PlayBGM(m_strMusic);
    }
}
