using System;
using UnityEngine;
// The map root: the characters and map NPCs stand under it.
public class CMapManage : UnityEngine.MonoBehaviour
{
    // Re-checks every character's display against the player's view.
    public void RefreshMap()
    {
        for (int i = 0; i < transform.childCount; i++)
        {
            CRoleAction oRole = transform.GetChild(i).GetComponent<CRoleAction>();
            if (oRole)
            {
                oRole.DoCheckShow(CMap.PlayerSeenRect);
            }
        }
    }
}
