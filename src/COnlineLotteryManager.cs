/*
 * Tracks the online-time lottery: how many draws the player has banked, the countdown to the next
 * draw, the last prize won and the list of possible prizes. The server sends kind-tagged packets
 * to RevPacketFromGS. RevInfo sets the banked count, the interval and the accumulated minutes, and
 * the mwAccTime setter turns those into an hours, minutes and seconds countdown. Update ticks that
 * countdown whenever the clock second changes and pushes it to the lottery and main forms. A
 * mission bit and the banked count decide whether the main-form button is shown, lit or dimmed.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Game.Const;
using Game.Data;
using Game.Connect;
using Game.Logic;

public class COnlineLotteryManager : CBaseManage
{
    //多久給一次獎勵
    private const UInt16 C_MinsPerUnit = 3 * 60;
    //一次最多幾顆獎勵
    public const byte C_MaxRemainNum = 3;

    /// <summary>
    /// Mission looked up through MarkData whose bit decides whether the lottery button is shown.
    /// </summary>
    private const UInt16 C_FirstMissionID = 12051;

    public struct rRewardInfo
    {
        public UInt16 wItemID;
        public byte byQuant;
    }

    /// <summary>
    /// Item and quantity from the latest draw result. They are set by each use-result packet and
    /// zeroed on logout.
    /// </summary>
    private UInt16 m_wItemID;
    public UInt16 mwItemID { get { return m_wItemID; } private set { m_wItemID = value; } }

    private byte m_byQuant;
    public byte mbyQuant { get { return m_byQuant; } private set { m_byQuant = value; } }

    private byte m_byRemainNum;
    public byte mbyRemainNum { get { return m_byRemainNum; } private set { m_byRemainNum = value; } }

    /// <summary>
    /// Minutes accumulated toward the next draw. The setter clamps the value to mwCheckTime and
    /// re-derives the countdown. With an interval of 180 and 100 minutes accumulated, 80 remain;
    /// one is taken off for the running minute, giving 1 hour, 19 minutes and 59 seconds. When
    /// nothing remains, the countdown fields keep their old values.
    /// </summary>
    private UInt16 m_wAccTime;
    public UInt16 mwAccTime
    {
        get { return m_wAccTime; }
        private set
        {
            m_wAccTime = value;
            // A zero interval is replaced by the 180-minute default before clamping.
            if (mwCheckTime == 0) { mwCheckTime = C_MinsPerUnit; }
            if (m_wAccTime > mwCheckTime) { m_wAccTime = mwCheckTime; }
            int iRemainSecs = mwCheckTime - m_wAccTime;
            if (iRemainSecs > 0)
            {
                iRemainSecs--;
                mbyRemainHours = (byte)(Mathf.Floor(iRemainSecs / 60f));
                mbyRemainMins = (byte)(iRemainSecs % 60);
                mbyRemainSecs = 59;
            }
        }
    }

    /// <summary>
    /// Minutes per draw as sent by the server. It must be set before mwAccTime, whose setter clamps
    /// against it.
    /// </summary>
    private UInt16 m_wCheckTime;
    public UInt16 mwCheckTime { get { return m_wCheckTime; } private set { m_wCheckTime = value; } }

    private byte m_byRemainHours;
    public byte mbyRemainHours { get { return m_byRemainHours; } private set { m_byRemainHours = value; } }

    private byte m_byRemainMins;
    public byte mbyRemainMins { get { return m_byRemainMins; } private set { m_byRemainMins = value; } }

    private byte m_byRemainSecs;
    public byte mbyRemainSecs { get { return m_byRemainSecs; } private set { m_byRemainSecs = value; } }

    private List<rRewardInfo> m_RewardInfoList = new List<rRewardInfo>();

    /// <summary>
    /// Time of the last tick. Only its Second component is compared, so a tick happens whenever the
    /// wall-clock second changes.
    /// </summary>
    private DateTime m_CheckTime = DateTime.Now;

    private void Awake()
    {
        mwCheckTime = C_MinsPerUnit;
    }

    private void Update()
    {
        UpdateTime();
    }

    private void UpdateTime()
    {
        if (m_CheckTime.Second != DateTime.Now.Second)
        {
            // The countdown stops while the banked count is at the maximum of 3.
            if (mbyRemainNum < C_MaxRemainNum)
            {
                // Seconds count down from 59. When they reach 0, the next tick adds a minute to
                // mwAccTime instead, and its setter recomputes hours and minutes and resets
                // seconds to 59.
                if (mbyRemainSecs > 0) { mbyRemainSecs--; }
                else { mwAccTime++; }

                if (UIHandle.LotteryForm != null && UIHandle.LotteryForm.GetVisible()) { UIHandle.LotteryForm.SetRemainTime(); }
                // The main-form text is driven only while no draw is banked. It shows hours and
                // minutes when an hour or more remains, minutes alone below that, and seconds only
                // in the last minute.
                if (mbyRemainNum == 0 && UIHandle.MainForm != null)
                {
                    if (mbyRemainHours > 0) { UIHandle.MainForm.SetLotteryRemainInfo(string.Format("{0:D}时{1:D}分", mbyRemainHours, mbyRemainMins)); }
                    else if (mbyRemainMins > 0) { UIHandle.MainForm.SetLotteryRemainInfo(string.Format("剩馀{0:D}分", mbyRemainMins)); }
                    else { UIHandle.MainForm.SetLotteryRemainInfo(string.Format("{0:D}秒", mbyRemainSecs)); }
                }
            }
            // Updated on every changed second, even while the countdown is paused, so the next
            // tick waits for another change of second.
            m_CheckTime = DateTime.Now;
        }
    }

    public void RevPacketFromGS(string strPacket)
    {
        int iPos = 0;
        // The kind byte is read here from position 0, so strPacket must begin with it.
        byte byKind = CBaseConnect.PacketReadOne<byte>(strPacket, ref iPos);
        switch (byKind)
        {
            case 2: RevUseResult(strPacket, ref iPos); break;
            case 1: RevInfo(strPacket, ref iPos); break;
            case 3: RevAllItemInfo(strPacket, ref iPos); break;
        }
    }

    private void RevUseResult(string strPacket, ref int iPos)
    {
        mwItemID = CBaseConnect.PacketReadOne<UInt16>(strPacket, ref iPos);
        mbyQuant = CBaseConnect.PacketReadOne<byte>(strPacket, ref iPos);

        if (UIHandle.LotteryForm != null && UIHandle.LotteryForm.GetVisible()) { UIHandle.LotteryForm.ImmediateRewardEffect(); }
    }

    private void RevInfo(string strPacket, ref int iPos)
    {
        try
        {
            mbyRemainNum = CBaseConnect.PacketReadOne<byte>(strPacket, ref iPos);
            // The interval is assigned before the accumulated minutes because the mwAccTime setter
            // clamps against it and derives the countdown from it.
            mwCheckTime = CBaseConnect.PacketReadOne<UInt16>(strPacket, ref iPos);
            mwAccTime = CBaseConnect.PacketReadOne<UInt16>(strPacket, ref iPos);

            if (UIHandle.LotteryForm != null && UIHandle.LotteryForm.GetVisible()) { UIHandle.LotteryForm.SetRemainPic(mbyRemainNum); }
        }
        catch
        { }

        // Runs even if a read above threw. The empty catch swallows the exception and keeps any
        // fields already read.
        CheckAndSetLotteryBtnActive();
    }

    private void RevAllItemInfo(string strPacket, ref int iPos)
    {
        m_RewardInfoList.Clear();

        rRewardInfo info;
        // Entries are read until the position reaches the end of the string, so the packet carries
        // no count. Each entry is an item ID followed by a quantity.
        while (iPos < strPacket.Length)
        {
            info = new rRewardInfo();
            info.wItemID = CBaseConnect.PacketReadOne<UInt16>(strPacket, ref iPos);
            info.byQuant = CBaseConnect.PacketReadOne<byte>(strPacket, ref iPos);

            m_RewardInfoList.Add(info);
        }
    }

    public override void ResetOnLogout()
    {
        // Only the last draw result is reset. The banked count, the countdown and the prize list
        // keep their values.
        mwItemID = 0;
        mbyQuant = 0;
    }

    public UInt16 GetRewardID(ref int iAryIdx)
    {
        if (m_RewardInfoList.Count == 0) { return 0; }

        // Out-of-range indexes are written back as 0 through ref, so a caller stepping past the
        // end wraps around: with 4 prizes, index 4 becomes 0. An empty list returns 0 and leaves
        // the index untouched.
        if (iAryIdx < 0) { iAryIdx = 0; }
        if (iAryIdx >= m_RewardInfoList.Count) { iAryIdx = 0; }
        return m_RewardInfoList[iAryIdx].wItemID;
    }

    public void FreshLotteryBtnPicStatus()
    {
        if (UIHandle.MainForm != null)
        {
            if (mbyRemainNum == 0) { UIHandle.MainForm.SetDarkLotteryBtnPic(); }
            else { UIHandle.MainForm.SetLightLotteryBtnPic(); }
            UIHandle.MainForm.SetLotteryBtnRedHint(mbyRemainNum > 0, mbyRemainNum);
            // When no draw is banked, UpdateTime writes this text again on the next tick.
            UIHandle.MainForm.SetLotteryRemainInfo(string.Empty);
        }
    }

    public bool CheckRemainNum()
    {
        return (mbyRemainNum > 0);
    }

    public void CheckAndSetLotteryBtnActive()
    {
        // Reads the current bit for the lottery mission and passes it to the overload, which
        // accepts it because the index matches.
        UInt16 wMissionIdx = DataMgrs.MarkData.FindOne(C_FirstMissionID).BitID;
        byte byVal = (byte)WL.GameManager.HumManage.DetectBitMission(wMissionIdx);
        CheckAndSetLotteryBtnActive(wMissionIdx, byVal);
    }

    public void CheckAndSetLotteryBtnActive(UInt16 wMissionIdx, byte byVal)
    {
        UInt16 wMissionBitID = DataMgrs.MarkData.FindOne(C_FirstMissionID).BitID;
        // Updates for any other mission bit, and values other than 1, are ignored, so this can be
        // called on every mission change.
        if (wMissionBitID != wMissionIdx) { return; }
        if (byVal != 1) { return; }

        //讀取儲存任務狀態使用這一行
        byte byVal2 = (byte)WL.GameManager.HumManage.DetectBitMission(wMissionBitID);
        // The bit is read again here instead of using byVal, and the button is shown when that
        // value is non-zero.
        bool bActive = byVal2 > 0;
        if (UIHandle.MainForm != null)
        {
            UIHandle.MainForm.SetLotteryBtnActive(bActive);
            // The button animation plays twice only when at least one draw is banked.
            if (mbyRemainNum > 0)
            { UIHandle.MainForm.SetLotteryBtnAnimPlayTimes(2); }
        }

        FreshLotteryBtnPicStatus();
    }
}
