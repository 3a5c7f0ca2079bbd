using System;
using Game.Data;
using Game.Type;
using UnityEngine;
namespace Game.BaseMap
{
    // An NPC model: a sprite named "Npc_<id>_<pose>_<facing>" and a name label above it.
    public class CNpcAction : UnityEngine.MonoBehaviour
    {
        public bool bUpdateDepth = true;
        private UIPanel m_Panel;
        private UISprite m_Model;
        private UILabel m_Name;
        private ushort m_wNpcID;
        private string m_strName;
        private E_Pose m_ePose;
        private int m_iDir;

        private void Awake()
        {
            m_Panel = gameObject.AddComponent<UIPanel>();
            m_Model = NGUITools.AddChild<UISprite>(gameObject);
            m_Name = NGUITools.AddChild<UILabel>(gameObject);
            // The name label sits 88 units above the model's origin.
            m_Name.transform.localPosition = new Vector3(0, 88);
        }

        // A lower model draws over a higher one, as the name panels do.
        private void Update()
        {
            if (bUpdateDepth)
            {
                // Depth is map y plus 88. A local y of -300 gives 388, which draws over -100 at
                // 188.
                m_Panel.depth = -(int)transform.localPosition.y + 88;
            }
        }

        public static CNpcAction GetShowNpc(object npcData, int x, int y, Transform parent, bool showName, string prefabName, string name)
        {
            GameObject go = new GameObject(prefabName);
            go.transform.parent = parent;
            go.transform.localPosition = new Vector3(x, -y);
            CNpcAction oAction = go.AddComponent<CNpcAction>();
            oAction.m_strName = name;
            // m_wNpcID is still 0 here, so no sprite is chosen until an ID is set.
            oAction.SetNameShow(showName);
            return oAction;
        }

        public void SetPose(E_Pose pose)
        {
            m_ePose = pose;
            RefreshModel();
        }

        public void SetShowDirection(int dir, object extra)
        {
            m_iDir = dir;
            RefreshModel();
        }

        public void SetNameShow(bool show)
        {
            // Activated before ShowName, which writes only to an active label.
            m_Name.gameObject.SetActive(show);
            ShowName();
        }

        public void BeforeStartSet(object npcData, ushort a, ushort npcId, bool b, string name)
        {
            m_wNpcID = npcId;
            m_strName = name;
            // The sprite is not refreshed here. It waits for the next pose or direction change.
            ShowName();
        }

        // An empty name shows the NPC table's name.
        public void UpdateFNPCInfo(ushort npcId, int lv, string name)
        {
            m_wNpcID = npcId;
            m_strName = string.IsNullOrEmpty(name) ? DataMgrs.NpcData.GetName(npcId) : name;
            ShowName();
            RefreshModel();
        }

        // The label carries the name only while the name is shown (the pet career form hides it).
        private void ShowName()
        {
            if (m_Name.gameObject.activeSelf)
            {
                // A hidden label keeps its old text until it is shown again.
                m_Name.text = m_strName;
            }
        }

        private void RefreshModel()
        {
            // With no NPC ID the sprite is left as it is. Otherwise, ID 12, pose 0 and facing 3
            // give Npc_12_0_3.
            if (m_wNpcID != 0)
            {
                m_Model.spriteName = string.Format("Npc_{0}_{1}_{2}", m_wNpcID, (int)m_ePose, m_iDir);
            }
        }
    }
}
