using Game.Connect;
using UnityEngine;
namespace Game.Type
{
    // The shown object of a map NPC (a gathering point).
    public class CMapNpcShow : UnityEngine.MonoBehaviour
    {
        // As a click on the point: the player faces it and asks the server to gather there.
        public void OutCallClickDo()
        {
            TMapNpc oNpc = GetComponent<TMapNpc>();
            WL.InGamePlayer.Direction2(oNpc.MapX, oNpc.MapY);
            WL.GameManager.FConnect.SedMessage((byte)E_CSCode.Normal, (byte)E_CSNormalCode.AUTO_GATHER, CBaseConnect.IntToChar(oNpc.Index));
        }
    }
}
