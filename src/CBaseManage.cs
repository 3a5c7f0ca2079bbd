using System;
using UnityEngine;
public class CBaseManage : UnityEngine.MonoBehaviour
{
    public virtual void ResetOnLogout() { throw new System.NotImplementedException("TODO"); }
}
