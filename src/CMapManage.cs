using System;
using UnityEngine;
public class CMapManage : UnityEngine.MonoBehaviour
{
    public void RefreshMap() { throw new System.NotImplementedException("TODO"); }
}
