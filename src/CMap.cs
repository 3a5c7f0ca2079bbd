using System;
using Game.Type;
using UnityEngine;
public class CMap
{
    public static Rect PlayerSeenRect;
    public static E_Block GetBlock(int bx, int by) { throw new System.NotImplementedException("TODO"); }
    public void PlaySceneBGM() { throw new System.NotImplementedException("TODO"); }
}
