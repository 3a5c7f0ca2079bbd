using System;
using Game.Type;
using UnityEngine;
public class CMissionGuide : UnityEngine.MonoBehaviour
{
    public void OnPlayerInfoChangeCheck() { throw new System.NotImplementedException("TODO"); }
    public void OnCompleteRecvOne(E_PlayerInfoGot what) { throw new System.NotImplementedException("TODO"); }
}
