using UnityEngine;
namespace Game.Type
{
    public class TMapNpc : UnityEngine.MonoBehaviour
    {
        public int MapX;
        public int MapY;
        public CMapNpcShow CurrentShowObj;
    }
}
