using UnityEngine;
namespace Game.Type
{
    // An NPC placed on the map (a row of MapNpc.txt), made by NowScene.MapNpc.
    public class TMapNpc : UnityEngine.MonoBehaviour
    {
        public int Index;
        public int MapX;
        public int MapY;
        public CMapNpcShow CurrentShowObj;
    }
}
