/*
 * Drives the pet revival dialogue at the priest. The server sends the list of revivable pets, asks
 * for the window to open, removes revived pets and triggers the closing line. The list lives in
 * AllPetInfoList and is shown six names per page, and m_NpcNameIndex maps each name on the current
 * page back to its list position. Picking a name prices the revival and asks for confirmation.
 * After checking the player's stars, it sends the revival request with the pet's ID. The list
 * packet must come before the open packet, because the window shows whatever list is held at that
 * moment.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Game.Logic;
using Game.Connect;
using Game.Data;
using Game.Utility;

public class CPetRebornManager : MonoBehaviour
{
    //SmarkID
    public struct rRebornPetInfo
    {
        public UInt16 Id;
        public int MaxHp;
        public int MaxSp;
        public byte Lv;
        public byte Faith;
    }

    /// <summary>
    /// Names per dialogue page. With 13 pets the list spans three pages.
    /// </summary>
    private const byte C_NameCountPerPage = 6;

    //儲存即將復活之NPC
    private List<rRebornPetInfo> AllPetInfoList = new List<rRebornPetInfo>();
    private List<string> m_NpcName = new List<string>();
    private List<int> m_NpcNameIndex = new List<int>();
    /// <summary>
    /// Page numbers start at 1 and are reset whenever the window opens.
    /// </summary>
    private int m_iCurrentPage = 1;
    private int m_iTotalPage = 1;
    /// <summary>
    /// List position of the pet picked in the dialogue. It is kept between the pick and the
    /// confirmation callback.
    /// </summary>
    private byte m_byRebornPetIdx = 0;

    public void RevServerPacket(string Packet, ref int iPos, byte byKind)
    {
        // Kinds 1, 2, 11 and 12 are accepted but do nothing and read no further data.
        switch (byKind)
        {
            case 1: break;
            case 2: break;
            case 11: break;
            case 12: break;
            case 13: RevDelNpcId(Packet, ref iPos); break;//刪除NpcID
            case 14: RevRebornList(Packet, ref iPos); break;//收到復活清單
            case 15: OpenRebornForm(); break;//打開復活視窗
            case 16: ShowPriestTalk(); break;//神官台詞，選擇後話
        }
    }

    /// <summary>
    /// 收到刪除NpcID視窗
    /// </summary>
    /// <param name="Packet"></param>
    /// <param name="iPos"></param>
    private void RevDelNpcId(string Packet, ref int iPos)
    {
        // Removes only the first entry with this ID, and an unknown ID leaves the list unchanged.
        // The page being shown is not rebuilt here.
        UInt16 iNpcID = CBaseConnect.PacketReadOne<UInt16>(Packet, ref iPos);
        int iIndex = -1;
        for (int i = 0; i < AllPetInfoList.Count; i++)
        {
            if (AllPetInfoList[i].Id == iNpcID)
            {
                iIndex = i;
                break;
            }
        }
        if (iIndex < 0) { return; }
        AllPetInfoList.RemoveAt(iIndex);
    }

    /// <summary>
    /// 收到復活清單
    /// </summary>
    /// <param name="Packet"></param>
    /// <param name="iPos"></param>
    private void RevRebornList(string Packet, ref int iPos)
    {
        //清空
        ClearAllPetInfoList();
        // The count is a single byte, so at most 255 grow keys are read.
        byte iListCount = CBaseConnect.PacketReadOne<byte>(Packet, ref iPos);
        byte iGrowKey = 0;
        UInt16 iNpcID = 0;
        for (int i = 1; i <= iListCount; i++)
        {
            iGrowKey = CBaseConnect.PacketReadOne<byte>(Packet, ref iPos);
            // Grow keys that map to ID 0 are dropped, so the list can be shorter than the count
            // sent.
            iNpcID = DataMgrs.NpcData.GetGrowKeyToId(iGrowKey);
            if (iNpcID > 0)
            {
                rRebornPetInfo newPetInfo = new rRebornPetInfo();
                newPetInfo.Id = iNpcID;
                AllPetInfoList.Add(newPetInfo);
            }
        }
    }

    /// <summary>
    /// 清空送回的NPC清單
    /// </summary>
    private void ClearAllPetInfoList()
    {
        AllPetInfoList.Clear();
    }

    /// <summary>
    /// 打開NPC復活視窗
    /// </summary>
    private void OpenRebornForm()
    {
        m_iCurrentPage = 1;
        m_iTotalPage = 1;

        // The page count is a ceiling division: 13 pets give (12 / 6) + 1 = 3 pages, and 6 pets
        // give 1. An empty list keeps 1 page and shows the nothing-to-revive message instead.
        if (AllPetInfoList.Count > 0) { m_iTotalPage = (AllPetInfoList.Count - 1) / C_NameCountPerPage + 1; }

        if (AllPetInfoList.Count > 0) { SetReBornList(); }
        else 
        {
            UIHandle.Se_TalkMsgFormPlus.showMsg(g_Func.DoNothing(), "目前没有伙伴需要复活", null, false);
        }
    }

    /// <summary>
    /// 設定可復活的NPC列表
    /// </summary>
    private void SetReBornList()
    {
        m_NpcName.Clear();
        m_NpcNameIndex.Clear();
        // Page 2 covers positions 6 to 11. The end is cut to the list length, so the last page may
        // hold fewer names.
        int iBaseIdx = (m_iCurrentPage - 1) * C_NameCountPerPage;
        int iForEnd = m_iCurrentPage * C_NameCountPerPage;
        if (iForEnd > AllPetInfoList.Count) { iForEnd = AllPetInfoList.Count; }
        for (int i = iBaseIdx; i < iForEnd; i++)
        {
            if (AllPetInfoList[i].Id > 0)
            {
                m_NpcName.Add(DataMgrs.NpcData.GetName(AllPetInfoList[i].Id));
                // The list position is stored next to each name, so a pick on the page can be
                // traced back to the full list even when entries were skipped.
                m_NpcNameIndex.Add(i);
            }
        }
        
        // Up to six pets need no paging, so the dialogue gets only the pick callback. With more
        // pets, previous and next callbacks are added.
        if (AllPetInfoList.Count <= C_NameCountPerPage)
        {
            UIHandle.Se_TalkMsgFormPlus.showMsg(RebornSelectNpc, g_Func.DoNothing(), "请问想为那位伙伴祈祷让他复活？", m_NpcName);
        }
        else 
        {
            UIHandle.Se_TalkMsgFormPlus.showMsg(RebornSelectNpc, DoPrePage, g_Func.DoNothing(), DoNextPage, "请问想为那位伙伴祈祷让他复活？", m_NpcName);
        }
    }

    /// <summary>
    /// 換為上一頁
    /// </summary>
    private void DoPrePage()
    {
        // On page 1 the page stays the same, but the dialogue is still redrawn.
        if (m_iCurrentPage > 1) { m_iCurrentPage--; }
        SetReBornList();
    }

    /// <summary>
    /// 換為下一頁
    /// </summary>
    private void DoNextPage()
    {
        // On the last page the page stays the same, but the dialogue is still redrawn.
        if (m_iCurrentPage < m_iTotalPage) { m_iCurrentPage++; }
        SetReBornList();
    }

    /// <summary>
    /// 按下選擇復活選項
    /// </summary>
    /// <param name="iIdx"></param>
    private void RebornSelectNpc(int iIdx)
    {
        // iIdx is a position on the current page, and it is mapped to the list position. Any index
        // outside the page's names ends the choice.
        if (iIdx >= 0 && iIdx < m_NpcNameIndex.Count)
        {
            m_byRebornPetIdx = (byte)m_NpcNameIndex[iIdx];
        }
        else { return; }

        COneNpcData oneNpc = DataMgrs.NpcData.FindOne(AllPetInfoList[m_byRebornPetIdx].Id);
        if (oneNpc.ID == 0) { return; }
        if (oneNpc.GrowKey == 0) { return; }
        
        Cplayer player = WL.InGamePlayer;
        if (player == null) { return; }
        // When FindEmptyFNpc returns 0, the pets-full message is shown and the choice stops.
        if (player.FindEmptyFNpc() == 0)
        {
            UIHandle.AC_shortMsgForm.showMsg("宠物NPC已满", 1.0f);
            return;
        }

        // The base cost comes from column 2 of the row for the pet's grow key.
        int iRebornCost = Game.Const.gGameSysConst.GrowNpcRebornVal[oneNpc.GrowKey, 2];
        UInt16 ChangID = DataMgrs.NpcData.OldNpcToNewNpc(oneNpc.ID);
        // The cost can be halved only when the pet has a newer form and that form's degree flag is
        // set to 1.
        if (ChangID > 0)
        {
            UInt16 flagid = DataMgrs.MarkData.FindOne(DataMgrs.NpcData.RevDegreeFalg(ChangID)).BitID;
            if (flagid > 0)
            {
                byte iDegreeFlagVal = (byte)WL.GameManager.HumManage.DetectBitMission(flagid);
                // Half the cost, rounded up: 5 becomes 3.
                if (iDegreeFlagVal == 1)
                    iRebornCost = Mathf.CeilToInt(iRebornCost / 2f);
            }
        }
        // This price is only shown here. DoChooseNpcReborn works it out again before sending.
        string strTalk = "为这位伙伴祈祷让他复活需要花费" + iRebornCost.ToString() + "颗星星，请问是否愿意？";
        UIHandle.WarningMsgForm.showMsg(DoChooseNpcReborn, g_Func.DoNothing(), strTalk);
    }

    private void DoChooseNpcReborn()
    {
        // Relies on m_byRebornPetIdx, which RebornSelectNpc set. The pet data and the cost are
        // looked up again at confirmation time.
        COneNpcData oneNpc = DataMgrs.NpcData.FindOne(AllPetInfoList[m_byRebornPetIdx].Id);
        if (oneNpc.ID == 0) { return; }
        if (oneNpc.GrowKey == 0) { return; }
        if (oneNpc.GrowKey >= Game.Const.gGameSysConst.GrowNpcRebornVal.Length) { return; }

        int iRebornCost = Game.Const.gGameSysConst.GrowNpcRebornVal[oneNpc.GrowKey, 2];
        UInt16 ChangID = DataMgrs.NpcData.OldNpcToNewNpc(oneNpc.ID);
        if (ChangID > 0)
        {
            UInt16 flagid = DataMgrs.MarkData.FindOne(DataMgrs.NpcData.RevDegreeFalg(ChangID)).BitID;
            if (flagid > 0)
            {
                byte iDegreeFlagVal = (byte)WL.GameManager.HumManage.DetectBitMission(flagid);
                if (iDegreeFlagVal == 1)
                    iRebornCost = Mathf.CeilToInt(iRebornCost / 2);
            }
        }
        // A cost of zero or less sends nothing.
        if (iRebornCost <= 0) { return; }
        Cplayer player = WL.InGamePlayer;
        if (player == null) { return; }
        // The cost is compared with the player's quantity of item 30025. If the player has too
        // few, the pick is cleared and nothing is sent.
        int iStar = player.GetItemQuant(30025);
        if (iRebornCost > iStar) 
        {
            UIHandle.AC_shortMsgForm.showMsg("抱歉，你的星星数不足", 1.0f);
            m_byRebornPetIdx = 0;
            return;
        }
        // Only the pet's ID is sent, packed by WordToChar; the cost is not part of the request.
        string strNpcOldID = CBaseConnect.WordToChar(oneNpc.ID);
        WL.GameManager.FConnect.SedMessage(66, 11, strNpcOldID);
    }

    /// <summary>
    /// 顯示復活完畢訊息
    /// </summary>
    private void ShowPriestTalk()
    {
        UIHandle.Se_TalkMsgFormPlus.showMsg(g_Func.DoNothing(), "万能的父啊，在#n/#n的祈祷下，请展现神迹吧！", null, false);
    }
}
