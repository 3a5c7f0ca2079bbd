/*
 * Handles pet rebirth packets. It stores five base attribute values, opens the rebirth form or
 * warns when rebirth cannot go ahead, and replaces the player's fighting pet with its reborn form.
 * RevServerPacket reads a kind byte and routes the rest of the packet. UpdataNpc matches the new
 * grow ID against the pet table and checks both the player's fighting pet and the matching follow
 * NPC. It then reloads that NPC from the new ID, copies the server's stats and skills onto it,
 * recalculates its fight parameters and saves it as the fighting pet.
 */
using System;
using UnityEngine;
using Game.Logic;
using Game.Connect;
using Game.Const;
using Game.Data;

public class CPetCareerManager : MonoBehaviour
{
    ///五種基礎數值
    private const byte C_ArrtCount = 5;
    /// <summary>
    /// Five attribute values in packet order, read back by index 0 to 4 through GetAttrVal.
    /// </summary>
    private byte[] m_PetUp = new byte[C_ArrtCount];

    public byte GetAttrVal(int iKind)
    {
        // Kinds outside 0 to 4 return 0 instead of throwing.
        if (iKind < 0 || iKind >= C_ArrtCount) { return 0; }
        return m_PetUp[iKind];
    }

    public void RevServerPacket(string Packet, ref int iPos)
    {
        byte byKind = CBaseConnect.PacketReadOne<byte>(Packet, ref iPos);
        switch (byKind)
        {
            case 1: RevData(Packet, ref iPos); break;
            case 2: RevEveData(Packet, ref iPos); break;
            case 3: UpdataNpc(Packet, ref iPos); break;
        }
    }

    private void RevData(string Packet, ref int iPos)
    {
        // Any read failure is swallowed. Values read before the failure stay in m_PetUp, and the
        // form is not refreshed.
        try
        {
            for (int i = 0; i < C_ArrtCount; i++)
            {
                m_PetUp[i] = CBaseConnect.PacketReadOne<byte>(Packet, ref iPos);
            }
            if (UIHandle.PetCareerForm != null && UIHandle.PetCareerForm.GetVisible())
            {
                // Only a visible form is refreshed with the new values.
                UIHandle.PetCareerForm.SetAttrInfo(1, true);
            }
        }
        catch { }
    }

    private void RevEveData(string Packet, ref int iPos)
    {
        // Sub-kind 1 opens the form, and sub-kind 2 warns that the pet's equipment must be removed
        // before rebirth. Other values do nothing.
        byte byKind = CBaseConnect.PacketReadOne<byte>(Packet, ref iPos);
        switch (byKind)
        {
            case 1:
                if (UIHandle.PetCareerForm != null) { UIHandle.PetCareerForm.Appear(); }
                break;
            case 2:
                UIHandle.AC_shortMsgForm.showMsg("宠物装备尚未卸下无法进行转生", 1.0f);
                break;
        }
    }

