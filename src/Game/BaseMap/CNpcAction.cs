using System;
using Game.Type;
using UnityEngine;
namespace Game.BaseMap
{
    public class CNpcAction : UnityEngine.MonoBehaviour
    {
        public bool bUpdateDepth;
        public static CNpcAction GetShowNpc(object npcData, int x, int y, Transform parent, bool showName, string prefabName, string name) { throw new System.NotImplementedException("TODO"); }
        public void SetPose(E_Pose pose) { throw new System.NotImplementedException("TODO"); }
        public void SetShowDirection(int dir, object extra) { throw new System.NotImplementedException("TODO"); }
        public void SetNameShow(bool show) { throw new System.NotImplementedException("TODO"); }
        public void BeforeStartSet(object npcData, ushort a, ushort npcId, bool b, string name) { throw new System.NotImplementedException("TODO"); }
        public void UpdateFNPCInfo(ushort npcId, int lv, string name) { throw new System.NotImplementedException("TODO"); }
    }
}
