using System;
using UnityEngine;
public abstract class CBaseManage : UnityEngine.MonoBehaviour
{
    // Each manager clears its own state when the player logs out.
    public abstract void ResetOnLogout();
}
