/*
 * Keeps the client-side list of lost equipment and mounts that the player can reclaim, and reports
 * how each reclaim turned out. Server packets enter through RevServerPacket, which picks a handler
 * by kind: kind 1 rebuilds the list, kind 2 announces a successful reclaim and kind 3 shows a
 * warning. UpdateInfo rebuilds the list and the dictionary from server ID to list position
 * together, and they must stay in step because GetLostEquipInfo looks an entry up through the
 * dictionary before it indexes the list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Game.Logic;
using Game.Data;
using Game.Const;
using Game.Connect;

/// <summary>
/// 裝備（含坐騎）失物管理
/// </summary>
public class CLostPropertyManager : MonoBehaviour
{
    /// <summary>
    /// 玩家可遺失裝備（含坐騎）的資訊
    /// </summary>
    public struct rLostEquipInfo
    {
        //
        // 伺服器設定的唯一ID
        //
        public int iServerAryIdx;
        //
        // 裝備（含坐騎）ID
        //
        public UInt16 wEquipID;
        //
        // 裝備損傷度
        //
        public byte byDamage;
        //
        // 緋碧石ID
        //
        public UInt16 wMagicSparId;
        //
        //星級階段(裝備)
        //
        public byte byBeatLv;
        //
        //特異屬性(裝備
        //
        public byte byDiffer;
        //
        //模型ID(裝備)
        //
        public UInt16 Modeling;
        //
        //星級階段(坐騎)
        //
        public byte bySaddleBeatLv;

        // 強化等級
        public UInt16 wEnhanceLv;
    }

    /// <summary>
    /// Price quoted in the success message. It is a fixed client-side number and is not read from
    /// the packet.
    /// </summary>
    public const int C_ReclaimCost = 20;

    /// <summary>
    /// 伺服器設定的唯一ID，檢索針對mLostEquipInfoList的陳列編號
    /// </summary>
    private Dictionary<int, int> m_LostEquipInfoIndexList = new Dictionary<int, int>();

    /// <summary>
    /// Entries in the order they were accepted from the last kind 1 packet. Positions in this list
    /// are the values stored in the dictionary.
    /// </summary>
    private List<rLostEquipInfo> m_LostEquipInfoList = new List<rLostEquipInfo>();
    public List<rLostEquipInfo> mLostEquipInfoList
    {
        get { return m_LostEquipInfoList; }
        private set { m_LostEquipInfoList = value; }
    }

    public Dictionary<int, int> mLostEquipInfoIndexList
    {
        get { return m_LostEquipInfoIndexList; }
        private set { m_LostEquipInfoIndexList = value; }
    }

    /// <summary>
    /// Reads nothing itself, because the caller has already read the kind and left iPos on the
    /// payload. Kinds other than 1 to 3 are ignored and leave iPos unchanged.
    /// </summary>
    public void RevServerPacket(string strPacket, ref int iPos, byte byKind)
    {
        switch (byKind)
        {
            case 1: UpdateInfo(strPacket, ref iPos); break;
            case 2: ShowBuyMsg(strPacket, ref iPos); break;
            case 3: ShowMsg(strPacket, ref iPos); break;
        }
    }

    /// <summary>
    /// 用伺服器設定的唯一ID取得裝備資料
    /// </summary>
    /// <param name="iServerAryIdx"></param>
    /// <returns></returns>
    public rLostEquipInfo GetLostEquipInfo(int iServerAryIdx)
    {
        // Every failure path returns this default value. An unknown ID therefore yields wEquipID 0
        // and all other fields zero, and IDs of 0 or below return it without a lookup.
        rLostEquipInfo info = new rLostEquipInfo();
        int iInfoAryIdx = 0;
        if (iServerAryIdx <= 0) { return info; }
        if (mLostEquipInfoList.Count == 0) { return info; }
        if (mLostEquipInfoIndexList.Count == 0) { return info; }
        if (!mLostEquipInfoIndexList.TryGetValue(iServerAryIdx, out iInfoAryIdx)) { return info; }
        // Guards against a dictionary entry that points past the end of the list, which would
        // otherwise throw on the indexer.
        if (iInfoAryIdx >= mLostEquipInfoList.Count) { return info; }
        return mLostEquipInfoList[iInfoAryIdx];
    }

    /// <summary>
    /// 更新資料
    /// </summary>
    /// <param name="strPacket"></param>
    /// <param name="iPos"></param>
    private void UpdateInfo(string strPacket, ref int iPos)
    {
        // Both collections are emptied first, so each kind 1 packet replaces the whole list
        // instead of adding to it.
        mLostEquipInfoList.Clear();
        mLostEquipInfoIndexList.Clear();

        rLostEquipInfo info;
        COneItemData item;
        int iAryIdx = 0;
        UInt16 wCount = CBaseConnect.PacketReadOne<UInt16>(strPacket, ref iPos);
        // The loop runs wCount times. A count of 0 leaves both collections empty but still
        // refreshes the form.
        for (int i = 1; i <= wCount; i++)
        {
            info = new rLostEquipInfo();

            // Fields must be read in this exact order, because each read advances iPos past the
            // bytes it consumed.
            info.wEquipID = CBaseConnect.PacketReadOne<UInt16>(strPacket, ref iPos);
            info.byDamage = CBaseConnect.PacketReadOne<byte>(strPacket, ref iPos);
            info.wMagicSparId = CBaseConnect.PacketReadOne<UInt16>(strPacket, ref iPos);
            info.byBeatLv = CBaseConnect.PacketReadOne<byte>(strPacket, ref iPos);
            info.byDiffer = CBaseConnect.PacketReadOne<byte>(strPacket, ref iPos);
            info.Modeling = CBaseConnect.PacketReadOne<UInt16>(strPacket, ref iPos);
            info.iServerAryIdx = CBaseConnect.PacketReadOne<int>(strPacket, ref iPos);
            info.bySaddleBeatLv = CBaseConnect.PacketReadOne<byte>(strPacket, ref iPos);

            // All eight fields are read before this check, so an entry with an unknown item ID is
            // dropped without throwing off the read position for the next entry.
            item = DataMgrs.ItemData.GetOneItem(info.wEquipID);
            if (item.ID == 0) { continue; }

            // The index is taken before Add, so it equals the new entry's position: the first kept
            // entry maps to 0 and the second to 1. Dictionary.Add throws if the same iServerAryIdx
            // arrives twice in one packet.
            iAryIdx = mLostEquipInfoList.Count;
            mLostEquipInfoList.Add(info);
            mLostEquipInfoIndexList.Add(info.iServerAryIdx, iAryIdx);
        }

        // The form is refreshed only after the loop ends, so it sees the finished list.
        if (UIHandle.LostPropertyForm != null) { UIHandle.LostPropertyForm.Appear(); }
    }

    /// <summary>
    /// 顯示購買件物品成功的訊息
    /// </summary>
    /// <param name="strPacket"></param>
    /// <param name="iPos"></param>
    private void ShowBuyMsg(string strPacket, ref int iPos)
    {
        UInt16 wItemID = CBaseConnect.PacketReadOne<UInt16>(strPacket, ref iPos);
        string strName = DataMgrs.ItemData.GetName(wItemID);
        // Colour tags set the item name apart from the rest of the text. The deducted amount is
        // the constant, not a value from the server.
        UIHandle.AC_shortMsgForm.showMsg(string.Concat("提领失物 [FF0000]", strName, "[FFFFFF] 成功，扣除绿钻:", C_ReclaimCost.ToString()), 2.0f);
    }

    /// <summary>
    /// 顯示警告訊息
    /// </summary>
    /// <param name="strPacket"></param>
    /// <param name="iPos"></param>
    private void ShowMsg(string strPacket, ref int iPos)
    {
        // Code 1 reports that there is no room to take the item, and code 2 reports that there is
        // nothing to reclaim. Any other code shows nothing.
        byte byIdx = CBaseConnect.PacketReadOne<byte>(strPacket, ref iPos);
        switch (byIdx)
        {
            case 1:
                UIHandle.AC_shortMsgForm.showMsg("身上空间不足，无法提领失物", 2.0f);
                break;
            case 2:
                UIHandle.AC_shortMsgForm.showMsg("目前没有失踪物品可领取", 2.0f);
                break;
        }
    }
}
