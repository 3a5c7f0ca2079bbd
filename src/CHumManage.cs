using System;
using System.Collections.Generic;
using Game.Connect;
using Game.Utility;
using UnityEngine;
// The other characters around the player, by ID (server packets AP 71).
public class CHumManage : UnityEngine.MonoBehaviour
{
    private Dictionary<int, COtherPlayer> m_Hums = new Dictionary<int, COtherPlayer>();

    private void Update()
    {
        Cplayer oPlayer = WL.InGamePlayer;
        if (oPlayer == null)
        {
            return;
        }
        // The player moves first each frame, then everyone else. Nothing runs before a player
        // exists.
        oPlayer.DoUpdate(oPlayer);
        foreach (COtherPlayer oHum in m_Hums.Values)
        {
            oHum.DoUpdate(oPlayer);
        }
    }

    // Bit (idx - 1) % 8 of BitMission[ceil(idx / 8)], as Cplayer.SetBitMission writes it.
    public int DetectBitMission(ushort bitIdx)
    {
        // bitIdx 9 gives k 2 and shift 0, which is bit 0 of BitMission[2]. bitIdx 8 gives bit 7 of
        // BitMission[1].
        int k = (bitIdx + 7) / 8;
        return (WL.InGamePlayer.BitMission[k] >> (bitIdx - (k - 1) * 8 - 1)) & 1;
    }

    public static void SeparatePatt(ref byte[] pallet, int colorNo, int part, byte equIdx)
    {
        // Four bytes per slot, so equIdx 2 and part 1 write pallet[9]. colorNo keeps only its low
        // byte.
        pallet[equIdx * 4 + part] = (byte)colorNo;
    }

    // 1 appear [id int][scene word][x word][y word][has role byte][name length byte][name Big5],
    // 2 move [id int][x word][y word], 3 leave [id int].
    public void RevServerPacket(string strPacket, ref int iPos, byte byKind)
    {
        // Every kind starts with the ID, so it is read before the switch.
        int iID = CBaseConnect.PacketReadOne<int>(strPacket, ref iPos);
        COtherPlayer oHum;
        m_Hums.TryGetValue(iID, out oHum);
        switch (byKind)
        {
            case 1:
                if (oHum)
                {
                    // A repeated appear replaces the old object. Destroy takes effect at the end
                    // of the frame.
                    Destroy(oHum.gameObject);
                }
                ushort wScene = CBaseConnect.PacketReadOne<ushort>(strPacket, ref iPos);
                ushort x = CBaseConnect.PacketReadOne<ushort>(strPacket, ref iPos);
                ushort y = CBaseConnect.PacketReadOne<ushort>(strPacket, ref iPos);
                byte byRole = CBaseConnect.PacketReadOne<byte>(strPacket, ref iPos);
                byte byLen = CBaseConnect.PacketReadOne<byte>(strPacket, ref iPos);
                GameObject go = new GameObject("Hum" + iID);
                go.transform.parent = WL.GameManager.MapManage.transform;
                go.transform.localPosition = new Vector3(x, -y);
                // Only a role byte of 1 gives the character a Role.
                CRoleAction oRole = byRole == 1 ? go.AddComponent<CRoleAction>() : null;
                oHum = go.AddComponent<COtherPlayer>();
                oHum.Role = oRole;
                oHum.ID = iID;
                oHum.SceneNum = wScene;
                // The destination equals the start, so the character appears standing.
                oHum.DestX = x;
                oHum.DestY = y;
                oHum.Name = GTransWordsFunc.GetString((byte[])CBaseConnect.PacketReadOne(strPacket, E_PacketReadType.eCharArray, ref iPos, byLen), true);
                m_Hums[iID] = oHum;
                if (oRole)
                {
                    oRole.DoCheckShow(CMap.PlayerSeenRect);
                }
                break;
            case 2:
                if (oHum)
                {
                    // For an unknown ID these two words are left unread.
                    oHum.DestX = CBaseConnect.PacketReadOne<ushort>(strPacket, ref iPos);
                    oHum.DestY = CBaseConnect.PacketReadOne<ushort>(strPacket, ref iPos);
                    oHum.Arrive = false;
                }
                break;
            case 3:
                // Leaving for an unknown ID is ignored.
                if (oHum)
                {
                    Destroy(oHum.gameObject);
                    m_Hums.Remove(iID);
                }
                break;
        }
    }
}
