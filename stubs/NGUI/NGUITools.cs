using System;
using UnityEngine;
public static class NGUITools
{
    public static T AddChild<T>(GameObject parent) where T : Component { throw new System.NotImplementedException("TODO"); }
}