    private void UpdataNpc(string Packet, ref int iPos)
    {
        int iOldID = 0;
        int iIndex = 0;//跟隨NPC位置
        string strMovie = string.Empty;

        Cplayer Packet_Player = WL.InGamePlayer;
        // These returns happen before any packet data is read, so iPos is left at the start of the
        // NPC payload.
        if (Packet_Player == null) { return; }
        if (Packet_Player.GoFightNpc == null) { return; }

        int NpcID = CBaseConnect.PacketReadOne<int>(Packet, ref iPos);
        int iGrowID = CBaseConnect.PacketReadOne<int>(Packet, ref iPos);
        //判斷隨身寵物還是戰鬥寵物
        //查表
        for (int i = 1; i <= 14; i++)
        {
            // Rows 1 to 14 are searched, and row 0 is not checked. Column 1 holds the grow ID,
            // column 0 the ID before rebirth and column 4 the movie name.
            if (iGrowID == gRoleConst.PetArray[i, 1])
            {
                iOldID = gRoleConst.PetArray[i, 0];
                strMovie = gRoleConst.PetArray[i, 4].ToString();
                break;
            }
        }
        // If no row matches, or the matching row holds ID 0, handling ends before the stats are
        // read.
        if (iOldID <= 0) { return; }
        //判斷為戰鬥或跟隨
        if (Packet_Player.GoFightNpc.ID != iOldID) { return; }
        //取值(但其實一定是0)
        iIndex = Packet_Player.GoFightNpc.Index;
        //判斷寵物
        CFollowNpc Packet_NPC = Packet_Player.GetFollowNpc((byte)iIndex);
        if (Packet_NPC == null) { return; }
        // The fighting pet and the follow NPC at its index must both still carry the pre-rebirth
        // ID; otherwise nothing changes.
        if (Packet_NPC.ID != iOldID) { return; }
        //抓取新位置
        Packet_NPC.LoadFromNpcID(iGrowID);
        //直接等於GrowID
        byte AllTable_NPC_KeyID = CBaseConnect.PacketReadOne<byte>(Packet, ref iPos);
        // These reads come after the reload and must follow the packet layout exactly, because
        // each one advances iPos.
        Packet_NPC.Stg = CBaseConnect.PacketReadOne<UInt16>(Packet, ref iPos);
        Packet_NPC.Con = CBaseConnect.PacketReadOne<UInt16>(Packet, ref iPos);
        Packet_NPC.Int = CBaseConnect.PacketReadOne<UInt16>(Packet, ref iPos);
        Packet_NPC.Wis = CBaseConnect.PacketReadOne<UInt16>(Packet, ref iPos);
        Packet_NPC.Agi = CBaseConnect.PacketReadOne<UInt16>(Packet, ref iPos);
        Packet_NPC.Lv = CBaseConnect.PacketReadOne<byte>(Packet, ref iPos);
        Packet_NPC.Exp = CBaseConnect.PacketReadOne<int>(Packet, ref iPos);
        Packet_NPC.Skills[1].Lv = CBaseConnect.PacketReadOne<byte>(Packet, ref iPos);
        Packet_NPC.Skills[1].Exp = CBaseConnect.PacketReadOne<int>(Packet, ref iPos);
        Packet_NPC.Skills[2].Lv = CBaseConnect.PacketReadOne<byte>(Packet, ref iPos);
        Packet_NPC.Skills[2].Exp = CBaseConnect.PacketReadOne<int>(Packet, ref iPos);
        Packet_NPC.Skills[3].Lv = CBaseConnect.PacketReadOne<byte>(Packet, ref iPos);
        Packet_NPC.Skills[3].Exp = CBaseConnect.PacketReadOne<int>(Packet, ref iPos);
        Packet_NPC.Faith = CBaseConnect.PacketReadOne<byte>(Packet, ref iPos);
        Packet_NPC.Degree = CBaseConnect.PacketReadOne<byte>(Packet, ref iPos);
        Packet_NPC.PotentialEnergy = CBaseConnect.PacketReadOne<byte>(Packet, ref iPos);
        UInt16 iEqip_ID = CBaseConnect.PacketReadOne<UInt16>(Packet, ref iPos);
        // An equipment ID of 0 leaves slot 3 as it is. Otherwise slot 3 is refitted with the new
        // ID, and its damage, element, spar, time, star, model and enhance values are carried over
        // from the current slot 3 equipment.
        if (iEqip_ID > 0)
        {
            Packet_NPC.FitEquip_FNpc(iEqip_ID, Packet_NPC.Equips[3].Damage, Packet_NPC.Equips[3].Element, Packet_NPC.Equips[3].ElementValue,
            Packet_NPC.Equips[3].MagicSparId, Packet_NPC.Equips[3].AvailTime, Packet_NPC.Equips[3].BeatLv, Packet_NPC.Equips[3].Differ, Packet_NPC.Equips[3].Modeling, 
            Packet_NPC.Equips[3].SaddleBeatLv, Packet_NPC.Equips[3].EnhanceLv, true);
        }
        //戰鬥才拉值
        CFNpcManager.SetFNpcCalParam(iIndex);
        //並存檔
        Packet_Player.SetGoFightNpc(iGrowID);
        //播放
        if (!string.IsNullOrEmpty(strMovie)) { WL.GameManager.MovieDataMgr.CallPlayMovie(strMovie, Game.Type.E_MovieState.DebugPlaying); }
        // The form is closed once the pet has been replaced.
        if (UIHandle.PetCareerForm != null && UIHandle.PetCareerForm.GetVisible())
        {
            UIHandle.PetCareerForm.DoDisappear();
        }
    }
}
