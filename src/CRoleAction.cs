using System;
using Game.Type;
using UnityEngine;
public class CRoleAction : UnityEngine.MonoBehaviour
{
    public bool IsWalking;
    public UIPanel PanelThisObj;
    public ProcOfVoid OnWalkToDo;
    public E_Pose CurrPose;
    public byte Direction;
    public void DoCheckShow(Rect seen) { throw new System.NotImplementedException("TODO"); }
    public bool DoCheckPlayerSeen(Vector3 target) { throw new System.NotImplementedException("TODO"); }
    public bool CheckCanChangePose(E_Pose pose) { throw new System.NotImplementedException("TODO"); }
    public void SetPose(E_Pose pose) { throw new System.NotImplementedException("TODO"); }
    public void SetShowDirection(int dir) { throw new System.NotImplementedException("TODO"); }
    public Vector2 GetPos() { throw new System.NotImplementedException("TODO"); }
    public void SetFishingRodActive(object rod, bool active) { throw new System.NotImplementedException("TODO"); }
}
