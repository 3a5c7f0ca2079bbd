using System;
using UnityEngine;
namespace Game.Type
{
    public class CMapNpcShow : UnityEngine.MonoBehaviour
    {
        public void OutCallClickDo() { throw new System.NotImplementedException("TODO"); }
    }
}
