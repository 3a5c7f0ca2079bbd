using System;
using Game.Type;
using UnityEngine;
// The on-map display of a character. Its object's local position is the map point (x, -y); what is
// drawn (the body sprite, named "<pose>_<facing>", and the fishing rod) is on its child "Show".
public class CRoleAction : UnityEngine.MonoBehaviour
{
    public bool IsWalking;
    public UIPanel PanelThisObj;
    public ProcOfVoid OnWalkToDo;
    public E_Pose CurrPose;
    public byte Direction = (byte)E_Face.Down;
    private GameObject m_oShow;
    private UISprite m_Body;
    private GameObject m_oRod;

    private void Awake()
    {
        PanelThisObj = gameObject.AddComponent<UIPanel>();
        PanelThisObj.alpha = 1;
        m_oShow = new GameObject("Show");
        m_oShow.transform.parent = transform;
        m_Body = m_oShow.AddComponent<UISprite>();
        m_oRod = new GameObject("FishingRod");
        m_oRod.transform.parent = m_oShow.transform;
        m_oRod.SetActive(false);
    }

    // Shown while its map point is inside the rect.
    public void DoCheckShow(Rect seen)
    {
        bool bShow = seen.Contains(GetPos());
        m_oShow.SetActive(bShow);
        PanelThisObj.alpha = bShow ? 1 : 0;
    }

    // Whether it is in the view around a point of the map object (x, -y).
    public bool DoCheckPlayerSeen(Vector3 target)
    {
        return CMap.SeenRect(new Vector2(target.x, -target.y)).Contains(GetPos());
    }

    public bool CheckCanChangePose(E_Pose pose)
    {
        return !IsWalking && CurrPose != pose;
    }

    public void SetPose(E_Pose pose)
    {
        CurrPose = pose;
        m_Body.spriteName = CurrPose + "_" + Direction;
    }

    public void SetShowDirection(int dir)
    {
        Direction = (byte)dir;
        m_Body.spriteName = CurrPose + "_" + Direction;
    }

    public Vector2 GetPos()
    {
        return new Vector2(transform.localPosition.x, -transform.localPosition.y);
    }

    public void SetFishingRodActive(object rod, bool active)
    {
        m_oRod.SetActive(active);
    }
}
