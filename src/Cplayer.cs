/*
 * Holds the client-side state of the local player and keeps it in step with server packets and
 * open UI forms. OnEnable creates the bag, bank, storage, skill and mission tables, Reset clears
 * them in place, and OnDestroy releases them; most slot loops start at 1. The Rev*, Update* and
 * RevInit* handlers read fields from a packet string with CBaseConnect.PacketReadOne, advancing a
 * shared position. They then set flags and show timed messages or power-up list entries. Setters
 * for gold, scene and stats push refreshes to UIHandle forms and to the mission guide. DoUpdate
 * runs the idle sit-down timer and the periodic auto-gather click each time it is called.
 */
using System.Text;
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Game.Const;
using Game.Connect;
using Game.Data;
using Game.Logic;
using Game.Type;
using Game.Type.Role;
using Game.Type.Thing;
using Game.Utility;

public class Cplayer : CBasePlayer
{
    /// <summary>
    /// Packed per-stat boost levels. RevAttrAddPlusResult reads one level for each of five combat
    /// stats out of it with g_Func.AnalyseBit, and its mode 2 replaces the whole value when a boost
    /// timer ends.
    /// </summary>
    public int AttrAddPlusKind = 0;
    public ushort Point = 0;
    public ushort Atk = 0;
    public ushort Def = 0;
    public ushort MAtk = 0;
    public ushort MDef = 0;
    public ushort Spd = 0;
    public ushort SkillPot = 0;
    public ushort AttrPot = 0;
    public int KillNum = 0;
    public byte Honor = 0;
    public int RideAtkEx = 0;
    public int RideDefEx = 0;
    public int RideMAtkEx = 0;
    public int RideMDefEx = 0;
    public int RideSpdEx = 0;
    public int RideMHpEx = 0;

    private string m_strAccount = string.Empty;
    /// <summary>
    /// Only a real change of ID reloads the auto-play settings and updates the analytics user ID.
    /// Assigning the ID it already holds does nothing.
    /// </summary>
    public override int ID
    {
        get
        {
            return base.ID;
        }
        set
        {
            if (base.ID != value)
            {
                base.ID = value;
                OnIDChangeDo();
            }
        }
    }
    /// <summary>
    /// Each write, even of the same value, makes the auto-play flags recompute their eating check
    /// value from the new maximum. The MaxSp setter below does the same.
    /// </summary>
    public override int MaxHp
    {
        get
        {
            return base.MaxHp;
        }
        set
        {
            base.MaxHp = value;
            Game.Logic.Flags.AutoPlay.RefreshEatCheckValue();
        }
    }
    public override int MaxSp
    {
        get
        {
            return base.MaxSp;
        }
        set
        {
            base.MaxSp = value;
            Game.Logic.Flags.AutoPlay.RefreshEatCheckValue();
        }
    }
    public String Account
    {
        get
        {
            return m_strAccount;
        }
        set
        {
            m_strAccount = value;
        }
    }
    public ushort BeforeSceneNum { get; set; }
    /// <summary>
    /// BeforeSceneNum takes the current scene on every assignment. Assigning the scene it already
    /// holds therefore makes BeforeSceneNum equal to SceneNum. Only a real change updates the base
    /// value and asks the mission guide to recheck.
    /// </summary>
    public override ushort SceneNum
    {
        get
        {
            return base.SceneNum;
        }
        set
        {
            BeforeSceneNum = base.SceneNum;
            if (base.SceneNum != value)
            {
                base.SceneNum = value;
                if (WL.GameManager)
                {
                    if (WL.GameManager.MissionGuide)
                    {
                        WL.GameManager.MissionGuide.OnPlayerInfoChangeCheck();
                    }
                }
            }
        }
    }
    private ushort m_wTrainRemainTime = 0;//精练到期时间
    public ushort mwTrainRemainTime
    {
        get
        {
            return m_wTrainRemainTime;
        }
        set
        {
            m_wTrainRemainTime = value;
        }
    }

    /// <summary>
    /// Remaining seconds of doubled auto-training experience, set by RevWoodManExpTime. Any
    /// positive value makes IsUseWoodManExpDouble true.
    /// </summary>
    private int m_iWoodManExpSecTime = 0;
    public bool IsUseWoodManExpDouble
    {
        get { return m_iWoodManExpSecTime > 0; }
    }
    public int miWoodManExpSecTime
    {
        get
        {
            return m_iWoodManExpSecTime;
        }
        set
        {
            m_iWoodManExpSecTime = value;
        }
    }

    private int m_iBankGold = 0;
    /// <summary>
    /// Declared with new, so it hides the base property. Writes through a Cplayer reference refresh
    /// the gold label, the sale, store, item and bank forms and the mission guide. Writes through a
    /// CBasePlayer reference reach base.Gold with none of these refreshes.
    /// </summary>
    public new int Gold
    {
        get
        {
            return base.Gold;
        }
        set
        {
            base.Gold = value;
            //金钱刷新
            if (UIHandle.MainForm != null)
            {
                UIHandle.MainForm.SetShowGold(base.Gold);
            }
            if (UIHandle.SaleToNpcForm != null)
            {
                UIHandle.SaleToNpcForm.OnShowStateChange();
            }
            if (UIHandle.NpcStoreForm != null)
            {
                UIHandle.NpcStoreForm.OnShowStateChange();
            }
            if (UIHandle.UI_ItemForm != null)
            {
                UIHandle.UI_ItemForm.OnShowStateChange();
            }
            if (UIHandle.MoneyBankForm != null)
            {
                UIHandle.MoneyBankForm.OnShowStateChange();
            }
            if (WL.GameManager)
            {
                if (WL.GameManager.MissionGuide)
                {
                    WL.GameManager.MissionGuide.OnPlayerInfoChangeCheck();
                }
            }
        }
    }
    /// <summary>
    /// Unlike Gold, a bank gold write refreshes only the money bank form.
    /// </summary>
    public int BankGold
    {
        get { return m_iBankGold; }
        set
        {
            m_iBankGold = value;
            if (UIHandle.MoneyBankForm != null)
            {
                UIHandle.MoneyBankForm.OnShowStateChange();
            }
        }
    }

    #region 物品系统相关的数据

    /// <summary>
    /// Bag slots 0..50, created by OnEnable. The code here reads and writes slots 1..50.
    /// </summary>
    public CThing[] Thing = null;
    /// <summary>
    /// Bank slots 0..50. Items larger than one cell mark every covered cell through HeadIdx, with
    /// five cells per row.
    /// </summary>
    public CBankThing[] BankThing = null;
    
    public CThing[] Storage50Space = null;
    public CThing[] StoreBoxSpace = null;
    public CThing[] PotionBoxSpace = null;
    public CThing[] MedicalBoxSpace = null;
    public CThing[] BookCaseSpace = null;
    public CThing[] BookDeskSpace = null;
    /// <summary>
    /// Created with 26 entries; the other storage spaces above have 11 and the 50-slot storage has
    /// 51.
    /// </summary>
    public CThing[] PledgeBoxSpace = null;

    #endregion

    #region 技能任务相关的核心数据

    /// <summary>
    /// Indexed by the Key of a skill's data row, not by skill ID. OnEnable sizes it to 501 entries.
    /// </summary>
    public rdSkillInfo[] Skill = null;//玩家的技能列表 
    /// <summary>
    /// IDs of learned skills. SetAttr appends an ID when that skill's level first rises above zero,
    /// and CheckOwnSkill and DebugGetPlayerRandomSkill search this list.
    /// </summary>
    public List<ushort> SkillIDList = new List<ushort>(); 

    /// <summary>
    /// Number of occupied mission slots, kept by AddMission, DelMission and RevInitMission.
    /// GetMissionSpace refuses new slots once it reaches 200.
    /// </summary>
    public ushort MissionCount = 0;
    /// <summary>
    /// Slots 1..200 hold missions, and slot 0 is never searched. A mission ID of 0 marks a free
    /// slot, which is why FindMission rejects ID 0.
    /// </summary>
    public TMission[] Mission = new TMission[201];//玩家的任务
    /// <summary>
    /// One-bit flags packed eight to a byte. SetBitMission keeps flag n in byte ceil(n / 8), so
    /// positive flag indexes never touch byte 0.
    /// </summary>
    public byte[] BitMission = new byte[501];

    /// <summary>
    /// Backing fields for BolChgMsn and BolChgBitMsn. They are set whenever the mission list or the
    /// bit flags change.
    /// </summary>
    private bool BolChgMsn1 = false;
    private bool BolChgBitMsn1 = false;

    #endregion

    public byte AutoEatCount = 0;
    public byte isSIUse = 0;//是否使用了温泉包
    public byte isExpDBUse = 0;//是否使用了经验双倍药水
    public byte GetExpPotionMul = 0;//目前的经验药水倍数100,150,200
    public bool isReserveExp = false;//是否使用了梦守丹的效用
    public bool isMercenary = false;//是否使用了佣兵契约
    public byte IsChangeStus = 0;//换造型
    public bool IsBeatOnSale = false;//是否要贩卖回族卡
    public bool isUseBom = false;//施放炸弹中

    public bool isVender = false;//摆摊状态
    public bool isStallPet = false;//摆摊状态宠物
    public bool isStallUtensil = false;//摆摊状态家具  

    public int AutoGatherIdx = 0;//玩家自动采集的位置

    /// <summary>
    /// Time of the previous UpdateDoAutoGather call, and the seconds built up since the last
    /// automatic gather click. Both restart when gathering starts or stops.
    /// </summary>
    private DateTime m_AutoGatherCheckTime = DateTime.Now;
    double m_dAccSecond = 0;

    public bool IsBath = false;//是否泡温泉

    public byte IsBeQ = 0;//是否被散功中

    public byte InsteadEcis = 0;//代制中


    public int MakingThingIdx = 0;//正在制造物品栏idx

    public List<byte> MakingIdxList = new List<byte>();

    public bool IsUseStopExp = false;//是否使用了停止经验累计符

    public byte UseEmergencyNo = 0;//进入紧急战斗
    public int MusicCenterInfo = 0;//-1:不指定为轻音乐模式,0:进入开启视窗,1~10000:特定MID

    public byte UseStopExp = 0;//是否使用了停止经验的收集
    public byte TrainingKind = 0;
    public byte UseSigin = 0; //是不是使用了战斗双加倍旗印
    public bool PlaySound = false;//是不是播过震动的音乐
    public double PlaySoundTime = 0;//第一次播放六合音乐的时间
    public int SpouseTempID;
    public byte MarryAns = 0;
    public uint MarryId = 0;
    public byte isDetectedGiveUpOver = 0;//金币物品满的处理列表时是否主动丢掉替代
    public bool isDetectedOver = false;
    public bool isSendAutoUnFit = false;//发送了解除装备的要求
    public bool isUseLuckyGrass = false;
    public byte mVictorItemidx = 0;

    public ushort CampSceneNum;//营火场景ID
    public ushort CampItemId;//营火物件ID
    public byte TimeMarkNum = 0;
    public Double[] TimeMarkBegin = null;
    public Double TimeMarkUpdateBegin = 0;
    public struct rDupStatus
    {
        public byte Status;
        public ushort Scene;
    };
    /// <summary>
    /// Reset sets both fields of this struct back to 0.
    /// </summary>
    public rDupStatus DupStatus = new rDupStatus();

    public int MarkHuman = 0;
    public int MarkHumanID = 0;
    public byte MakeFloorIdx = 0;
    public ushort SelectFurIdx = 0;
    public int MakeX = 0;
    public int MakeY = 0;

    public bool CoolairBeCheck = false;
    public byte HaveCoolair = 0;

    public DateTime MakeStartTime;
    public DateTime MakeEndTime;

    public int MakeProcessingTime = 0;
    public int MakeRequireTime = 0;

    public byte UseComputer = 0;
    public ushort NewBathFurIdx = 0;

    public byte Energy;
    public byte MinutesTilEnergyRegain = 0;

    public byte Pk_RewardRank_Today;

    public byte HomeOpenKind = 0;

    private byte m_byToolGridIdx = 0;
    private byte m_byToolsKind = 0;

    /// <summary>
    /// Three counters that ClearAutoProcCount zeroes on enable and on Reset.
    /// </summary>
    public int[] AutoProcCount = new int[3];
    /// <summary>
    /// RevUseMagicBottle writes entries 1 and 2; this class does not write entry 0.
    /// </summary>
    public int[] EMagicBottleSaveNum = new int[3];
    /// <summary>
    /// Idle-sit timer. m_iSeconds counts changes of the wall-clock second seen by
    /// AutoSitdownOnNoAction, and m_tNextCheckTime holds the time of the last counted change.
    /// </summary>
    private int m_iSeconds = 0;
    private DateTime m_tNextCheckTime = DateTime.Now;

    public int SaleGold = 0;
    public int ATMGold = 0;

    public bool HasInnScene = false;
    public bool ExtraPayToGetBank = false;
    public bool ExtraPayToGetInn = false;
    public bool isUseRoomCompact = false;

    public byte ToolGridIdx
    {
        get { return m_byToolGridIdx; }
        set { m_byToolGridIdx = value; }
    }
    public byte ToolsKind
    {
        get { return m_byToolsKind; }
        set { m_byToolsKind = value; }
    }
    //multi-fight victory
    private bool m_bCooperateEventFightVictory = false;
    public bool mbCooperateEventFightVictory
    {
        get { return m_bCooperateEventFightVictory; }
        set { m_bCooperateEventFightVictory = value; }
    }
    #region BaseFunc
    /// <summary>
    /// Builds an array of iMax + 1 things so that callers can use 1-based slots 1..iMax. Every
    /// entry, slot 0 included, is created through ScriptableObject.CreateInstance. CThing entries
    /// get the bag image callback and CBankThing entries the bank one; other CBaseThing subclasses
    /// get no callback. Example: iMax 10 gives 11 entries, indexes 0..10.
    /// </summary>
    private T[] CreateAndInitThingAry<T>(int iMax) where T : CBaseThing
    {
        T[] NewThingAry = new T[iMax + 1];

        for (int i = 0; i < NewThingAry.Length; i++)
        {
            NewThingAry[i] = ScriptableObject.CreateInstance<T>();//要创建物品不能用new
            if (NewThingAry[i] is CThing)
            {
                NewThingAry[i].DoBaseThingInit(UIHandle.DoUpdateThingsItemImage);
            }
            else if (NewThingAry[i] is CBankThing)
            {
                NewThingAry[i].DoBaseThingInit(UIHandle.DoUpdateBankThingsItemImage);
            }
        }
        return NewThingAry;
    }

    /// <summary>
    /// Sets up every container before any packet handler fills it. The storage manager's cupboard
    /// entries are created when missing and cleared when present, so a re-enabled player starts
    /// with empty cupboard data. The skill table, a team with four partner slots, the auto-process
    /// counters and the idle timer are reset last.
    /// </summary>
    protected override void OnEnable()
    {
        base.OnEnable();
        Hum_Kind = E_HumKind.Player;
        Thing = CreateAndInitThingAry<CThing>(50);
        BankThing = CreateAndInitThingAry<CBankThing>(50);

        Storage50Space = CreateAndInitThingAry<CThing>(50);

        //仓储员50格分10格为一个空间
        StoreBoxSpace = CreateAndInitThingAry<CThing>(10);
        PotionBoxSpace = CreateAndInitThingAry<CThing>(10);
        MedicalBoxSpace = CreateAndInitThingAry<CThing>(10);
        BookCaseSpace = CreateAndInitThingAry<CThing>(10);
        BookDeskSpace = CreateAndInitThingAry<CThing>(10);
        PledgeBoxSpace = CreateAndInitThingAry<CThing>(25);
        
        // Only the null check guards the storage manager; WL.GameManager itself is read directly.
        if (WL.GameManager.StorageManager != null)
        {
            for (int i = 0; i < WL.GameManager.StorageManager.CupBoardItem.Length; i++)
            {
                if (WL.GameManager.StorageManager.CupBoardItem[i] == null)
                {
                    WL.GameManager.StorageManager.CupBoardItem[i] = ScriptableObject.CreateInstance<CThing>();
                }
                else
                {
                    WL.GameManager.StorageManager.CupBoardItem[i].Clear();
                }
            } 
        }

        Skill = new rdSkillInfo[501];
        Team = new TCY_Team();
        Team.Partner = new TCY_Partner[4];
        ClearAutoProcCount();
        ClearCDTime();
    }

    /// <summary>
    /// Drops the skill and mission tables and releases each thing container through
    /// g_Func.gDeleteThings before nulling it. The bag array is released only after base.OnDestroy
    /// returns.
    /// </summary>
    protected override void OnDestroy()
    {
        Skill = null;
        SkillIDList = null;
        Mission = null;
        BitMission = null;
        AutoProcCount = null;

        g_Func.gDeleteThings(BankThing);
        BankThing = null;
        g_Func.gDeleteThings(Storage50Space);
        Storage50Space = null;
        g_Func.gDeleteThings(StoreBoxSpace);
        StoreBoxSpace = null;
        g_Func.gDeleteThings(PotionBoxSpace);
        PotionBoxSpace = null;
        g_Func.gDeleteThings(MedicalBoxSpace);
        MedicalBoxSpace = null;
        g_Func.gDeleteThings(BookCaseSpace);
        BookCaseSpace = null;
        g_Func.gDeleteThings(BookDeskSpace);
        BookDeskSpace = null;
        g_Func.gDeleteThings(PledgeBoxSpace);
        PledgeBoxSpace = null;

        base.OnDestroy();
        g_Func.gDeleteThings(Thing);
        Thing = null;
    }

    /// <summary>
    /// Returns the player to an empty state without reallocating anything. Equipment, bag and bank
    /// slots are cleared in place, skill and mission entries are cleared, every bit-flag byte is
    /// zeroed and MissionCount goes to 0. The storage spaces and cupboard are left as they are.
    /// OnEnable must have run first, because Thing, BankThing, Skill, Mission and BitMission are
    /// read without null checks.
    /// </summary>
    public void Reset()
    {
        for (int i = 0; i < Equip.Length; i++)
        {
            if (Equip[i] != null)
            {
                Equip[i].Clear();
            }
        }
        for (int i = 0; i < Thing.Length; i++)
        {
            if (Thing[i] != null)
            {
                Thing[i].Clear();
            }
        }
        for (int i = 0; i < BankThing.Length; i++)
        {
            if (BankThing[i] != null)
            {
                BankThing[i].Clear();
            }
        }
        for (int i = 0; i < Skill.Length; i++)
        {
            Skill[i].Clear();
        }
        if (SkillIDList != null)
        {
            SkillIDList.Clear();
        }
        MissionCount = 0;
        for (int i = 0; i < Mission.Length; i++)
        {
            Mission[i].Clear();
        }
        for (int i = 0; i < BitMission.Length; i++)
        {
            BitMission[i] = 0;
        }
        ToolGridIdx = 0;
        ToolsKind = 0;
        AutoGatherIdx = 0;

        DupStatus.Status = 0;
        DupStatus.Scene = 0;
        mbCooperateEventFightVictory = false;
        mVictorItemidx = 0;
        ClearAutoProcCount();
        ClearCDTime();
    }

    public void ClearAutoProcCount()
    {
        for (int i = 0; i < AutoProcCount.Length; i++)
            AutoProcCount[i] = 0;
    }

    /// <summary>
    /// Runs the idle sit-down check before the base update and the auto-gather timer after it.
    /// </summary>
    public override void DoUpdate(Cplayer MainPPL)
    {
        AutoSitdownOnNoAction();
        base.DoUpdate(MainPPL);

        UpdateDoAutoGather();
    }

    /// <summary>
    /// Makes a standing player sit after about a minute without action. Only a change of
    /// DateTime.Now.Second counts as a tick, so many calls within one second count once, and 60
    /// counted ticks are needed before the sit check runs. Walking resets the count through
    /// OnWalkToDo. Example: a call at 10:00:05 after one at 10:00:04 adds one; on the 60th tick the
    /// counter returns to 0 and the pose checks run.
    /// </summary>
    private void AutoSitdownOnNoAction()
    {
        if (Role == null) return;
        Vector2 vTarPos = Vector2.zero;
        Vector2 vMePos = Vector2.zero;
        E_Pose Sit = E_Pose.Sit;
        // Registered only while OnWalkToDo is empty, so a handler already placed there by other
        // code is kept.
        if (Role.OnWalkToDo == null)
            Role.OnWalkToDo = new ProcOfVoid(ClearCDTime);
        // Only the seconds field is compared. A call exactly sixty seconds after the last counted
        // one is therefore skipped as well.
        if (DateTime.Now.Second == m_tNextCheckTime.Second) return;
        m_tNextCheckTime = DateTime.Now;
        m_iSeconds += 1;
        if (m_iSeconds < 60) return;
        else m_iSeconds = 0;
        // Sits only when the player is standing, out of events and fights, not bathing or
        // gathering, and the role allows the sit pose.
        if (Role.CurrPose == E_Pose.Stand && !WL.GameManager.EventManage.DoingEvent && !WL.IsFighting && !(isDoBathSpring || isAutoGather) && Role.CheckCanChangePose(Sit) && !isDoBathinHome)
        {//坐下
            Role.SetPose(Sit);
            Role.SetShowDirection((int)(Role.Direction));
            //转变传送门主人朝向
            if (GoFightNpc != null)
            {
                vTarPos = GoFightNpc.GetFNpcPos();
                vMePos = Role.GetPos();
                E_Face dir = gGameRuleFunc.GetDirection(((E_Face)GoFightNpc.Direction), Convert.ToInt32(vTarPos.x), Convert.ToInt32(vTarPos.y), Convert.ToInt32(vMePos.x), Convert.ToInt32(vMePos.y));
                // These four face values are moved to the next value of E_Face before the portal
                // owner is turned toward the player.
                if (dir == E_Face.None || dir == E_Face.Left || dir == E_Face.Down || dir == E_Face.Right)
                    dir = (E_Face)(byte)((byte)(dir) + 1);
                GoFightNpc.Pose_Kind = Sit;
                GoFightNpc.SetShowDirection((byte)dir);
            }
            // The server is told of the new pose after the local role and the portal owner have
            // both changed.
            C_GSSendChangePose(Sit);
        }
    }

    /// <summary>
    /// Called only from the ID setter, after the new ID is stored, so both calls see the new value.
    /// </summary>
    private void OnIDChangeDo()
    {
        Game.Logic.Flags.AutoPlay.Load(true);
        gFlurry.setUserID(ID.ToString());
    }

    /// <summary>
    /// Restarts the idle count. It runs on enable, on Reset and whenever the role walks.
    /// </summary>
    private void ClearCDTime()
    {
        m_tNextCheckTime = DateTime.Now;
        m_iSeconds = 0;
    }
    #endregion

    #region 任务区
    /// <summary>
    /// Linear search of slots 1..200 that returns the slot index or 0. ID 0 returns 0 at once,
    /// because free slots also hold ID 0 and would otherwise match.
    /// </summary>
    public int FindMission(ushort wMissionID)
    {
        if (wMissionID == 0)
        {
            return 0;
        }
        for (int i = 1; i <= 200; i++)
        {
            if (Mission[i].ID == wMissionID)
            {
                return i;
            }
        }
        return 0;
    }
    /// <summary>
    /// Returns the first free slot of 1..200, or 0 when none is free or MissionCount has reached 200.
    /// </summary>
    public int GetMissionSpace()
    {
        // The count check comes first, so a full count returns 0 even if a slot with ID 0 remains.
        if (MissionCount >= 200)
        {
            return 0;
        }
        for (int i = 1; i <= 200; i++)
        {
            if (Mission[i].ID == 0)
            {
                return i;
            }
        }
        return 0;
    }
    /// <summary>
    /// Adds byQuant to an existing mission's quantity, or places the mission in the first free slot
    /// and counts it. Returns the slot used, or 0 for ID 0 or when no slot is free. Only when
    /// something was set does it refresh the cooperate-fight reward count, the task view and the
    /// mission guide.
    /// </summary>
    public int AddMission(ushort wMissionID, byte byQuant)
    {
        bool bSet = false;
        if (wMissionID == 0)
        {
            return 0;
        }
        int iMsnIdx = FindMission(wMissionID);
        if (iMsnIdx <= 0)
        {
            if (byQuant <= 255)
            {
                iMsnIdx = GetMissionSpace();
                if (iMsnIdx > 0)
                {
                    Mission[iMsnIdx].SetID(wMissionID);
                    Mission[iMsnIdx].ModifyQuantity(byQuant, false);
                    MissionCount++;
                    // The change flag is raised only for a new slot. A quantity change on an
                    // existing mission leaves the flag as it was.
                    BolChgMsn = true;
                    bSet = true;
                }
            }
        }
        else
        {
            Mission[iMsnIdx].ModifyQuantity(byQuant, false);
            bSet = true;
        }
        if (bSet)
        {
            if ((UIHandle.CooperateFightForm != null) && UIHandle.CooperateFightForm.mbFormIsOpen)
            {
                UIHandle.CooperateFightForm.SetEventFightRewardCount(wMissionID);
            }
            if (UIHandle.UI_TaskViewForm)
            {
                UIHandle.UI_TaskViewForm.RefreshShowObj();
            }
            if (WL.GameManager)
            {
                if (WL.GameManager.MissionGuide)
                {
                    WL.GameManager.MissionGuide.OnPlayerInfoChangeCheck();
                }
            }
        }
        return iMsnIdx;
    }
    /// <summary>
    /// Sets or clears one bit flag. For the mark IDs listed below it first compares the new value
    /// with the flag's current value to update PK matchmaking. A rise sets the sign to Single or
    /// Team for two of them and shows a message. A fall either defers clearing (when
    /// CFightManager.PlayerWarType is 0) or clears the sign at once.
    /// </summary>
    public void SetBitMission(ushort wMissionIdx, byte byVal)
    {
        ushort h, k;
        byte i;
        bool clsPKsign = false;
        // FindOne2 maps the flag index to its mark record. The checks below use the record's ID,
        // not the index.
        COneMarkData oneData = DataMgrs.MarkData.FindOne2(wMissionIdx);

        //记录是否要关闭撮合
        if (oneData.ID == 50015 || oneData.ID == 50017 || oneData.ID == 50013 ||
            oneData.ID == 10753 || oneData.ID == 10755 || oneData.ID == 50127)
        {
            // Reads the flag's current state through HumManage before it is written, so byVal > i
            // means the flag is being switched on.
            i = (byte)WL.GameManager.HumManage.DetectBitMission(wMissionIdx);
            if (byVal > i)
            {
                if (oneData.ID == 50015)
                {
                    UIHandle.AC_shortMsgForm.showMsg("现在不用P自动配对撮合中.....", 0f);
                }

                if (oneData.ID == 50013)
                {
                    CActivityManage.OnSetBitMissionSetPKSign(E_PKSign.Single);
                    UIHandle.AC_shortMsgForm.showMsg("单P自动配对撮合中.....", 0f);
                }

                if (oneData.ID == 50017)
                {
                    CActivityManage.OnSetBitMissionSetPKSign(E_PKSign.Team);
                    UIHandle.AC_shortMsgForm.showMsg("团p自动配对撮合中.....", 0f);
                }

                if (oneData.ID == 50127)
                {
                    UIHandle.AC_shortMsgForm.showMsg("4P挑战赛自动撮合中", 0f);
                }
            }
            else if (byVal < i)
            {
                //重置撮合
                if (CFightManager.PlayerWarType == 0)
                {
                    if (oneData.ID == 50015)
                    {
                        clsPKsign = true;
                    }
                    if (oneData.ID == 50013)
                    {
                        clsPKsign = true;
                    }
                    if (oneData.ID == 50017)
                    {
                        clsPKsign = true;
                    }
                    if (oneData.ID == 50127)
                    {
                        clsPKsign = true;
                    }
                }
                else if (oneData.ID == 50015 || oneData.ID == 50013 || oneData.ID == 50017 || oneData.ID == 50127)
                {
                    CActivityManage.OnSetBitMissionSetPKSign(E_PKSign.None);
                    UIHandle.AC_shortMsgForm.showMsg("取消撮合", 1.0f);
                }
            }
        }

        // k is the byte and h the bit within it, counted from 1. Example: index 10 gives k =
        // ceil(10 / 8) = 2 and h = 10 - 8 = 2, so mask 0x02 of BitMission[2]. Index 8 gives k = 1
        // and h = 8, so mask 0x80 of BitMission[1].
        k = (ushort)Mathf.Ceil(wMissionIdx / 8f);
        h = (ushort)(wMissionIdx - ((k - 1) * 8));
        // Values above 1 are forced to 0, so anything other than 1 clears the flag.
        if (byVal > 1) byVal = 0;
        if (byVal == 1)
        {
            BitMission[k] = (byte)(BitMission[k] | (0x01 << h - 1));
        }
        else if (byVal == 0)
        {
            BitMission[k] = (byte)(BitMission[k] & ~(0x01 << (h - 1)));
        }
        BolChgBitMsn = true;
        if (UIHandle.UI_TaskViewForm != null)
        {
            UIHandle.UI_TaskViewForm.RefreshShowObj();
        }
        // The matchmaking sign is cleared only when an earlier branch asked for it and both the
        // single and team matchmaking flags read 0 after the write.
        if (WL.GameManager.HumManage.DetectBitMission(DataMgrs.MarkData.FindOne(50013).BitID) == 0)
        {
            if (WL.GameManager.HumManage.DetectBitMission(DataMgrs.MarkData.FindOne(50017).BitID) == 0 && clsPKsign)
            {
                CActivityManage.OnSetBitMissionSetPKSign(E_PKSign.None);
                UIHandle.AC_shortMsgForm.showMsg("取消撮合", 0f);
            }
        }
        if (UIHandle.UI_TaskViewForm)
        {
            UIHandle.UI_TaskViewForm.RefreshShowObj();
        }
        // The lottery manager sees every flag write, with the index and the normalised value.
        if ((WL.GameManager != null) && (WL.GameManager.OnlineLotteryManager != null))
            WL.GameManager.OnlineLotteryManager.CheckAndSetLotteryBtnActive(wMissionIdx, byVal);

        if (WL.GameManager)
        {
            if (WL.GameManager.MissionGuide)
            {
                WL.GameManager.MissionGuide.OnPlayerInfoChangeCheck();
            }
        }
    }

    /// <summary>
    /// 删除任务
    /// </summary>
    /// <param name="wMissionID"></param>
    /// <param name="byQuant"></param>
    /// <returns></returns>
    public int DelMission(ushort wMissionID, byte byQuant)
    {
        if (wMissionID == 0)
        {
            return 0;
        }
        int iMsnIdx = FindMission(wMissionID);
        if (iMsnIdx <= 0)
        {
            return 0;
        }
        // Removes only when the slot holds at least byQuant; otherwise it returns 0 and changes
        // nothing. When the quantity reaches 0 the slot is freed and the count goes down, and the
        // UI refresh runs only then. Example: quantity 3 minus 2 returns the slot with 1 left and
        // no refresh, while minus 3 frees it.
        if (Mission[iMsnIdx].Quantity >= byQuant)
        {
            Mission[iMsnIdx].ModifyQuantity(-byQuant, false);
            if (Mission[iMsnIdx].Quantity == 0)
            {
                if (MissionCount > 0)
                {
                    MissionCount--;
                }
                Mission[iMsnIdx].SetID(0);
                BolChgMsn = true;

                if (UIHandle.UI_TaskViewForm)
                {
                    UIHandle.UI_TaskViewForm.RefreshShowObj();
                }
                if (WL.GameManager)
                {
                    if (WL.GameManager.MissionGuide)
                    {
                        WL.GameManager.MissionGuide.OnPlayerInfoChangeCheck();
                    }
                }
            }
            return iMsnIdx;
        }
        else
        {
            return 0;
        }
    }

    /// <summary>
    /// Clears the mission slot whatever its quantity and returns the freed slot. Returns 0 when the
    /// mission is not held.
    /// </summary>
    public int FreeMission(ushort wMissionID)
    {
        int iMsnIdx = FindMission(wMissionID);
        if (iMsnIdx > 0)
        {
            Mission[iMsnIdx].SetID(0);
            Mission[iMsnIdx].ModifyQuantity(0, true);
            BolChgMsn = true;
            if (UIHandle.UI_TaskViewForm)
            {
                UIHandle.UI_TaskViewForm.RefreshShowObj();
            }
            if (WL.GameManager)
            {
                if (WL.GameManager.MissionGuide)
                {
                    WL.GameManager.MissionGuide.OnPlayerInfoChangeCheck();
                }
            }
            return iMsnIdx;
        }
        else
        {
            return 0;
        }
    }
    /// <summary>
    /// A mission's step is its stored quantity. A mission that is not held reports 0, the same as
    /// step 0.
    /// </summary>
    public byte GetMissionStep(ushort wMissionID)
    {
        int iMsnIdx = FindMission(wMissionID);
        if (iMsnIdx > 0)
        {
            return Mission[iMsnIdx].Quantity;
        }
        else
        {
            return 0;
        }
    }
    /// <summary>
    /// Loads the mission list from the initial packet. Reading starts at position 1, and each
    /// record is taken as four characters: slot byte, mission ID word and quantity byte. Example: a
    /// 9-character string gives (9 - 1) / 4 = 2 records. Each accepted record overwrites its slot
    /// and adds one to MissionCount, which is not cleared first. The mission guide is then told
    /// that mission steps have arrived.
    /// </summary>
    public void RevInitMission(string Data)
    {
        byte Point = 0;
        ushort MissionID = 0;
        byte Quantity = 0;
        {
            int idx = 1;
            int Num = (Data.Length - 1) / 4;
            for (int i = 1; i <= Num; i++)
            {
                Point = (byte)CBaseConnect.PacketReadOne(Data, E_PacketReadType.eByte, ref idx);
                MissionID = (ushort)CBaseConnect.PacketReadOne(Data, E_PacketReadType.eWord, ref idx);
                Quantity = (byte)CBaseConnect.PacketReadOne(Data, E_PacketReadType.eByte, ref idx);
                // Slots of 201 or more are skipped, so a record out of the 201-entry range never
                // indexes past the array.
                if (Point >= Mission.Length)
                {
                    continue;
                }
                Mission[Point] = new TMission(MissionID, Quantity);
                MissionCount += 1;
            }
        }
        BolChgMsn = true;
        if (UIHandle.UI_TaskViewForm)
        {
            UIHandle.UI_TaskViewForm.RefreshShowObj();
        }

        if (WL.GameManager)
        {
            if (WL.GameManager.MissionGuide)
            {
                WL.GameManager.MissionGuide.OnCompleteRecvOne(E_PlayerInfoGot.MarksSetp);
            }
        }
    }
    /// <summary>
    /// Writes whole bytes of the bit-flag table from pairs of byte index and byte value, (Length -
    /// 1) / 2 pairs read from position 1. Example: a 5-character string gives 2 pairs. An index
    /// byte reaches at most 255, inside the 501-byte table.
    /// </summary>
    public void RevInitBitMission(string Data)
    {
        byte idx1 = 0;
        byte Quantity = 0;
        int iPos1 = 1;
        int iNum = (Data.Length - 1) / 2;
        for (int i = 1; i <= iNum; i++)
        {
            idx1 = (byte)CBaseConnect.PacketReadOne(Data, E_PacketReadType.eByte, ref iPos1);
            Quantity = (byte)CBaseConnect.PacketReadOne(Data, E_PacketReadType.eByte, ref iPos1);
            BitMission[idx1] = Quantity;
        }
        BolChgBitMsn = true;
        if (UIHandle.UI_TaskViewForm)
        {
            UIHandle.UI_TaskViewForm.RefreshShowObj();
        }
        if (WL.GameManager)
        {
            if (WL.GameManager.MissionGuide)
            {
                WL.GameManager.MissionGuide.OnCompleteRecvOne(E_PlayerInfoGot.MarksBit);
            }
        }
    }
    #endregion
    #region 背包区
    /// <summary>
    /// Removes byQuant from one bag slot, mirrors the removal in the item grid and unlocks the slot
    /// image once the slot is empty. The bag, compound and bank forms are used without null checks,
    /// so they must exist when this runs.
    /// </summary>
    public void DelItemIdx(byte byIdx, byte byQuant)
    {
        Thing[byIdx].DelItem(byQuant);
        UIHandle.UI_ItemForm.ItemGrid.RemoveItem(byIdx, byQuant);
        if (Thing[byIdx].Quant == 0)
        {
            UIHandle.UI_ItemForm.ItemImage[byIdx].ClearLock();
            UIHandle.UI_ItemForm.ItemImage[byIdx].canDrag = true;
        }
        UIHandle.UI_ItemForm.UpdateItemImage();
        UIHandle.UI_ItemForm.ItemBgSprClose(byIdx);
        UIHandle.UI_ComPoundForm.ItemBgSprClose(byIdx);
        UIHandle.UI_BankForm.ItemBgSprClose(byIdx);
        UIHandle.UI_BankForm.BankGrid.ItemBgSprClose(byIdx);

        if (WL.GameManager)
        {
            if (WL.GameManager.MissionGuide)
            {
                WL.GameManager.MissionGuide.OnPlayerInfoChangeCheck();
            }
        }
    }


    /// <summary>
    /// Removes a quantity of an item ID across as many bag slots as needed. Each pass asks
    /// ThingManage.FindIDX for a slot holding the ID and subtracts what that slot's DelItem reports
    /// removed. The loop ends when nothing remains or no slot is found. Example: removing 25 from
    /// stacks of 20 and 10 takes 20 from the first slot found, then 5 from the second.
    /// </summary>
    public void DelItem(ushort uItemID, byte byItemQuant)
    {
        byte byRemainQuant;
        byte i = 0;
        byRemainQuant = byItemQuant;
        while (byRemainQuant != 0)
        {
            i = WL.GameManager.ThingManage.FindIDX(uItemID, false);
            if (i == 0)
            {
                break;
            }
            byte DelQuant = Thing[i].DelItem(byRemainQuant);
            byRemainQuant = (byte)(byRemainQuant - DelQuant);
            UIHandle.UI_ItemForm.ItemGrid.RemoveItem(i, DelQuant);
            if (Thing[i].Quant == 0)
            {
                UIHandle.UI_ItemForm.ItemImage[i].ClearLock();
                UIHandle.UI_ItemForm.ItemImage[i].canDrag = true;
            }
        }
        // The form refreshes after the loop use the last slot index found, or 0 when none was
        // found.
        UIHandle.UI_ItemForm.ItemBgSprClose(i);
        UIHandle.UI_ComPoundForm.ItemBgSprClose(i);
        UIHandle.UI_BankForm.ItemBgSprClose(i);
        UIHandle.UI_BankForm.BankGrid.ItemBgSprClose(i);
        if (UIHandle.PotentialEnergyForm != null && UIHandle.PotentialEnergyForm.GetVisible())
        {
            UIHandle.PotentialEnergyForm.FreshItemQuant(i);
        }
        if (UIHandle.ConfuseStoneForm != null && UIHandle.ConfuseStoneForm.GetVisible())
        {
            UIHandle.ConfuseStoneForm.FreshStoneInfo(i);
        }
        if (UIHandle.RepairForm != null && UIHandle.RepairForm.GetVisible())
        {
            UIHandle.RepairForm.FreshOneItemInfo(i);
        }
        if (UIHandle.DismantleForm != null && UIHandle.DismantleForm.GetVisible())//修改拆解垃圾桶物品栏同步问题
        {
            UIHandle.DismantleForm.FreshOneItemInfo(i);
        }
        if (UIHandle.TrashCanForm != null && UIHandle.TrashCanForm.GetVisible())//修改垃圾桶物品栏同步问题
        {
            UIHandle.TrashCanForm.FreshOneItemInfo(i);
        }

        if (UIHandle.GasStorageForm != null && UIHandle.GasStorageForm.GetVisible())//修改气体装置物品栏同步问题
        {
            UIHandle.GasStorageForm.FreshOneItemInfo(i);
        }

        if (WL.GameManager)
        {
            if (WL.GameManager.MissionGuide)
            {
                WL.GameManager.MissionGuide.OnPlayerInfoChangeCheck();
            }
        }
    }

    /// <summary>
    /// Puts an item into the bank. Overlapping items stack onto a slot found by
    /// CBankThingManage.FindID; other items take an empty slot. After each add, the head slot and,
    /// for items larger than one cell, every covered cell get HeadIdx set to the head slot. The
    /// loop runs while quantity remains, for at most 2501 passes, and shows the bank-full message
    /// on any pass that finds no slot.
    /// </summary>
    public void AddBankItem(int aid, int aQuant, byte aDamage, byte aElm, byte aElmValue, ushort aMagicSparId, double aAvailTime, byte aBeatLv, byte aDiffer, ushort aModeling, byte bySaddleBeatLv, ushort aGetItemID, int aDurable, ushort aFiring, ushort wEnhanceLv)
    {
        int Idx1 = 0;
        int aAddQuant;
        int iQuantBuf;
        int TestTimes_Item1 = 0;

        iQuantBuf = aQuant;
        while ((iQuantBuf != 0) && (TestTimes_Item1 < 2501))
        {
            TestTimes_Item1++;
            if (DataMgrs.ItemData.GetCanOverlap((ushort)aid))
            {
                Idx1 = CBankThingManage.FindID(aid, true);
            }
            else Idx1 = 0;

            if (Idx1 == 0) Idx1 = CBankThingManage.FindEmpty(aid);
            if (Idx1 != 0)
            {
                aAddQuant = BankThing[Idx1].AddItem(aid, iQuantBuf, aDamage, aElm, aElmValue, aMagicSparId, aAvailTime, aDurable, aFiring, aBeatLv, aDiffer, aModeling, bySaddleBeatLv, aGetItemID, wEnhanceLv);
                BankThing[Idx1].HeadIdx = (byte)Idx1;
                int ThingSizeX = DataMgrs.ItemData.GetOneItem(aid).ItemW;
                int ThingSizeY = DataMgrs.ItemData.GetOneItem(aid).ItemH;
                // The grid has five cells per row. Example: head slot 7 with a 2 x 2 item gives
                // columns 7 % 5 = 2..3 and rows 7 / 5 + 1 = 2..3. Cells (2 - 1) * 5 + 2 = 7, 8, 12
                // and 13 then point to head 7.
                if ((ThingSizeX != 1) || (ThingSizeY != 1))
                {
                    for (int i = Idx1 % 5; i <= Idx1 % 5 + ThingSizeX - 1; i++)
                    {
                        for (int j = Idx1 / 5 + 1; j <= Idx1 / 5 + ThingSizeY; j++)
                        {
                            BankThing[(j - 1) * 5 + i].HeadIdx = (byte)Idx1;
                        }
                    }
                }
                iQuantBuf -= aAddQuant;
            }
            else
            {
                UIHandle.AC_shortMsgForm.showMsg("钱庄物品己达上限,无法再新增", 2f);
            }
        }


    }

    /// <summary>
    /// Copies a bank thing's properties into slot BItemIdx, or into an empty slot when BItemIdx is
    /// 0. It never looks for a stack to merge with. Once chosen, Idx1 stays on the same slot for
    /// later passes, and head-cell marking works as in AddBankItem.
    /// </summary>
    public void AddBankItem2(CBankThing aThing, byte BItemIdx)
    {
        int Idx1 = 0;

        int aAddQuant;
        int iQuantBuf;
        int TestTimes_Item1 = 0;
        iQuantBuf = aThing.Quant;
        Idx1 = BItemIdx;
        while ((iQuantBuf != 0) && (TestTimes_Item1 < 2501))
        {
            TestTimes_Item1++;
            if (Idx1 == 0) Idx1 = CBankThingManage.FindEmpty(aThing.ID);
            if (Idx1 != 0)
            {
                aAddQuant = BankThing[Idx1].AddItem(aThing.ID, iQuantBuf, aThing.Damage, aThing.Element, aThing.ElementValue, aThing.MagicSparId, aThing.AvailTime, aThing.Durable, aThing.Firing, aThing.BeatLv, aThing.Differ, aThing.Modeling, aThing.SaddleBeatLv, aThing.GetItemID, aThing.EnhanceLv);
                BankThing[Idx1].HeadIdx = (byte)Idx1;
                int ThingSizeX = DataMgrs.ItemData.GetOneItem(aThing.ID).ItemW;
                int ThingSizeY = DataMgrs.ItemData.GetOneItem(aThing.ID).ItemH;
                if ((ThingSizeX != 1) || (ThingSizeY != 1))
                {
                    for (int i = Idx1 % 5; i <= Idx1 % 5 + ThingSizeX - 1; i++)
                    {
                        for (int j = Idx1 / 5 + 1; j <= Idx1 / 5 + ThingSizeY; j++)
                        {
                            BankThing[(j - 1) * 5 + i].HeadIdx = (byte)Idx1;
                        }
                    }
                }
                iQuantBuf -= aAddQuant;
            }
            else
            {
                UIHandle.AC_shortMsgForm.showMsg("钱庄物品己达上限,无法再新增", 2f);
            }
        }

    }

    /// <summary>
    /// Takes a quantity of an item out of the bank, across slots found by CBankThingManage.FindID.
    /// HeadIdx is cleared on the head slot and on every covered cell of larger items. The method
    /// returns as soon as no slot holds the ID, which skips the final highlight close; otherwise
    /// the bank-grid highlight of the last slot is closed.
    /// </summary>
    public void DelBankItem(int aid, int aQuant)
    {
        int Idx1 = 0;
        int iQuantBuf = aQuant;
        int TestTimes_Item1 = 0;
        int iDecQuant;
        while ((iQuantBuf != 0) && (TestTimes_Item1 < 2501))
        {
            TestTimes_Item1++;
            Idx1 = CBankThingManage.FindID(aid, false);
            if (Idx1 == 0)
            {
                return;
            }
            iDecQuant = BankThing[Idx1].DelItem(iQuantBuf);
            BankThing[Idx1].HeadIdx = 0;
            int ThingSizeX = DataMgrs.ItemData.GetOneItem(aid).ItemW;
            int ThingSizeY = DataMgrs.ItemData.GetOneItem(aid).ItemH;
            if ((ThingSizeX != 1) || (ThingSizeY != 1))
            {
                for (int i = Idx1 % 5; i <= Idx1 % 5 + ThingSizeX - 1; i++)
                {
                    for (int j = Idx1 / 5 + 1; j <= Idx1 / 5 + ThingSizeY; j++)
                    {
                        BankThing[(j - 1) * 5 + i].HeadIdx = 0;
                    }
                }
            }
            iQuantBuf -= iDecQuant;
        }
        UIHandle.UI_BankForm.BankGrid.ItemBgSprClose(Idx1);
    }

    /// <summary>
    /// Moves byQuant from one bag slot to another and carries every property of the source item.
    /// Nothing happens for indexes above 50, an empty source, or a source holding fewer than
    /// byQuant. The destination is written before the source is reduced.
    /// </summary>
    public void MoveItem(byte bySIdx, byte byQuant, byte byDIdx)
    {
        if (bySIdx > 50 || byDIdx > 50) return;
        if (0 == this.Thing[bySIdx].ID) return;
        if (this.Thing[bySIdx].Quant < byQuant)
            return;
        ushort wID = Thing[bySIdx].ID;
        Thing[byDIdx].AddItem(wID, byQuant, Thing[bySIdx].Damage, Thing[bySIdx].Element, Thing[bySIdx].ElementValue, Thing[bySIdx].MagicSparId, Thing[bySIdx].AvailTime, Thing[bySIdx].Durable, Thing[bySIdx].Firing,
                                Thing[bySIdx].BeatLv, Thing[bySIdx].Differ, Thing[bySIdx].Modeling, Thing[bySIdx].SaddleBeatLv, Thing[bySIdx].GetItemID, Thing[bySIdx].EnhanceLv);
        Thing[bySIdx].DelItem(byQuant);
        UIHandle.UI_ItemForm.ItemBgSprClose(bySIdx);
        UIHandle.UI_ComPoundForm.ItemBgSprClose(bySIdx);
        UIHandle.UI_BankForm.ItemBgSprClose(bySIdx);
        UIHandle.UI_BankForm.BankGrid.ItemBgSprClose(bySIdx);

    }

    /// <summary>
    /// Adds an item to the bag. With byInsPos set, only that slot is tried, and the bCapacityIsFull
    /// flag ends the loop on the second pass even if quantity remains. Otherwise overlapping items
    /// first go to a stackable slot, then to an empty slot, until all is placed or no slot is found
    /// and the bag-full message shows. The trash can form is refreshed afterwards only while
    /// visible.
    /// </summary>
    public void AddItem(int iId, int iQuant, byte byDamage, byte byElm, byte byElmValue, ushort uMagicSparId, double dAvailTime, int iDurable, ushort uFiring, byte byBeatLv, byte byDiffer, ushort uModeling, byte bySaddleBeatLv, ushort uGetItemID, ushort wEnhanceLv, byte byInsPos = 0)
    {
        int idx = 0;
        int iQuantBuf;
        int iAddQuant;
        byte byAddPos = 0;
        bool bCapacityIsFull = false;


        // The give-up flag after the loop is set on WL.InGamePlayer, not on this instance.
        Cplayer _player = WL.InGamePlayer;
        iQuantBuf = iQuant;
        while (iQuantBuf != 0)
        {

            if (byInsPos != 0)
            {
                if (bCapacityIsFull)
                    break;
                else
                    bCapacityIsFull = true;
                idx = byInsPos;
            }
            else
            {
                if (DataMgrs.ItemData.GetCanOverlap((ushort)iId))
                {
                    idx = WL.GameManager.ThingManage.FindIDX(iId, true);
                }
                else idx = 0;

                if (idx == 0) idx = WL.GameManager.ThingManage.FindEmpty((ushort)iId);
            }
            if (idx != 0)
            {
                // The amount AddItem returns is taken as the quantity placed, and the loop keeps
                // the rest.
                iAddQuant = Thing[idx].AddItem(iId, iQuantBuf, byDamage, byElm, byElmValue, uMagicSparId, dAvailTime, iDurable, uFiring, byBeatLv, byDiffer, uModeling, bySaddleBeatLv, uGetItemID, wEnhanceLv);
                byAddPos = (byte)idx;
                iQuantBuf -= iAddQuant;
            }
            else
            {
                UIHandle.AC_shortMsgForm.showMsg("身上物品己达上限,无法再新增", 2f);
                break;
            }
        }
        _player.isDetectedGiveUpOver = 1;

        if (WL.GameManager)
        {
            if (WL.GameManager.MissionGuide)
            {
                WL.GameManager.MissionGuide.OnPlayerInfoChangeCheck();
            }
        }

        if ((UIHandle.TrashCanForm != null) && UIHandle.TrashCanForm.GetVisible())//修改垃圾桶界面锁定的BUG
            UIHandle.TrashCanForm.FreshAllItemInfo();
    }
    #endregion
    #region 查询属性区
    /// <summary>
    /// Returns one attribute as an int. Most kinds return the stored value, and unknown kinds give
    /// 0. TrueLv comes from gGameRuleFunc.CalcTrueLv(Lv, Degree). Atk, Def, MAtk, MDef and Spd are
    /// computed from DataMgrs.FormulaData.Current rather than read from the ushort fields that
    /// SetAttr writes.
    /// </summary>
    public int GetAttr(E_AttrKind Attr_Kind)
    {
        int iAttr = 0;
        int EAtk_Adj = 0;
        int RideAtk_Adj = 0;
        float SkillRate = 0f;
        COneFormulaData Relation = null;
        Relation = DataMgrs.FormulaData.Current;
        byte trueLv = 0;

        switch (Attr_Kind)
        {
            case E_AttrKind.MaxHp:
                iAttr = MaxHp;
                break;

            case E_AttrKind.MaxSp:
                iAttr = MaxSp;
                break;

            case E_AttrKind.Element:
                iAttr = Element;
                break;

            case E_AttrKind.Hp:
                iAttr = Hp;
                break;

            case E_AttrKind.Sp:
                iAttr = Sp;
                break;

            case E_AttrKind.Int:
                iAttr = Int;
                break;

            case E_AttrKind.Wis:
                iAttr = Wis;
                break;

            case E_AttrKind.Str:
                iAttr = Str;
                break;

            case E_AttrKind.Con:
                iAttr = Con;
                break;

            case E_AttrKind.Agi:
                iAttr = Agi;
                break;

            case E_AttrKind.Lv:
                iAttr = Lv;
                break;

            case E_AttrKind.Exp:
                iAttr = Exp;
                break;

            case E_AttrKind.SkillPot:
                iAttr = SkillPot;
                break;

            case E_AttrKind.AttrPot:
                iAttr = AttrPot;
                break;

            case E_AttrKind.KillNum:
                iAttr = KillNum;
                break;

            case E_AttrKind.Honor:
                iAttr = Honor;
                break;

            // Atk = round(aW1*Str + aW2*trueLv + aW3*EAtkEx + aW4*adj*trueLv + ride*RideAtkEx),
            // where adj is 1 for the Wind element and ride is 1 while riding. The Asn job adds
            // round(0.1 * (same terms without equipment and ride)). Example with aW1 = 2, aW2 = 1,
            // aW3 = aW4 = 0, Str 50, trueLv 30 and not riding: 130, and an Asn gets round(0.1 *
            // 130) = 13 more, for 143.
            case E_AttrKind.Atk:
                int Atk = 0;
                if (Element == (byte)E_ElmInc.Wind)
                {
                    EAtk_Adj = 1;
                }
                if (isRiding)
                {
                    RideAtk_Adj = 1;
                }
                if (Job == E_CareerType.Asn)
                {
                    SkillRate = 0.1f;
                }

                // Convert.ToByte throws OverflowException when the true level falls outside
                // 0..255.
                trueLv = Convert.ToByte(GetAttr(E_AttrKind.TrueLv));
                Atk = Mathf.RoundToInt((float)Relation.aW1 * Str + (float)Relation.aW2 * trueLv + (float)Relation.aW3 * EAtkEx + (float)Relation.aW4 * EAtk_Adj * trueLv + RideAtk_Adj * RideAtkEx);
                Atk += Mathf.RoundToInt(SkillRate * ((float)Relation.aW1 * Str + (float)Relation.aW2 * trueLv + (float)Relation.aW4 * EAtk_Adj * trueLv));
                iAttr = Atk;
                break;

            // Same pattern using aW5..aW8 on Con and EDefEx. The Earth element adds the level
            // term, the Samurai job the 10 percent part, and riding adds RideDefEx.
            case E_AttrKind.Def:
                int Def = 0;
                if (Element == (byte)E_ElmInc.Earth)
                {
                    EAtk_Adj = 1;
                }
                if (isRiding) RideAtk_Adj = 1;
                if (Job == E_CareerType.Samurai)
                    SkillRate = 0.1f;
                trueLv = Convert.ToByte(GetAttr(E_AttrKind.TrueLv));
                Def = Mathf.RoundToInt((float)Relation.aW5 * Con + (float)Relation.aW6 * trueLv + (float)Relation.aW7 * EDefEx + (float)Relation.aW8 * EAtk_Adj * trueLv + RideAtk_Adj * RideDefEx);
                Def += Mathf.RoundToInt(SkillRate * ((float)Relation.aW5 * Con + (float)Relation.aW6 * trueLv + (float)Relation.aW8 * EAtk_Adj * trueLv));
                iAttr = Def;
                break;

            // Uses aW9..aW12 on Int and EMAtkEx. The Wind element adds the level term and the Sage
            // job the 10 percent part.
            case E_AttrKind.MAtk:
                int MAtk = 0;
                if (Element == (byte)E_ElmInc.Wind)
                {
                    EAtk_Adj = 1;
                }
                if (isRiding)
                {
                    RideAtk_Adj = 1;
                }
                if (Job == E_CareerType.Sage)
                    SkillRate = 0.1f;
                trueLv = Convert.ToByte(GetAttr(E_AttrKind.TrueLv));
                MAtk = Mathf.RoundToInt((float)Relation.aW9 * Int + (float)Relation.aW10 * trueLv + (float)Relation.aW11 * EMAtkEx + (float)Relation.aW12 * EAtk_Adj * trueLv + RideAtk_Adj * RideMAtkEx);
                MAtk += Mathf.RoundToInt(SkillRate * ((float)Relation.aW9 * Int + (float)Relation.aW10 * trueLv + (float)Relation.aW12 * EAtk_Adj * trueLv));
                iAttr = MAtk;
                break;

            // Uses aW13..aW16 on Wis and EMDefEx, with the Earth element and the Clergyman job.
            case E_AttrKind.MDef:
                int MDef = 0;
                if (Element == (byte)E_ElmInc.Earth)
                {
                    EAtk_Adj = 1;
                }
                if (isRiding)
                {
                    RideAtk_Adj = 1;
                }
                if (Job == E_CareerType.Clergyman)
                    SkillRate = 0.1f;
                trueLv = Convert.ToByte(GetAttr(E_AttrKind.TrueLv));
                MDef = Mathf.RoundToInt((float)Relation.aW13 * Wis + (float)Relation.aW14 * trueLv + (float)Relation.aW15 * EMDefEx + (float)Relation.aW16 * EAtk_Adj * trueLv + RideAtk_Adj * RideMDefEx);
                MDef += Mathf.RoundToInt(SkillRate * ((float)Relation.aW13 * Wis + (float)Relation.aW14 * trueLv + (float)Relation.aW16 * EAtk_Adj * trueLv));
                iAttr = MDef;
                break;

            // Uses aW17..aW20 on Agi and ESpdEx, with the Fire element. Both the Knight and
            // Prophet jobs get the 10 percent part.
            case E_AttrKind.Spd:
                int Spd = 0;
                if (Element == (byte)E_ElmInc.Fire)
                {
                    EAtk_Adj = 1;
                }
                if (isRiding)
                {
                    RideAtk_Adj = 1;
                }
                if (new ArrayList { E_CareerType.Knight, E_CareerType.Prophet }.Contains(Job))
                    SkillRate = 0.1f;

                trueLv = Convert.ToByte(GetAttr(E_AttrKind.TrueLv));
                Spd = Mathf.RoundToInt((float)Relation.aW17 * Agi + (float)Relation.aW18 * trueLv + (float)Relation.aW19 * ESpdEx + (float)Relation.aW20 * EAtk_Adj * trueLv + RideAtk_Adj * RideSpdEx);
                Spd += Mathf.RoundToInt(SkillRate * ((float)Relation.aW17 * Agi + (float)Relation.aW18 * trueLv + (float)Relation.aW20 * EAtk_Adj * trueLv));
                iAttr = Spd;
                break;

            case E_AttrKind.Degree:
                iAttr = Degree;
                break;

            case E_AttrKind.TrueLv:
                iAttr = gGameRuleFunc.CalcTrueLv(Lv, Degree);
                break;

            case E_AttrKind.Job:
                iAttr = (byte)Job;
                break;

            default:
                iAttr = 0;
                break;

        }
        // Only the five computed combat stats are clamped at 0. Other kinds pass negative values
        // through unchanged.
        if (new ArrayList { E_AttrKind.Atk, E_AttrKind.Def, E_AttrKind.MAtk, E_AttrKind.MDef, E_AttrKind.Spd }.Contains(Attr_Kind))
        {
            if (iAttr < 0)
                iAttr = 0;
        }
        return iAttr;
    }
    #endregion
    #region 设定属性区
    /// <summary>
    /// Writes one attribute received as an int, casting to the field's width, and recomputes values
    /// that depend on it. Wis, EMSp and SpringSp recalculate MaxSp; EMHp, SpringHp and PetAidMHp
    /// recalculate MaxHp; Lv recalculates both from the new true level. Any exception is caught and
    /// logged, so steps done before it remain. Attr_Param carries the skill ID for the Skill and
    /// SkillExp kinds.
    /// </summary>
    public override void SetAttr(E_AttrKind Attr_Kind, int Num, int Attr_Param = 0)
    {
        try
        {
            // The true level is computed once from the current Lv and Degree. Only the Lv case
            // recomputes it after the change.
            int tLv = GetAttr(E_AttrKind.TrueLv);
            COneSkillData skilldata;
            int SkillKey = 0;
            switch (Attr_Kind)
            {
                case E_AttrKind.MaxHp:
                    MaxHp = Num;
                    // Lowering the maximum pulls current HP down to it. The MaxSp case does the
                    // same for SP.
                    if (Hp > MaxHp)
                    {
                        Hp = MaxHp;
                    }
                    if (CMainForm.Instance != null)
                    {
                        CMainForm.Instance.RefreshHpBar();
                    }
                    break;
                case E_AttrKind.MaxSp:
                    MaxSp = (ushort)Num;
                    if (Sp > MaxSp)
                    {
                        Sp = MaxSp;
                    }
                    if (CMainForm.Instance != null)
                    {
                        CMainForm.Instance.RefreshSpBar();
                    }
                    break;
                case E_AttrKind.Element:
                    Element = (byte)Num;
                    break;
                case E_AttrKind.Hp:
                    if (Num < 0)
                    {
                        Num = 0;
                    }
                    // Incoming HP is clamped to 0..MaxHp before it is stored. SP is clamped the
                    // same way to 0..MaxSp.
                    if (Num > MaxHp)
                    {
                        Num = MaxHp;
                    }
                    Hp = Num;
                    if (CMainForm.Instance != null)
                    {
                        CMainForm.Instance.RefreshHpBar();
                    }
                    Game.Logic.Flags.AutoPlay.IsSendEat = false;
                    break;
                case E_AttrKind.Sp:
                    if (Num < 0)
                    {
                        Num = 0;
                    }
                    if (Num > MaxSp)
                    {
                        Num = MaxSp;
                    }
                    Sp = Num;
                    if (CMainForm.Instance != null)
                    {
                        CMainForm.Instance.RefreshSpBar();
                    }
                    Game.Logic.Flags.AutoPlay.IsSendEat = false;
                    break;
                case E_AttrKind.Int:
                    Int = (ushort)Num;
                    break;
                case E_AttrKind.Wis:
                    Wis = (ushort)Num;
                    MaxSp = gGameRuleFunc.CalcMaxSp(tLv, Wis, EMSpEx, SpringSp, 0);
                    break;
                case E_AttrKind.Str:
                    Str = (ushort)Num;
                    break;
                case E_AttrKind.Con:
                    Con = (ushort)Num;
                    break;
                case E_AttrKind.Agi:
                    Agi = (ushort)Num;
                    break;
                case E_AttrKind.Lv:
                    byte tmpLv = Convert.ToByte(Num);
                    // Only a rise of exactly one level sets the bag red hint and reports the level
                    // to GameAnalytics. Bigger jumps and drops skip both.
                    if ((tmpLv - Lv) == 1)
                    {
                        UIHandle.UI_ItemForm.RedHintShow = true;
                        WL.GameManager.GameAnalytics.SetLevel(tmpLv);
                    }
                    byte OLv = Lv;
                    // Convert.ToByte throws for values above 255, and the catch below logs that
                    // case, leaving Lv unchanged.
                    Lv = Convert.ToByte(Num);
                    tLv = GetAttr(E_AttrKind.TrueLv);
                    MaxHp = gGameRuleFunc.CalcMaxHp(tLv, Con, EMHpEx, SpringHp, RideMHpEx);
                    MaxSp = gGameRuleFunc.CalcMaxSp(tLv, Wis, EMSpEx, SpringSp, 0);

                    if (WL.GameManager)
                    {
                        if (WL.GameManager.MissionGuide)
                        {
                            WL.GameManager.MissionGuide.OnPlayerInfoChangeCheck();
                        }
                    }

                    // SportExp restarts at 0 whenever the level goes up.
                    if (Lv > OLv) SportExp = 0;
                    break;
                case E_AttrKind.Exp:
                    Exp = Num;
                    if (CMainForm.Instance != null)
                    {
                        CMainForm.Instance.RefreshExpBar();
                    }
                    break;
                case E_AttrKind.SkillPot:
                    SkillPot = (ushort)Num;
                    break;
                case E_AttrKind.AttrPot:
                    ushort tmpAttrPot = (ushort)Num;
                    // The red hint shown on level-up is cleared once the new attribute points are
                    // not above the old, meaning they were spent or stayed the same.
                    if (UIHandle.UI_ItemForm.RedHintShow && tmpAttrPot <= AttrPot)
                    {
                        UIHandle.UI_ItemForm.RedHintShow = false;
                    }
                    AttrPot = (ushort)Num;
                    break;
                case E_AttrKind.KillNum:
                    KillNum = Num;
                    break;
                case E_AttrKind.Honor:
                    Honor = (byte)Num;
                    break;
                case E_AttrKind.EAtk:
                    EAtkEx = Num;
                    break;
                case E_AttrKind.EDef:
                    EDefEx = Num;
                    break;
                case E_AttrKind.EMAtk:
                    EMAtkEx = Num;
                    break;
                case E_AttrKind.ESpd:
                    ESpdEx = Num;
                    break;
                case E_AttrKind.EMHp:
                    EMHpEx = Num;
                    MaxHp = gGameRuleFunc.CalcMaxHp(tLv, Con, EMHpEx, SpringHp, RideMHpEx);
                    break;
                case E_AttrKind.EMSp:
                    EMSpEx = Num;
                    MaxSp = gGameRuleFunc.CalcMaxSp(tLv, Wis, EMSpEx, SpringSp, 0);
                    break;
                case E_AttrKind.EMDef:
                    EMDefEx = Num;
                    break;
                case E_AttrKind.Skill:
                    // Skill rows are looked up by ID and stored by Key. A rise from level 0
                    // announces the skill as learned and appends its ID to SkillIDList. A rise
                    // from a higher level announces the new level, and both play the same sound.
                    // Lowering a level leaves the ID in the list.
                    skilldata = DataMgrs.SkillData.FindOne((ushort)(Attr_Param));
                    SkillKey = skilldata.Key;
                    #region 处理当力的技能升级后，属性更新&&施法属性修正
                    int OldLv = Skill[SkillKey].Lv;
                    Skill[SkillKey].Lv = (byte)Num;

                    if (Skill[SkillKey].Lv > OldLv)
                    {
                        if (OldLv == 0)
                        {
                            UIHandle.AC_shortMsgForm.showMsg("学会技能: " + skilldata.Name, 3.0f);
                            SkillIDList.Add((ushort)(Attr_Param));
                        }
                        else
                        {
                            UIHandle.AC_shortMsgForm.showMsg("技能[ " + skilldata.Name + " ]等级上升为: " + Skill[SkillKey].Lv.ToString(), 3.0f);
                        }
                        WL.PlaySEB("wav0150");
                    }
                    #endregion
                    break;
                case E_AttrKind.SkillExp:
                    skilldata = DataMgrs.SkillData.FindOne((ushort)(Attr_Param));
                    SkillKey = skilldata.Key;
                    Skill[SkillKey].Exp = Num;
                    break;
                case E_AttrKind.SpringHp:
                    SpringHp = (ushort)Num;
                    MaxHp = gGameRuleFunc.CalcMaxHp(tLv, Con, EMHpEx, SpringHp, RideMHpEx);
                    break;
                case E_AttrKind.SpringSp:
                    SpringSp = (ushort)Num;
                    MaxSp = gGameRuleFunc.CalcMaxSp(tLv, Wis, EMSpEx, SpringSp, 0);
                    break;
                // These stored values are not what GetAttr returns for the same kinds, since
                // GetAttr computes those.
                case E_AttrKind.Atk:
                    Atk = (ushort)Num;
                    break;
                case E_AttrKind.Def:
                    Def = (ushort)Num;
                    break;
                case E_AttrKind.MAtk:
                    MAtk = (ushort)Num;
                    break;
                case E_AttrKind.MDef:
                    MDef = (ushort)Num;
                    break;
                case E_AttrKind.Spd:
                    Spd = (ushort)Num;
                    break;
                case E_AttrKind.PetAidAtk:
                    RideAtkEx = Num;
                    break;
                case E_AttrKind.PetAidDef:
                    RideDefEx = Num;
                    break;
                case E_AttrKind.PetAidMAtk:
                    RideMAtkEx = Num;
                    break;
                case E_AttrKind.PetAidMDef:
                    RideMDefEx = Num;
                    break;
                case E_AttrKind.PetAidSpd:
                    RideSpdEx = Num;
                    break;
                case E_AttrKind.PetAidMHp:
                    RideMHpEx = Num;
                    MaxHp = gGameRuleFunc.CalcMaxHp(tLv, Con, EMHpEx, SpringHp, RideMHpEx);
                    if (UIHandle.MainForm != null)
                    {
                        UIHandle.MainForm.RefreshHpBar();
                    }
                    // During a fight the status panel also gets the new maximum and current HP for
                    // this player's ID.
                    if (WL.IsFighting && CFightUI.Instance != null && CFightUI.Instance.FightStausUI != null)
                    {
                        CFightUI.Instance.FightStausUI.RefreshMaxHP(ID, MaxHp);
                        CFightUI.Instance.FightStausUI.RefreshHP(ID);
                    }
                    break;
                case E_AttrKind.Degree:
                    Degree = (byte)Num;
                    break;
                case E_AttrKind.Job:
                    Job = (E_CareerType)(byte)Num;
                    break;
            }
        }
        catch (Exception err)
        {
            WL.DebugLog.AddErrLog(this, err);
        }
    }
    #endregion
    #region 任务属性区
    /// <summary>
    /// The setter assigns only when the value differs, and neither property has any side effect.
    /// </summary>
    public bool BolChgMsn
    {
        get { return BolChgMsn1; }
        set
        {
            if (BolChgMsn1 != value)
            {
                BolChgMsn1 = value;
            }
        }
    }
    public bool BolChgBitMsn
    {
        get { return BolChgBitMsn1; }
        set
        {
            if (BolChgBitMsn1 != value)
            {
                BolChgBitMsn1 = value;
            }
        }
    }

    #endregion

    #region 临时材质区
    /// <summary>
    /// Maps a gear ID to a show index: 2 or 1 for the two groups of four IDs, 6 for the larger
    /// group, and 0 for any other ID, including 0. UnFitEquip acts only on the result 2.
    /// </summary>
    public byte IsChangeShow(int Gid)
    {
        byte byShowIdx = 0;
        if (Gid == 0) return byShowIdx;
        switch (Gid)
        {
            case 2331:
            case 3331:
            case 4331:
            case 5331:
                byShowIdx = 2;
                return byShowIdx;
            case 2232:
            case 3232:
            case 4232:
            case 5232:
                byShowIdx = 1;
                return byShowIdx;
            case 2332:
            case 2333:
            case 2334:
            case 2335:
            case 2375:
            case 2376:
            case 2377:
            case 2378:
            case 2379:
            case 3332:
            case 3333:
            case 3334:
            case 3335:
            case 3375:
            case 3376:
            case 3377:
            case 3378:
            case 3379:
            case 4332:
            case 4333:
            case 4334:
            case 4335:
            case 4375:
            case 4376:
            case 4377:
            case 4378:
            case 4379:
            case 5332:
            case 5333:
            case 5334:
            case 5335:
            case 5375:
            case 5376:
            case 5377:
            case 5378:
            case 5379:
                byShowIdx = 6;
                return byShowIdx;
            default:
                return byShowIdx;
        }
    }
    #endregion
    #region 脱装备区
    /// <summary>
    /// Equips the bag item at byThingIdx. It reads the item's properties, takes one out of the bag,
    /// moves the gear in the item's FitType slot into bag slot byThingInsIdx, then fits the new
    /// item. Removal comes first so that, when both indexes name one slot holding a single item,
    /// the slot is empty before the old gear lands there. Non-equipment IDs return before anything
    /// changes.
    /// </summary>
    public void ItemIdxToEquip(byte byThingIdx, byte byThingInsIdx)
    {
        byte byIdx;
        ushort wThingID;

        wThingID = Thing[byThingIdx].ID;
        COneItemData onedata = DataMgrs.ItemData.GetOneItem(wThingID);
        byIdx = onedata.FitType;
        if (!DataMgrs.ItemData.IsEquipItemId(wThingID))
            return;

        // Properties are read from WL.InGamePlayer's bag while the removal uses this instance;
        // Durable and Firing are not passed to FitEquip.
        Cplayer _player = WL.InGamePlayer;
        byte byDamage = _player.Thing[byThingIdx].Damage;
        byte byElm = _player.Thing[byThingIdx].Element;
        byte byElmValue = _player.Thing[byThingIdx].ElementValue;
        ushort wMagicSpareID = _player.Thing[byThingIdx].MagicSparId;
        double dAvailTime = _player.Thing[byThingIdx].AvailTime;
        byte byBeatLv = _player.Thing[byThingIdx].BeatLv;
        byte bySaddleBeatLv = _player.Thing[byThingIdx].SaddleBeatLv;
        ushort wEnhanceLv = _player.Thing[byThingIdx].EnhanceLv;
        byte byDiffer = _player.Thing[byThingIdx].Differ;
        ushort wModeling = _player.Thing[byThingIdx].Modeling;
        DelItemIdx(byThingIdx, 1);

        UnFitEquip(byIdx, byThingInsIdx);
        FitEquip(wThingID, byDamage, byElm, byElmValue, wMagicSpareID,
            dAvailTime, byBeatLv, byDiffer, wModeling, bySaddleBeatLv, wEnhanceLv, true
            );
    }

    /// <summary>
    /// Moves the equipment in slot byEquIdx (0..6) into a bag slot and then clears the equipment
    /// slot. An empty equipment slot is left alone. Durable, Firing and GetItemID reach the bag as
    /// 0.
    /// </summary>
    public void UnFitEquip(byte byEquIdx, byte byThingIdx)
    {
        if (byEquIdx > 6)
            return;

        if (this.Equip[byEquIdx].ID == 0)
            return;
        this.Thing[byThingIdx].AddItem(this.Equip[byEquIdx].ID, 1
            , Equip[byEquIdx].Damage
            , Equip[byEquIdx].Element
            , Equip[byEquIdx].ElementValue
            , Equip[byEquIdx].MagicSparId
            , Equip[byEquIdx].AvailTime
            , 0, 0
            , Equip[byEquIdx].BeatLv
            , Equip[byEquIdx].Differ
            , Equip[byEquIdx].Modeling
            , Equip[byEquIdx].SaddleBeatLv
            , 0
            , Equip[byEquIdx].EnhanceLv
            );
        byte ShowColorIdx = this.IsChangeShow(this.Equip[byEquIdx].ID);
        COneItemData Data;
        switch (ShowColorIdx)
        {
            case 2://物件换色材质
                // When IsChangeShow gives 2, the palette is rebuilt from the top, middle, bottom
                // and weapon colour numbers of the item in equipment slot 2. The colour numbers
                // are chosen by the player's sex.
                if (Equip[ShowColorIdx].ID != 0)
                {
                    Data = DataMgrs.ItemData.GetOneItem(Equip[ShowColorIdx].ID);
                    CHumManage.SeparatePatt(ref this.Pallet, Data.TopColorNo[this.Sex], (int)E_ChangeColor.Top, ShowColorIdx);
                    CHumManage.SeparatePatt(ref this.Pallet, Data.MiddleColorNo[this.Sex], (int)E_ChangeColor.Mid, ShowColorIdx);
                    CHumManage.SeparatePatt(ref this.Pallet, Data.BottomColorNo[this.Sex], (int)E_ChangeColor.Bottom, ShowColorIdx);
                    CHumManage.SeparatePatt(ref this.Pallet, Data.WeaponColorNo[this.Sex], (int)E_ChangeColor.Weapon, ShowColorIdx);
                }
                break;
        }
        this.Equip[byEquIdx].Clear();
    }

    #endregion
    #region 技能区
    /// <summary>
    /// Picks a learned skill ID at random. Random.Range with int arguments excludes the upper
    /// bound, so any index 0..Count-1 can come out. Returns 0 when no skill is learned.
    /// </summary>
    public ushort DebugGetPlayerRandomSkill()
    {
        int iSkillCount = this.SkillIDList.Count;
        if (iSkillCount == 0)
            return 0;
        int iTarIdx = UnityEngine.Random.Range(0, iSkillCount);
        return SkillIDList[iTarIdx];
    }
    #endregion
    #region 制造
    private string tempString = string.Empty;
    private string tempString2 = string.Empty;
    /// <summary>
    /// Computes HaveCoolair once from furniture slots 1..130, and CoolairBeCheck caches it. A value
    /// is added only when it differs from the running total. Example: values 1, 1, 2 give 0 + 1 =
    /// 1, the second 1 is skipped, then 1 + 2 = 3.
    /// </summary>
    public void CheckCoolair()
    {
        if (CoolairBeCheck) return;
        int i;
        byte temp = 0;
        for (i = 1; i <= 130; i++)
        {
            byte SearchCoolair = DataMgrs.ItemData.isCoolAirTool(CUtensilManage.Instance.FurnitureAry[i].ID);
            if (SearchCoolair != 0 && temp != SearchCoolair)
                temp += SearchCoolair;
        }
        HaveCoolair = temp;
        CoolairBeCheck = true;
    }

    /// <summary>
    /// Always returns true.
    /// </summary>
    public bool ServantMakeFlag()
    {
        return true;
    }
    #endregion

    #region FNpc穿装
    /// <summary>
    /// Equips the bag item at byThingIdx on companion byFIdx. Fit types outside 1..6 are refused.
    /// One item leaves the bag, and the companion's current piece in that slot goes back to the
    /// same bag slot. The new piece is then fitted and its info shown.
    /// </summary>
    public void ItemIdxToEquipFNpc(byte byFIdx, byte byThingIdx)
    {
        ushort wThingID;
        byte byDamage;
        byte byElm;
        byte byElmValue;
        ushort wMagicSpareID;
        double dAvailTime;
        byte byBeatLv;
        byte byDiffer;
        ushort wModeling;
        byte bySaddleBeatLv;
        ushort wEnhanceLv;

        wThingID = Thing[byThingIdx].ID;
        byte byIdx = DataMgrs.ItemData.GetFitType(wThingID);
        if (byIdx < 1 || byIdx > 6)
            return;

        byDamage = Thing[byThingIdx].Damage;
        byElm = Thing[byThingIdx].Element;
        byElmValue = Thing[byThingIdx].ElementValue;
        wMagicSpareID = Thing[byThingIdx].MagicSparId;
        dAvailTime = Thing[byThingIdx].AvailTime;
        bySaddleBeatLv = Thing[byThingIdx].SaddleBeatLv;
        wEnhanceLv = Thing[byThingIdx].EnhanceLv;
        byBeatLv = Thing[byThingIdx].BeatLv;
        byDiffer = Thing[byThingIdx].Differ;
        wModeling = Thing[byThingIdx].Modeling;
        DelItemIdx(byThingIdx, 1);
        UnFitEquipFNpc(byFIdx, byIdx, byThingIdx);
        Npc[byFIdx].FitEquip_FNpc(wThingID, byDamage, byElm, byElmValue, wMagicSpareID, dAvailTime, byBeatLv, byDiffer, wModeling, bySaddleBeatLv, wEnhanceLv, true);
        Npc[byFIdx].ShowFitEquipInfo(Npc[byFIdx].Equips[byIdx].ID, E_EquipState.Equip);
    }

    /// <summary>
    /// Fits an item described by its values straight onto the companion. The bag is not touched and
    /// the current piece is not taken off first.
    /// </summary>
    public void ItemIdxToEquipFNpc(byte byFIdx,
        ushort wThingID,
        byte byDamage,
        byte byElm,
        byte byElmValue,
        ushort wMagicSpareID,
        double dAvailTime,
        byte byBeatLv,
        byte byDiffer,
        ushort wModeling,
        byte bySaddleBeatLv,
        ushort wEnhanceLv
        )
    {
        byte byIdx = DataMgrs.ItemData.GetFitType(wThingID);
        if (byIdx < 1 || byIdx > 6)
            return;
        Npc[byFIdx].FitEquip_FNpc(wThingID, byDamage, byElm, byElmValue, wMagicSpareID, dAvailTime, byBeatLv, byDiffer, wModeling, bySaddleBeatLv, wEnhanceLv, true);
    }


    /// <summary>
    /// Returns a companion's equipment in slot byEquIdx (up to 6) to a bag slot and clears it; an
    /// empty slot is left alone. Durable, Firing and GetItemID go to the bag as 0.
    /// </summary>
    public void UnFitEquipFNpc(byte byFIdx, byte byEquIdx, byte byThingIdx)
    {
        if (byEquIdx > 6)
            return;
        if (Npc[byFIdx].Equips[byEquIdx].ID == 0)
            return;
        this.Thing[byThingIdx].AddItem(Npc[byFIdx].Equips[byEquIdx].ID, 1,
            Npc[byFIdx].Equips[byEquIdx].Damage,
            Npc[byFIdx].Equips[byEquIdx].Element,
            Npc[byFIdx].Equips[byEquIdx].ElementValue,
            Npc[byFIdx].Equips[byEquIdx].MagicSparId,
            Npc[byFIdx].Equips[byEquIdx].AvailTime,
            0, 0,
            Npc[byFIdx].Equips[byEquIdx].BeatLv,
            Npc[byFIdx].Equips[byEquIdx].Differ,
            Npc[byFIdx].Equips[byEquIdx].Modeling,
            Npc[byFIdx].Equips[byEquIdx].SaddleBeatLv,
            0,
            Npc[byFIdx].Equips[byEquIdx].EnhanceLv
            );
        Npc[byFIdx].Equips[byEquIdx].Clear();
    }

    /// <summary>
    /// Starts fishing for the in-game player after checks for already fishing, fighting, being in a
    /// team, moving, running a stall, bathing and riding. Each failed check shows a message except
    /// bathing. fs packs FishIdx and FishKind as one character each for the request.
    /// </summary>
    public void DoFishing()
    {
        string fs = string.Empty;
        Cplayer _player = WL.InGamePlayer;
        if (_player == null)
        {
            return;
        }
        if (_player.Role == null)
        {
            return;
        }
        if (_player.isDoFishing)
        {
            UIHandle.AC_shortMsgForm.showMsg("你(妳)已正在钓鱼了", 2f);
            return;
        }
        if (_player.War_Style != E_WarStyle.None)
        {
            UIHandle.AC_shortMsgForm.showMsg("战斗中，无法钓鱼", 2f);
            return;
        }
        if (_player.TeamStatus != E_TeamStatus.Lonely)
        {
            UIHandle.AC_shortMsgForm.showMsg("请先离开组队，才可以钓鱼", 2f);
            return;
        }
        if (!_player.Arrive)
        {
            UIHandle.AC_shortMsgForm.showMsg("请先停下来，才可以钓鱼", 2f);
            return;
        }
        if (_player.isVender || _player.isStallPet || _player.isStallUtensil)
        {
            UIHandle.AC_shortMsgForm.showMsg("请先结束摆摊，才可以钓鱼", 2f);
            return;
        }
        if (_player.IsBath)
        {
            return;
        }
        if (_player.isRiding)
        {
            UIHandle.AC_shortMsgForm.showMsg("骑乘时不可使用!", 2f);
            return;
        }
        fs = CBaseConnect.ByteToChar(_player.FishIdx) + CBaseConnect.ByteToChar(_player.FishKind);
        Vector3 bxy = gGameRuleFunc.MapToBlockPos(_player.Role.transform.localPosition.x, _player.Role.transform.localPosition.y);
        int bx = Mathf.CeilToInt(bxy.x);
        int by = Mathf.CeilToInt(bxy.y);

        // On a traffic tool, fishing needs a sea-type tool and a Sea block under the player. On
        // foot the player must stand on a BLOCK_NONE block; on any other block nothing happens and
        // no message shows.
        if (_player.isTrafficTool != 0 && _player.Traffic != null)
        {
            if (_player.Traffic.WayKind == E_TrafficWay.Sea && CMap.GetBlock(bx, by) == E_Block.Sea)
            {
                _player.isDoFishing = true;
                WL.GameManager.FConnect.SedMessage((byte)E_CSCode.Normal, (byte)E_CSNormalCode.DO_FISHING, fs);
            }
            else
            {
                UIHandle.AC_shortMsgForm.showMsg("请先收起交通工具，才可以钓鱼", 2f);
            }
        }
        else if (CMap.GetBlock(bx, by) == E_Block.BLOCK_NONE)
        {
            // Scans a 14 x 14 block area, from 6 blocks before to 7 after the player on each axis,
            // and uses the first Sea block found.
            for (int a = bx - 6; a <= bx + 7; a++)
            {
                for (int b = by - 6; b <= by + 7; b++)
                {
                    if (CMap.GetBlock(a, b) == E_Block.Sea)
                    {
                        _player.Role.SetPose(E_Pose.Sit);
                        // Turns the player toward the found block by converting block coordinates
                        // to map coordinates at 20 per block. Example: block (11, 4) gives (200,
                        // 60).
                        _player.Direction2(((a - 1) * 20), ((b - 1) * 20));
                        _player.isDoFishing = true;
                        WL.GameManager.FConnect.SedMessage((byte)E_CSCode.Normal, (byte)E_CSNormalCode.DO_FISHING, fs);
                        return;
                    }
                }
            }
            // When no sea block lies within the area, the fish index and kind are cleared after
            // the message.
            UIHandle.AC_shortMsgForm.showMsg("四周无可钓鱼的地方，无法钓鱼", 2f);
            _player.FishKind = 0;
            _player.FishIdx = 0;
        }
    }

    /// <summary>
    /// The stop request goes to the server first, and the local fishing state is then cleared
    /// whether or not a role exists.
    /// </summary>
    public void UnDoFishing()
    {
        WL.GameManager.FConnect.SedMessage((byte)E_CSCode.Normal, (byte)E_CSNormalCode.UNDO_FISHING, string.Empty);
        FishKind = 0;
        FishIdx = 0;
        isDoFishing = false;
        if (Role != null)
        {
            Role.SetFishingRodActive(null, false);
        }
    }
    #endregion

    #region 金钱区

    /// <summary>
    /// Refuses any amount that would take carried gold past 9,999,999, and Gold is then left
    /// unchanged. Example: Gold 9,999,000 with iVal 1,500 fails, since only 999 fit. The write goes
    /// through the Gold setter, so the forms refresh.
    /// </summary>
    public bool AddGold(int iVal)
    {
        if (9999999 - Gold < iVal)
        {
            return false;
        }
        Gold += iVal;
        return true;
    }

    /// <summary>
    /// Fails when Gold is less than iVal. An exact amount leaves 0.
    /// </summary>
    public bool DelGold(int iVal)
    {
        if (Gold < iVal)
        {
            return false;
        }
        Gold -= iVal;
        return true;
    }

    /// <summary>
    /// Uses the same 9,999,999 cap as AddGold but only reports the result.
    /// </summary>
    public bool IsOverMaxGold(int iVal)
    {
        return iVal > (9999999 - Gold);
    }

    /// <summary>
    /// Caps sale gold at 2,000,000,000, below int.MaxValue, so adding a positive iVal that passes
    /// the check cannot overflow.
    /// </summary>
    public bool AddSaleGold(int iVal)
    {
        if (2000000000 - this.SaleGold < iVal)
        {
            return false;
        }
        this.SaleGold += iVal;
        return true;
    }

    public bool DelSaleGold(int iVal)
    {
        if (this.SaleGold < iVal)
        {
            return false;
        }
        this.SaleGold -= iVal;
        return true;
    }

    /// <summary>
    /// Uses the same 9,999,999 cap as carried gold. The write goes through BankGold, which
    /// refreshes the bank form.
    /// </summary>
    public bool AddBankGold(int iVal)
    {
        if (9999999 - BankGold < iVal)
        {
            return false;
        }
        else
        {
            BankGold += iVal;
            return true;
        }

    }

    public bool DelBankGold(int iVal)
    {
        if (BankGold < iVal)
        {
            return false;
        }
        else
        {
            BankGold -= iVal;
            return true;
        }

    }


    #endregion
    #region 额外包包区
    /// <summary>
    /// Reads one mode byte when any remains. Mode 0 keeps HasInnScene, 1 sets it, and any other
    /// value clears it.
    /// </summary>
    public void RevHaveInnScene(string strPacket, ref int iPos)
    {
        if (iPos >= strPacket.Length)
        {
            return;
        }
        byte mode = (byte)CBaseConnect.PacketReadOne(strPacket, E_PacketReadType.eByte, ref iPos);
        if (mode == 0)
        {
            return;
        }
        else if (mode == 1)
        {
            this.HasInnScene = true;
        }
        else
        {
            this.HasInnScene = false;
        }
    }

    /// <summary>
    /// Works out from the current scene whether the player is on spring ground and makes the player
    /// visible.
    /// </summary>
    public void CheckSpring()
    {
        if (WL.GameManager == null) return;
        isSpringGround = gGameRuleFunc.CheckIsSpringGround(SceneNum);
        IsShowHum = true;
    }

    #endregion
    #region  查询是否是自己的ID区
    public bool IsMe(int iPID)
    {
        return ID == iPID;
    }
    #endregion
    #region 自动运气区
    /// <summary>
    /// Finds the next bag slot after aSeekIdx that holds the item with quantity above 0. Passing
    /// the last result continues the search, and seek values above 49 return 0. For item 34164,
    /// slots that ThingManage does not report as idle are passed over.
    /// </summary>
    public byte FindItem(ushort aItemId, byte aSeekIdx = 0)
    {
        if ((aSeekIdx < 0) || (aSeekIdx > 49))
        {
            return 0;
        }
        for (int i = aSeekIdx + 1; i <= 50; i++)
        {
            if ((this.Thing[i].ID == aItemId) && (this.Thing[i].Quant > 0))
            {
                if (this.Thing[i].ID == 34164 && !WL.GameManager.ThingManage.ThingIsIdle(i))
                    continue;
                return (byte)i;
            }
        }
        return 0;
    }

    /// <summary>
    /// Sums the quantities of every bag slot 1..50 that holds the ID, and returns 0 when none does.
    /// </summary>
    public int GetItemQuant(ushort wItemID)
    {
        int iQuant = 0;
        for (int k = 1; k <= 50; k++)
        {
            if (Thing[k].ID.Equals(wItemID))
            {
                iQuant += Thing[k].Quant;
            }
        }
        return iQuant;
    }
    #endregion

    #region 磨刀石魔法瓶区

    /// <summary>
    /// When an in-game player exists, the kind, index and value fields are read before any branch,
    /// so the packet position advances the same way for every kind. Kind 1 adds the value to a bag
    /// slot's durability. Kind 2 stores a saved number, with indexes 1 and 3 going to entry 1 and
    /// indexes 2 and 4 going to entry 2. Kind 3 sets durability outright.
    /// </summary>
    public void RevUseMagicBottle(string strPacket, ref int iPos)
    {
        Cplayer _player = WL.InGamePlayer;
        if (_player == null)
        {
            return;
        }
        byte kind = CBaseConnect.PacketReadOne<byte>(strPacket, ref iPos, 0);
        byte idx = CBaseConnect.PacketReadOne<byte>(strPacket, ref iPos, 0);
        int val = CBaseConnect.PacketReadOne<int>(strPacket, ref iPos, 0);
        switch (kind)
        {
            case 1:
                // Bag indexes outside the array are ignored, and no sound plays for them.
                if (idx >= WL.InGamePlayer.Thing.Length)
                {
                    break;
                }
                WL.InGamePlayer.Thing[idx].Durable += val;
                WL.PlaySEB("wav0152");
                Game.Logic.Flags.AutoPlay.IsSendEat = false;
                break;
            case 2:
                switch (idx)
                {
                    case 1:
                    case 3:
                        WL.InGamePlayer.EMagicBottleSaveNum[1] = val;
                        break;
                    case 2:
                    case 4:
                        WL.InGamePlayer.EMagicBottleSaveNum[2] = val;
                        break;
                }

                // The sound plays only for indexes 1 and 2, although 3 and 4 also store a value.
                if (idx == 1 || idx == 2)
                {
                    WL.PlaySEB("wav0152");
                }

                Game.Logic.Flags.AutoPlay.IsSendEat = false;
                break;
            case 3:
                if (idx < WL.InGamePlayer.Thing.Length)
                {
                    WL.InGamePlayer.Thing[idx].Durable = val;
                }
                break;
        }
    }

    /// <summary>
    /// The remaining fields are read only when the leading ID is this player's, so for another
    /// player's ID the position stops right after the ID. Index 0 names the player; other indexes
    /// name that companion when its ID is positive.
    /// </summary>
    public void RevExpItemMsg(string strPacket, ref int iPos)
    {
        //SendPlayerExpState, ([的ID(INT)    byNps索引位置(BYTE)=00回PLAYER; !0 NPNC索引位置   value(INT)]
        int i = (int)CBaseConnect.PacketReadOne(strPacket, E_PacketReadType.eInt, ref iPos);
        if (i == ID)
        {
            byte idx = (byte)CBaseConnect.PacketReadOne(strPacket, E_PacketReadType.eByte, ref iPos);
            int iValue = (int)CBaseConnect.PacketReadOne(strPacket, E_PacketReadType.eInt, ref iPos);

            switch (idx)
            {
                case 0:
                    WL.GameManager.FlyMsgManager.AddMsg(Name + "增加经验值" + iValue.ToString());
                    break;
                default:
                    if (Npc[idx].ID > 0)
                    {
                        WL.GameManager.FlyMsgManager.AddMsg(Npc[idx].Name + "增加经验值" + iValue.ToString());
                    }
                    break;
            }
        }
    }

    /// <summary>
    /// Handles extra-space notices by mode. Modes 1 and 2 switch paid bank access, and modes 3 and
    /// 4 switch paid inn access, toggling the inn grey cover only on a real change. Modes 5 to 7
    /// report the space contract and set isUseRoomCompact, and mode 10 reports the time limit.
    /// tempString and tempString2 are scratch buffers rebuilt for each message.
    /// </summary>
    public void RevSpaceFlag(string strPacket, ref int iPos)
    {
        //AP(74)AQ(120)
        byte mode = (byte)CBaseConnect.PacketReadOne(strPacket, E_PacketReadType.eByte, ref iPos);
        switch (mode)
        {
            case 1://开启银行 
                this.ExtraPayToGetBank = true;
                break;
            case 2://禁用银行
                this.ExtraPayToGetBank = false;
                break;
            case 3://开启旅店
                if (!this.ExtraPayToGetInn && UIHandle.INNForm != null)//如果原来是关着的就设置状态
                {
                    UIHandle.INNForm.ShowAllGreyCover(false);
                }
                this.ExtraPayToGetInn = true;
                break;
            case 4://禁用旅店
                if (this.ExtraPayToGetInn && UIHandle.INNForm != null)
                {
                    UIHandle.INNForm.ShowAllGreyCover(true);
                }
                this.ExtraPayToGetInn = false;
                break;
            case 5:
                this.isUseRoomCompact = false;
                this.tempString = string.Empty;
                this.tempString2 = string.Empty;
                // The type byte is split into the values 4, 2 and 1 by repeated subtraction, and
                // any remainder gives the last entry. Example: 6 takes the 4 and 2 branches and
                // leaves 0.
                byte ExtraPayToGetBagType = (byte)CBaseConnect.PacketReadOne(strPacket, E_PacketReadType.eByte, ref iPos);
                if (ExtraPayToGetBagType - 4 >= 0)
                {
                    if (!string.IsNullOrEmpty(this.tempString))
                    {
                        this.tempString += ",";
                    }
                    this.tempString = "帐蓬";
                    ExtraPayToGetBagType -= 4;
                }
                if (ExtraPayToGetBagType - 2 >= 0)
                {
                    if (!string.IsNullOrEmpty(this.tempString))
                    {
                        this.tempString += ",";
                    }
                    this.tempString += "旅店";
                    ExtraPayToGetBagType -= 2;
                }
                if (ExtraPayToGetBagType - 1 >= 0)
                {
                    if (!string.IsNullOrEmpty(this.tempString))
                    {
                        this.tempString += ",";
                    }
                    this.tempString += "仓储员";
                    ExtraPayToGetBagType -= 1;
                }
                if (ExtraPayToGetBagType != 0)
                {
                    if (!string.IsNullOrEmpty(this.tempString))
                    {
                        this.tempString += ",";
                    }
                    this.tempString += "车库";
                }
                // SpaceF is in hours. Example: 50 gives 50 / 24 = 2 days and 50 % 24 = 2 hours,
                // while 0 gives the under-one-hour text.
                int SpaceF = (int)CBaseConnect.PacketReadOne(strPacket, E_PacketReadType.eInt, ref iPos);
                int SpaceT = SpaceF / 24;
                int SpaceFH = SpaceF % 24;
                if (SpaceT > 0)
                {
                    this.tempString2 = SpaceT + "天";
                }
                if (SpaceFH > 0)
                {
                    this.tempString2 = this.tempString2 + SpaceFH + "时";
                }
                if (SpaceT <= 0 && SpaceFH <= 0)
                {
                    this.tempString2 = "1小时内";
                }
                if (!string.IsNullOrEmpty(this.tempString))
                {
                    this.tempString = "额外空间: (" + this.tempString + ") 已开启, 有效时间:" + this.tempString2;
                    UIHandle.ChatMsgForm.Add((byte)E_ChatState.Public, this.tempString, (byte)E_BubbleType.NoKind);
                    this.isUseRoomCompact = true;
                }
                else
                {
                    this.tempString = "提高空间契约使用时效, 有效时间:" + this.tempString2;
                    UIHandle.ChatMsgForm.Add((byte)E_ChatState.Public, this.tempString, (byte)E_BubbleType.NoKind);
                    this.isUseRoomCompact = true;
                }
                break;
            case 6:
                UIHandle.ChatMsgForm.Add((byte)E_ChatState.Public, "加值空间使用期限已到,空间收回", (byte)E_BubbleType.NoKind);
                this.isUseRoomCompact = false;
                break;
            case 7:
                this.tempString = string.Empty;
                // Mode 7 splits the remaining hours the same way and always sets isUseRoomCompact.
                SpaceF = (int)CBaseConnect.PacketReadOne(strPacket, E_PacketReadType.eInt, ref iPos);
                SpaceT = SpaceF / 24;
                SpaceFH = SpaceF % 24;
                if (SpaceT > 0)
                {
                    this.tempString = SpaceT + "天";
                }
                if (SpaceFH > 0)
                {
                    this.tempString = this.tempString + SpaceFH + "时";
                }
                if (SpaceT <= 0 && SpaceFH <= 0)
                {
                    this.tempString = "1小时内";
                }
                this.tempString = "加值空间剩馀使用时间: \n" + this.tempString;
                UIHandle.ChatMsgForm.Add((byte)E_ChatState.Public, this.tempString, (byte)E_BubbleType.NoKind);
                this.isUseRoomCompact = true;
                break;
            case 10:
                UIHandle.MainForm.ChatMsgForm.Add((byte)E_ChatState.Public, "已达空间契约有效时间的上限,无法使用", (byte)E_BubbleType.NoKind);
                break;
        }
    }

    /// <summary>
    /// Goes through the BankGold setter, so the bank form refreshes with the loaded amount.
    /// </summary>
    public void RevInitBankGold(string strPacket, ref int iPos)
    {
        BankGold = CBaseConnect.PacketReadOne<int>(strPacket, ref iPos, 0);
    }

    #endregion

    #region 检查技能区
    /// <summary>
    /// Uses companion index 0, which checks all four companions when the kind is not Player.
    /// </summary>
    public bool CheckOwnSkill(E_AdvSettingKind eAdvSettingKind, ushort wID, bool bShowMsg = true)
    {
        int iNpcIdx = 0;
        return CheckOwnSkill(eAdvSettingKind, wID, iNpcIdx, bShowMsg);
    }
    /// <summary>
    /// Returns true when the player, for the Player kind, or a companion owns skill wID, and shows
    /// a hint otherwise when bShowMsg is set. For the player, the role's first skill counts as the
    /// normal attack, the normal attack and ID 0 are always accepted, and other IDs must be in
    /// SkillIDList. For companions, a normal attack with index 1..4 is always accepted; otherwise
    /// index 0 checks all four companions through NpcData.FindNpcSkill, and 1..4 checks one.
    /// </summary>
    public bool CheckOwnSkill(E_AdvSettingKind eAdvSettingKind, ushort wID, int iNpcIdx, bool bShowMsg = true)
    {		//有玩家所拥有的技能: true；没有: false
        bool bDo = false;
        bool bRetBuf = false;
        bool bNpcSkillEquWeaponID = false;
        ushort iOrigID = wID;

        //检查主人
        if (eAdvSettingKind == E_AdvSettingKind.Player)
        {
            if (DataMgrs.SkillData.FindRoleFirstSkill(Sex, HeadStyle) == wID)//判断是否性别初始技能
            {
                wID = (ushort)E_BScWord.SkNormalSw;
            }
            if (wID == 0 || wID == (ushort)E_BScWord.SkNormalSw)
            {//有帐号所拥有的武器技能: 技能正常；没装备: 技能回归正常
                // For the normal attack, the skill tied to the weapon kind is looked up, but the
                // result is true whether or not a weapon is equipped.
                ushort wEquItem = Equip[(int)E_EquipIdx.Weapon].ID;
                COneItemData data = DataMgrs.ItemData.GetOneItem(wEquItem);
                iOrigID = gGameRuleFunc.GetNormalSkill(data.Kind, 0);
                bDo = true;
                bRetBuf = true;
            }
            if (!bDo)
            {
                for (int i = 0; i < SkillIDList.Count; i++)
                {
                    if (SkillIDList[i] == wID)
                    {
                        bDo = true;
                        bRetBuf = true;
                        break;
                    }
                }
            }
            if (!bDo)
            {
                if (bShowMsg)
                {
                    UIHandle.AC_shortMsgForm.showMsg("请选择玩家所拥有的技能", 2f);
                }
                return bRetBuf;
            }
            wID = iOrigID;				//技能是玩家所拥有的，改成原来 技能
        }
        else//检查宠物
        {
            //宠物武技能正常
            if (iNpcIdx > 0 && iNpcIdx <= 4 && wID == (ushort)E_BScWord.SkNormalSw)
            {
                ushort wEquItem = Npc[iNpcIdx].Equips[(int)E_EquipIdx.Weapon].ID;
                if (wEquItem > 0)
                {
                    COneItemData data = DataMgrs.ItemData.GetOneItem(wEquItem);
                    wID = gGameRuleFunc.GetNormalSkill(data.Kind, (int)E_EquipState.Equip);
                }
                else
                {
                    // Without a weapon, the normal skill comes from the companion's data row: its
                    // hang kind when NpcKind is 1, its weapon and body kind when NpcKind is 0.
                    COneNpcData data = DataMgrs.NpcData.FindOne(Npc[iNpcIdx].ID);
                    if (data.NpcKind == 1)
                    {
                        if (data.HangKind == 0) wID = 10023;
                        if (data.HangKind == 1 || data.HangKind == 2) wID = 10010;
                    }
                    else if (data.NpcKind == 0)
                    {
                        wID = gGameRuleFunc.GetNormalSkill(data.Weapon, data.BodyKind);
                    }
                }
                bNpcSkillEquWeaponID = true;
                bDo = true;
                bRetBuf = true;
            }

            if (!bNpcSkillEquWeaponID)				//不检查装备武器
            {
                if (iNpcIdx == 0)						//四宠都检查
                {
                    for (int i = 1; i <= 4; i++)
                    {
                        if (Npc[i] == null) continue;
                        if (DataMgrs.NpcData.FindNpcSkill(Npc[i].ID, wID) > 0)
                        {
                            bNpcSkillEquWeaponID = true;
                            bDo = true;
                            bRetBuf = true;
                            break;
                        }
                    }
                }
                else if (iNpcIdx > 0 && iNpcIdx <= 4)
                {   //只检查一只宠物
                    // A missing companion at the chosen index returns false without a message.
                    if (Npc[iNpcIdx] == null) return bRetBuf;
                    if (DataMgrs.NpcData.FindNpcSkill(Npc[iNpcIdx].ID, wID) > 0)
                    {
                        bNpcSkillEquWeaponID = true;
                        bDo = true;
                        bRetBuf = true;
                    }
                }
            }
            if (!bDo)
            {
                if (bShowMsg)
                {
                    UIHandle.AC_shortMsgForm.showMsg("请选择宠物所拥有的技能", 2f);
                }
                return bRetBuf;
            }
        }
        return bRetBuf;
    }
    #endregion
    #region 讯息区
    /// <summary>
    /// Dispatches server notices by a result byte. 5 reports a location failure; 6 and 7 broadcast
    /// a name and open the advertisement form when the ID is this player's. 8 and 11 show an item
    /// enhancement level, 9 a timed item notice, and 10 a maintenance notice converted to
    /// simplified text. For names, a byte read first gives the length of the characters that
    /// follow.
    /// </summary>
    public void RevMsg(string strPacket, ref int iPos)
    {
        byte MsgType = 0;
        string content = string.Empty;
        int iTarID = 0;
        ushort itemID = 0;
        byte Lv = 0;
        Cplayer _player = WL.InGamePlayer;
        byte result = (byte)CBaseConnect.PacketReadOne(strPacket, E_PacketReadType.eByte, ref iPos);
        switch (result)
        {
            case 5://无法定位
                UIHandle.AC_shortMsgForm.showMsg("使用传送功能进入游乐场者无法定位", 4f);
                break;
            case 6://创角讯息广播
                iTarID = CBaseConnect.PacketReadOne<int>(strPacket, ref iPos, 0);
                MsgType = CBaseConnect.PacketReadOne<byte>(strPacket, ref iPos, 0);
                content = GTransWordsFunc.GetString(
                          (byte[])CBaseConnect.PacketReadOne(strPacket, E_PacketReadType.eCharArray, ref iPos, MsgType)
                          , true);
                UIHandle.AC_shortMsgForm.showMsg(string.Format("「{0:S}」创造角色成功", content), 4f);
                if (_player != null && _player.ID == iTarID)
                {
                    if (WL.GameManager != null && WL.GameManager.AdvertisementManager != null)
                        WL.GameManager.AdvertisementManager.mbOpenForm = true;
                }
                break;
            case 7://玩家进入游戏的广播
                iTarID = CBaseConnect.PacketReadOne<int>(strPacket, ref iPos, 0);
                MsgType = CBaseConnect.PacketReadOne<byte>(strPacket, ref iPos, 0);
                content = GTransWordsFunc.GetString(
                          (byte[])CBaseConnect.PacketReadOne(strPacket, E_PacketReadType.eCharArray, ref iPos, MsgType)
                          , true);
                UIHandle.AC_shortMsgForm.showMsg(string.Format("玩家「{0:S}」进入游戏", content), 4f);
                if (_player != null && _player.ID == iTarID)
                {
                    if (WL.GameManager != null && WL.GameManager.AdvertisementManager != null)
                        WL.GameManager.AdvertisementManager.mbOpenForm = true;
                }
                break;
            case 8://装备经过强化处理
                itemID = CBaseConnect.PacketReadOne<ushort>(strPacket, ref iPos, 0);
                Lv = CBaseConnect.PacketReadOne<byte>(strPacket, ref iPos, 0);
                content = DataMgrs.ItemData.GetName(itemID);
                if (!string.IsNullOrEmpty(content))
                {
                    content = content + "强化到+" + Lv.ToString();
                    UIHandle.AC_shortMsgForm.showMsg(content, 1.0f);
                }
                break;
            case 9: //磨刀石和魔法瓶时效通知
                itemID = CBaseConnect.PacketReadOne<ushort>(strPacket, ref iPos, 0);
                if (itemID > 0)
                {
                    string itemname = DataMgrs.ItemData.GetName((ushort)E_BScWord.SpiritualOfChange);
                    string msg = g_Func.GetTrainRemainTimeMsg(itemID);
                    msg = itemname + "有效时间为：" + msg;
                    UIHandle.AC_shortMsgForm.showMsg(msg, 2f);
                }
                break;
            case 10://设置公告信息
                // The notice fields are read only when the maintenance form exists, so without it
                // the position does not move past them.
                if (UIHandle.MaintainForm != null)
                {
                    MsgType = CBaseConnect.PacketReadOne<byte>(strPacket, ref iPos, 0);
                    content = GTransWordsFunc.GetString((byte[])CBaseConnect.PacketReadOne(strPacket, E_PacketReadType.eCharArray, ref iPos, MsgType), false);
                    content = content.Replace("\\n", "\n");
                    UIHandle.MaintainForm.mbShowMSMsg = true;
                    GBig5Fun.Instance.TryToSimplified(ref content);
                    UIHandle.MaintainForm.mMsg = content;
                    UIHandle.MaintainForm.Appear();
                }
                break;
            case 11://装备经过裂解处理
                itemID = CBaseConnect.PacketReadOne<ushort>(strPacket, ref iPos, 0);
                Lv = CBaseConnect.PacketReadOne<byte>(strPacket, ref iPos, 0);
                content = DataMgrs.ItemData.GetName(itemID);
                if (!string.IsNullOrEmpty(content))
                {
                    content = content + "强化到+" + Lv.ToString();
                    UIHandle.AC_shortMsgForm.showMsg(content, 1.0f);
                }
                break;

        }
    }

    #endregion
    #region 波比勇者的选择区
    /// <summary>
    /// Stores the state byte, then reads the remaining time only for packets of 3 or more
    /// characters. More than 4 characters are read as an int, and otherwise the time is one byte.
    /// State 1 shows hours and minutes, with 0 minutes meaning the cap was hit; state 2 with time 1
    /// reports the end. Example: 135 minutes gives 135 / 60 = 2 hours and 135 - 120 = 15 minutes.
    /// </summary>
    public void UpdateExpDBUse(string strPacket, ref int iPos)
    {//SendExpDBUseState,[是否有PK加倍状态(BYTE0/1)]{[是否使用PK经验加倍状态(BYTE,0=通知后续数值;1=已开启；2=关闭);剩馀累积时间 byte8bit或int16bit}
        byte Key = (byte)CBaseConnect.PacketReadOne(strPacket, E_PacketReadType.eByte, ref iPos);
        isExpDBUse = Key;
        if (strPacket.Length < 3)//客户端规定了只有到3个位数的时候才处理
        {
            if (UIHandle.MainForm != null)
            {
                UIHandle.MainForm.RefreshPowerUpListBtn();
            }
            return;
        }
        int iTimeRegAlTotalMinute = 0;
        if (strPacket.Length > 4)
        {
            iTimeRegAlTotalMinute = (int)CBaseConnect.PacketReadOne(strPacket, E_PacketReadType.eInt, ref iPos);
        }
        else
        {
            iTimeRegAlTotalMinute = (byte)CBaseConnect.PacketReadOne(strPacket, E_PacketReadType.eByte, ref iPos);
        }
        switch (Key)
        {
            case 1:
                switch (iTimeRegAlTotalMinute)
                {
                    case 0:
                        UIHandle.AC_shortMsgForm.showMsg("经验值加倍状态累计时间达到上限！", 1.5f);
                        break;
                    default:
                        int ihour = iTimeRegAlTotalMinute / 60;
                        int iminute = iTimeRegAlTotalMinute - (ihour * 60);
                        string msg = string.Empty;
                        if (ihour != 0)
                        { msg = "经验值加倍状态剩馀时间：" + ihour + "时" + iminute + "分"; }
                        else { msg = "经验值加倍状态剩馀时间：" + iminute + "分"; }
                        if (UIHandle.MainForm != null && UIHandle.MainForm.IsShowPowerList)
                        {
                            UIHandle.MainForm.AddPowerUpList(E_PowerType.PuSa, msg);
                        }
                        else
                        {
                            UIHandle.AC_shortMsgForm.showMsg(msg, 1.5f);
                        }
                        break;
                }
                break;
            case 2:
                switch (iTimeRegAlTotalMinute)
                {
                    case 1:
                        UIHandle.AC_shortMsgForm.showMsg("经验值加倍状态消失！", 1.5f);
                        break;
                }
                break;
        }
        if (UIHandle.MainForm != null)
        {
            UIHandle.MainForm.RefreshPowerUpListBtn();
        }

    }

    /// <summary>
    /// Modes 0 and 2 clear isUseLuckyGrass, 1 sets it and shows the time left, 3 reports the cap,
    /// and 4 shows the time left without changing the flag. Only modes 1 and 4 read a time, in
    /// minutes. Example: 90 gives 1 hour 30 minutes.
    /// </summary>
    public void RevLuckyGrassData(string strPacket, ref int iPos)
    {
        byte mode = (byte)CBaseConnect.PacketReadOne(strPacket, E_PacketReadType.eByte, ref iPos);
        int val = 0;
        int ihour = 0;
        int iminute = 0;
        switch (mode)
        {
            case 0:
                isUseLuckyGrass = false;
                break;
            case 1:
                val = (int)CBaseConnect.PacketReadOne(strPacket, E_PacketReadType.eInt, ref iPos);
                iminute = val % 60;
                ihour = val / 60;
                isUseLuckyGrass = true;
                string msg2 = string.Empty;
                if (ihour != 0)
                {
                    msg2 = "幸运草时效剩馀时间：" + ihour + "时" + iminute + "分";
                }
                else
                {
                    msg2 = "幸运草时效剩馀时间：" + iminute + "分";
                }
                if (UIHandle.MainForm != null && UIHandle.MainForm.IsShowPowerList)
                {
                    UIHandle.MainForm.AddPowerUpList(E_PowerType.LuckyGrass, msg2);
                }
                else
                {
                    UIHandle.AC_shortMsgForm.showMsg(msg2, 1.3f);
                }

                break;
            case 2:
                isUseLuckyGrass = false;
                UIHandle.AC_shortMsgForm.showMsg("幸运草时效过了" + iminute + "分", 1.3f);
                break;
            case 3:
                UIHandle.AC_shortMsgForm.showMsg("超过幸运草可累积时数" + iminute + "分", 1.3f);
                break;
            case 4:
                val = (int)CBaseConnect.PacketReadOne(strPacket, E_PacketReadType.eInt, ref iPos);
                iminute = val % 60;
                ihour = val / 60;
                msg2 = string.Empty;
                if (ihour != 0)
                {
                    msg2 = "幸运草时效剩馀时间：" + ihour + "时" + iminute + "分";
                }
                else
                {
                    msg2 = "幸运草时效剩馀时间：" + iminute + "分";
                }
                if (UIHandle.MainForm != null && UIHandle.MainForm.IsShowPowerList)
                {
                    UIHandle.MainForm.AddPowerUpList(E_PowerType.LuckyGrass, msg2);
                }
                else
                {
                    UIHandle.AC_shortMsgForm.showMsg(msg2, 1.3f);
                }
                break;
        }
        if (UIHandle.MainForm != null)
        {
            UIHandle.MainForm.RefreshPowerUpListBtn();
        }
    }

    /// <summary>
    /// Uses the same length rule as UpdateExpDBUse, but a packet under 3 characters returns without
    /// refreshing the power-up button. State 1 shows the minutes left, and state 2 reports the cap
    /// when the time is 0 and the end of the effect otherwise.
    /// </summary>
    public void UpdateSIUse(string strPacket, ref int iPos)
    {
        //SendSIUseState,[是否有温泉包效果(byte)]{[温泉包累积时间 byte 8 or int 16 bit]}
        byte Key = (byte)CBaseConnect.PacketReadOne(strPacket, E_PacketReadType.eByte, ref iPos);
        isSIUse = Key;
        if (strPacket.Length < 3) return;

        int timeint = 0;
        if (strPacket.Length > 4)
        {
            // In the long form up to two trailing bytes are read and discarded, each only while
            // characters remain, which moves the position past them.
            timeint = (int)CBaseConnect.PacketReadOne(strPacket, E_PacketReadType.eInt, ref iPos);
            //AP(82)AQ(124)
            if (iPos < strPacket.Length)
            {
                CBaseConnect.PacketReadOne(strPacket, E_PacketReadType.eByte, ref iPos);
            }
            if (iPos < strPacket.Length)
            {
                CBaseConnect.PacketReadOne(strPacket, E_PacketReadType.eByte, ref iPos);
            }
        }
        else
        {
            timeint = (byte)CBaseConnect.PacketReadOne(strPacket, E_PacketReadType.eByte, ref iPos);
        }
        switch (Key)
        {
            case 1:
                if (UIHandle.MainForm != null && UIHandle.MainForm.IsShowPowerList)
                {
                    UIHandle.MainForm.AddPowerUpList(E_PowerType.Spring, "温泉包效果剩馀时间：" + timeint + "分");
                }
                else
                {
                    UIHandle.AC_shortMsgForm.showMsg("温泉包效果剩馀时间：" + timeint + "分", 1.5f);
                }
                break;
            case 2:
                switch (timeint)
                {
                    case 0://温泉包累计时间到上限
                        UIHandle.AC_shortMsgForm.showMsg("温泉包使用已达上限！", 1.5f);
                        break;
                    default://温泉包效用消失
                        UIHandle.AC_shortMsgForm.showMsg("温泉包效用消失！", 1.5f);
                        break;
                }
                break;
        }
        if (UIHandle.MainForm != null)
        {
            UIHandle.MainForm.RefreshPowerUpListBtn();
        }

    }


    /// <summary>
    /// Mode 1 stores the state and multiplier, and mode 2 shows why a potion was refused. Mode 3
    /// stores the state, minutes and multiplier and shows the time left, and mode 4 clears the
    /// multiplier. The power-up button refreshes after every mode.
    /// </summary>
    public void RevExpPotionData(string strPacket, ref int iPos)
    {
        //AP(75)AQ(121)
        byte mode = (byte)CBaseConnect.PacketReadOne(strPacket, E_PacketReadType.eByte, ref iPos);

        int timeint;
        int timeh;
        int timem;
        switch (mode)
        {
            case 1://更新状态
                {
                    isExpDBUse = (byte)CBaseConnect.PacketReadOne(strPacket, E_PacketReadType.eByte, ref iPos);
                    GetExpPotionMul = (byte)CBaseConnect.PacketReadOne(strPacket, E_PacketReadType.eByte, ref iPos);
                }
                break;
            case 2://已经有其他效果了
                {
                    byte Key = (byte)CBaseConnect.PacketReadOne(strPacket, E_PacketReadType.eByte, ref iPos);
                    switch (Key)
                    {
                        case 1://已经有此效果
                            UIHandle.AC_shortMsgForm.showMsg("此物品时效不可重复使用喔", 1.5f);
                            break;
                        case 2://已经有菩萨券效果，要求不能转换
                            UIHandle.AC_shortMsgForm.showMsg("使用经验药水不可使用菩萨卷喔", 1.5f);
                            break;
                    }
                }
                break;
            case 3://获得状态有效时间
                {
                    try
                    {
                        isExpDBUse = (byte)CBaseConnect.PacketReadOne(strPacket, E_PacketReadType.eByte, ref iPos);
                        timeint = (int)CBaseConnect.PacketReadOne(strPacket, E_PacketReadType.eInt, ref iPos);
                        GetExpPotionMul = (byte)CBaseConnect.PacketReadOne(strPacket, E_PacketReadType.eByte, ref iPos);
                        timem = timeint % 60;
                        timeh = timeint / 60;
                        string strMsg = string.Empty;
                        if (timeh != 0)
                        {
                            // The multiplier is shown divided by ten, so a stored 20 displays as
                            // 2.
                            strMsg = (GetExpPotionMul / 10f).ToString() + "倍经验药水剩馀时间：" + timeh + "时" + timem + "分";
                        }
                        else
                        {
                            strMsg = (GetExpPotionMul / 10f).ToString() + "倍经验药水剩馀时间：" + timem + "分";
                        }
                        if (UIHandle.MainForm != null && UIHandle.MainForm.IsShowPowerList)
                        {
                            UIHandle.MainForm.AddPowerUpList(E_PowerType.ExpUp, strMsg);
                        }
                        else
                        {
                            UIHandle.AC_shortMsgForm.showMsg(strMsg, 1.5f);
                        }
                    }
                    catch (Exception err)
                    {
                        WL.DebugLog.AddErrLog(this, err);
                    }
                }
                break;
            case 4://时效过了
                isExpDBUse = (byte)CBaseConnect.PacketReadOne(strPacket, E_PacketReadType.eByte, ref iPos);
                GetExpPotionMul = 0;
                UIHandle.AC_shortMsgForm.showMsg("经验药水时效过了", 1.5f);
                break;
        }
        if (UIHandle.MainForm != null)
        {
            UIHandle.MainForm.RefreshPowerUpListBtn();
        }

    }

    /// <summary>
    /// Mode 1 lists the remaining time for each of five boosted stats, and mode 2 takes the new
    /// packed boost value. When that value is smaller than the old one, each stat with a nonzero
    /// level in the old value is announced as expired. The sound plays only when the info byte is
    /// 1.
    /// </summary>
    public void RevAttrAddPlusResult(string strPacket, ref int iPos)
    {

        byte mode = (byte)CBaseConnect.PacketReadOne(strPacket, E_PacketReadType.eByte, ref iPos);
        string strBuf = string.Empty;
        switch (mode)
        {
            case 1://收到伺服器同意对应要求
                strBuf = string.Empty;
                int iKey;
                ushort wTime;
                int iTimeMin, iTimeHour, iTimeDay;
                string str1 = string.Empty;
                string str2 = string.Empty;
                for (int i = 1; i <= 5; i++)
                {
                    // AnalyseBit reads the level of stat i from AttrAddPlusKind with width 4 and
                    // position 2 + i. The same 2 + i selects the row of gRoleConst.AttrAddPlusAry
                    // for the shown bonus.
                    iKey = Game.Utility.g_Func.AnalyseBit(AttrAddPlusKind, 4, (byte)(2 + i));
                    // A minute word is read for every stat, even one whose level is outside 1..5
                    // and is skipped, so the packet position stays aligned.
                    wTime = (ushort)CBaseConnect.PacketReadOne(strPacket, E_PacketReadType.eWord, ref iPos);
                    if (iKey <= 0 || iKey > 5) continue;
                    str1 = string.Empty;
                    str2 = string.Empty;
                    switch (i)
                    {
                        case 1:
                            str2 = "强化ATK+" + gRoleConst.AttrAddPlusAry[(2 + i), iKey] + ": ";
                            break;
                        case 2:
                            str2 = "强化DEF+" + gRoleConst.AttrAddPlusAry[(2 + i), iKey] + ": ";
                            break;
                        case 3:
                            str2 = "强化MATK+" + gRoleConst.AttrAddPlusAry[(2 + i), iKey] + ": ";
                            break;
                        case 4:
                            str2 = "强化MDEF+" + gRoleConst.AttrAddPlusAry[(2 + i), iKey] + ": ";
                            break;
                        case 5:
                            str2 = "强化SPD+" + gRoleConst.AttrAddPlusAry[(2 + i), iKey] + ": ";
                            break;
                    }
                    if (wTime > 0)
                    {
                        // Minutes become days, hours and minutes. Example: 1500 gives 25 hours,
                        // which is 1 day, 1 hour and 0 minutes, and the zero minutes are left out
                        // of the text.
                        iTimeHour = wTime / 60;
                        iTimeDay = iTimeHour / 24;
                        iTimeHour = iTimeHour % 24;
                        iTimeMin = wTime % 60;

                        if (iTimeDay != 0)
                        { str1 = str1 + iTimeDay + "天"; }

                        if (iTimeHour != 0)
                        { str1 = str1 + iTimeHour + "小时"; }

                        if (iTimeMin != 0)
                        {
                            if (!string.IsNullOrEmpty(str1))
                            {
                                str1 = str1 + iTimeMin + "分";
                            }
                            else
                            {
                                str1 = iTimeMin.ToString() + "分";
                            }
                        }
                        if (!string.IsNullOrEmpty(str1))
                        {
                            strBuf = strBuf + "\n" + str2 + str1;
                            E_PowerType mE_PowerType = E_PowerType.None;
                            if (UIHandle.MainForm.IsShowPowerList)
                            {
                                switch (i)
                                {
                                    case 1:
                                        mE_PowerType = E_PowerType.AtkUp;
                                        break;
                                    case 2:
                                        mE_PowerType = E_PowerType.DefUp;
                                        break;
                                    case 3:
                                        mE_PowerType = E_PowerType.MAtkUp;
                                        break;
                                    case 4:
                                        mE_PowerType = E_PowerType.MDefUp;
                                        break;
                                    case 5:
                                        mE_PowerType = E_PowerType.SpdUp;
                                        break;
                                }
                                if (UIHandle.MainForm != null && UIHandle.MainForm.IsShowPowerList)
                                {
                                    UIHandle.MainForm.AddPowerUpList(mE_PowerType, str2 + str1);
                                }
                            }
                        }
                    }
                }
                if (!string.IsNullOrEmpty(strBuf))
                {
                    if (!UIHandle.MainForm.IsShowPowerList)
                    {
                        UIHandle.AC_shortMsgForm.showMsg(strBuf, 2f);
                    }
                }
                break;
            case 2://计时结束了
                int iPointX = (int)CBaseConnect.PacketReadOne(strPacket, E_PacketReadType.eInt, ref iPos);
                byte iSEInfo = (byte)CBaseConnect.PacketReadOne(strPacket, E_PacketReadType.eByte, ref iPos);
                if (iPointX < AttrAddPlusKind)
                {
                    strBuf = string.Empty;
                    for (int i = 1; i <= 5; i++)
                    {
                        iKey = Game.Utility.g_Func.AnalyseBit(AttrAddPlusKind, 4, (byte)(2 + i));
                        str2 = string.Empty;
                        if (iKey == 0) continue;
                        switch (i)
                        {
                            case 1:
                                str2 = "强化ATK";
                                break;
                            case 2:
                                str2 = "强化DEF";
                                break;
                            case 3:
                                str2 = "强化MATK";
                                break;
                            case 4:
                                str2 = "强化MDEF";
                                break;
                            case 5:
                                str2 = "强化SPD";
                                break;
                        }
                        UIHandle.AC_shortMsgForm.showMsg(str2 + " 时效已过", 2f);
                    }
                }
                AttrAddPlusKind = iPointX;
                if (iSEInfo == 1)
                {
                    WL.PlaySEB("wav0152");
                }
                if (UIHandle.MainForm != null)
                {
                    UIHandle.MainForm.RefreshPowerUpListBtn();
                }
                break;
        }
    }

    /// <summary>
    /// Key 1 sets the reserve flag and shows the time left, and key 2 sets it quietly. Key 3 clears
    /// it with a message, and key 4 only reports that the effect is already active. Only key 1
    /// reads a time, in minutes.
    /// </summary>
    public void RevReserveExpData(string strPacket, ref int iPos)
    {//AP(77),AQ(123)
        byte Key = (byte)CBaseConnect.PacketReadOne(strPacket, E_PacketReadType.eByte, ref iPos);
        switch (Key)
        {
            case 1:
                isReserveExp = true;
                ushort wTime = (ushort)CBaseConnect.PacketReadOne(strPacket, E_PacketReadType.eWord, ref iPos);
                int ihour = wTime / 60;
                int iminute = wTime % 60;
                string msg = string.Empty;
                if (ihour != 0)
                {
                    msg = "梦守丹剩馀时间：" + ihour + "时" + iminute + "分";
                }
                else
                {
                    msg = "梦守丹剩馀时间：" + iminute + "分";
                }
                if (UIHandle.MainForm != null && UIHandle.MainForm.IsShowPowerList)
                {
                    UIHandle.MainForm.AddPowerUpList(E_PowerType.ReserveExp, msg);
                }
                else
                {
                    UIHandle.AC_shortMsgForm.showMsg(msg, 1.5f);
                }

                break;
            case 2:
                isReserveExp = true;
                break;
            case 3:
                isReserveExp = false;
                UIHandle.AC_shortMsgForm.showMsg("梦守丹时效过了", 1.5f);
                break;
            case 4:
                UIHandle.AC_shortMsgForm.showMsg("已有此效果使用中", 1.5f);
                break;
        }
        if (UIHandle.MainForm != null)
        {
            UIHandle.MainForm.RefreshPowerUpListBtn();
        }
    }

    #endregion
    #region 领取佣兵提示撒区
    public void RevMercenaryMsg(string strPacket, ref int iPos)
    {
        // The contract time is in minutes. Example: 1530 gives 25 hours, so 1 day and 1 hour, with
        // 30 minutes joined after. A time of 0 builds an empty text, which clears isMercenary and
        // shows nothing.
        ushort ExpKey = (ushort)CBaseConnect.PacketReadOne(strPacket, E_PacketReadType.eWord, ref iPos);
        int iTimeHour = ExpKey / 60;
        int iTimeDay = iTimeHour / 24;
        iTimeHour = iTimeHour % 24;
        int iTimeMinute = ExpKey % 60;

        string str = string.Empty;
        if (iTimeDay != 0)
        {
            str += iTimeDay + "天";
        }
        if (iTimeHour != 0)
        {
            str += iTimeHour + "小时";
        }
        if (iTimeMinute != 0)
        {
            if (!string.IsNullOrEmpty(str))
            {
                str += "又" + iTimeMinute + "分";
            }
            else
            {
                str = iTimeMinute.ToString() + "分";
            }
        }
        if (!string.IsNullOrEmpty(str))
        {
            if (UIHandle.MainForm != null && UIHandle.MainForm.IsShowPowerList)
            {
                UIHandle.MainForm.AddPowerUpList(E_PowerType.Mercenary, "佣兵有效时间: " + str);
            }
            else
            {
                UIHandle.AC_shortMsgForm.showMsg("佣兵有效时间: " + str, 2f);
            }
            isMercenary = true;
        }
        else
        {
            isMercenary = false;
        }
        if (UIHandle.MainForm != null)
        {
            UIHandle.MainForm.RefreshPowerUpListBtn();
        }

    }

    #endregion

    #region 木人训练营真实经验增加時间数请求区

    /// <summary>
    /// 木人训练营时间经验请求反馈
    /// </summary>
    public void RevWoodManExpTime(string strPacket, ref int iPos)
    {
        // The server sends seconds, and the shown minutes round up. Example: 61 seconds gives
        // ceil(61 / 60) = 2 minutes, and anything under 60, including 0, shows as 1 minute.
        miWoodManExpSecTime = CBaseConnect.PacketReadOne<int>(strPacket, ref iPos, 0);
        bool bShow = CBaseConnect.PacketReadOne<bool>(strPacket, ref iPos, 0);
        string msg = string.Empty;
        if (miWoodManExpSecTime >= 60)
        {
            msg = Game.Utility.g_Func.GetTrainRemainTimeMsg(Mathf.CeilToInt(miWoodManExpSecTime / 60f));//向上转型成分钟
        }
        else
        {
            msg = Game.Utility.g_Func.GetTrainRemainTimeMsg(1);//小于一分钟的当一分钟显示
        }
        msg = "自动练功经验加倍：剩馀 " + msg;
        if (UIHandle.MainForm != null)
        {
            if (UIHandle.MainForm.IsShowPowerList)
            {
                UIHandle.MainForm.AddPowerUpList(E_PowerType.WoodManExp, msg);
            }
            UIHandle.MainForm.RefreshPowerUpListBtn();
        }

        // The power-up list entry is added whenever the list is shown, and the short message only
        // when the packet asks for it.
        if (bShow)
        {
            UIHandle.AC_shortMsgForm.showMsg(msg, 2);
        }
    }
    #endregion

    #region 玩家自动采集
    /// <summary>
    /// Starts auto gathering at a map NPC only when not already gathering, auto playing, fishing,
    /// running a stall or riding, and only when the special-item slot holds an item IsVacuumCleaner
    /// accepts. The player turns toward the NPC if it exists, the server gets the index, and the
    /// gather timer restarts.
    /// </summary>
    public void DoStartAutoGather(int iMapNpcIndex)
    {
        if (isAutoGather || Game.Logic.Flags.AutoPlay.IsWorking || isDoFishing || isStallPet || isVender || isStallUtensil || isRiding || Game.Data.DataMgrs.ItemData.IsVacuumCleaner(Equip[(int)E_EquipIdx.SpeItem].ID) == 0)
            return;
        AutoGatherIdx = iMapNpcIndex;
        isAutoGather = true;
        TMapNpc _tmp = Game.Logic.NowScene.MapNpc(iMapNpcIndex);
        if (_tmp)
        {
            Direction2(_tmp.MapX, _tmp.MapY);
        }
        WL.GameManager.FConnect.SedMessage((byte)E_CSCode.Normal, (byte)E_CSNormalCode.AUTO_GATHER,
            CBaseConnect.IntToChar(AutoGatherIdx));
        //开始采集刷新上一次时间
        m_AutoGatherCheckTime = DateTime.Now;
        m_dAccSecond = 0;
    }
    /// <summary>
    /// Sending index 0 tells the server to stop, and the local timer restarts.
    /// </summary>
    public void DisAutoGather()
    {   // stop自动采集
        isAutoGather = false;
        AutoGatherIdx = 0;
        WL.GameManager.FConnect.SedMessage((byte)E_CSCode.Normal, (byte)E_CSNormalCode.AUTO_GATHER,
            CBaseConnect.IntToChar(0));
        m_AutoGatherCheckTime = DateTime.Now;
        m_dAccSecond = 0;
    }
    /// <summary>
    /// Adds the real time since the previous call to m_dAccSecond and, once 185 seconds have built
    /// up, clicks the target NPC's shown object and starts counting again. Example: calls 0.5
    /// seconds apart reach the click after 370 calls. A nonpositive index turns gathering off
    /// without telling the server.
    /// </summary>
    void UpdateDoAutoGather()
    {
        if (!isAutoGather) return;
        if (AutoGatherIdx <= 0)
        {
            isAutoGather = false;
            return;
        }

        m_dAccSecond += (DateTime.Now - m_AutoGatherCheckTime).TotalSeconds;
        m_AutoGatherCheckTime = DateTime.Now;
        if (m_dAccSecond < 185) return;
        m_dAccSecond = 0;

        TMapNpc _tNpc = Game.Logic.NowScene.MapNpc(AutoGatherIdx);
        if (_tNpc && _tNpc.CurrentShowObj)
        {
            _tNpc.CurrentShowObj.OutCallClickDo();
        }
    }
    #endregion

    #region 合记使用	
    /// <summary>
    /// Key 0 marks an unknown skill ID, which gives level 0 without indexing the table.
    /// </summary>
    public byte GetSkillLv(ushort wSkillID)
    {
        COneSkillData oneData = DataMgrs.SkillData.FindOne(wSkillID);
        if (oneData.Key == 0)
        {
            return 0;
        }
        return Skill[oneData.Key].Lv;
    }
    #endregion

    #region 精练部分
    /// <summary>
    /// 我身上有没有发讯包，有则可发讯给其他座标点传送物
    /// </summary>
    /// <returns></returns>
    public bool Checktransceiver1()
    {
        // Only the owner of the current furniture layout qualifies. Slots 1..130 are scanned for a
        // piece that istransceiver reports as 1.
        if (WL.InGamePlayer.ID != CUtensilManage.Instance.OwnerId)
        {
            return false;
        }
        for (int i = 1; i <= 130; i++)
        {
            if (DataMgrs.ItemData.istransceiver(CUtensilManage.Instance.FurnitureAry[i].ID) == 1)
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// 检查玩家是否携带发讯包
    /// </summary>
    /// <returns> 
    ///  0=无法发讯
    ///  1=固定发讯
    ///  2=不定座标发讯
    ///</returns>
    public byte Checktransceiver2()
    {
        // Only the special-item equipment slot is checked, and an empty slot gives 0.
        if (Equip[(int)E_EquipIdx.SpeItem].ID > 0)
        {
            return Game.Data.DataMgrs.ItemData.istransceiver(Equip[(int)E_EquipIdx.SpeItem].ID);
        }
        return 0;
    }

    #endregion

    #region 家具配方
    /// <summary>
    /// Returns the 1-based slot of the blueprint in the book case, or 0 for ID 0 or when it is not
    /// found.
    /// </summary>
    public byte FindBluePrintFromBookCase(ushort wID)
    {
        byte tByte = 0;
        if (wID == 0)
        {
            return tByte;
        }
        for (int i = 1; i <= 10; i++)
        {
            if (BookCaseSpace[i].ID == wID)
            {
                return (byte)i;
            }
        }
        return tByte;
    }

    /// <summary>
    /// Same search over the book desk's slots 1..10.
    /// </summary>
    public byte FindBluePrintFromBookDesk(ushort wID)
    {
        byte tByte = 0;
        if (wID == 0)
        {
            return tByte;
        }
        for (int i = 1; i <= 10; i++)
        {
            if (BookDeskSpace[i].ID == wID)
            {
                return (byte)i;
            }
        }
        return tByte;
    }
    #endregion

    #region 背景音
    /// <summary>
    /// Key 1 stores MusicCenterInfo and, for values 1..9999, reads the rest of the packet as the
    /// music name and plays it. Any other key sends back the player's saved choice, kept in
    /// PlayerPrefs under the player ID followed by -Music. Names starting with BGM send their
    /// numeric suffix and the name; other names send 10000 and the name. Example: BGM12 sends 12.
    /// </summary>
    public void RevMusicCenterInfo(string Data, ref int iPos)
    {
        byte Key = (byte)CBaseConnect.PacketReadOne(Data, E_PacketReadType.eByte, ref iPos);//1
        if (Key == 1)
        {
            WL.InGamePlayer.MusicCenterInfo = (int)CBaseConnect.PacketReadOne(Data, E_PacketReadType.eInt, ref iPos);
            if (WL.InGamePlayer.MusicCenterInfo > 0 && WL.InGamePlayer.MusicCenterInfo < 10000)
            {
                //播放
                string _bgmmid = (string)CBaseConnect.PacketReadOne(Data, E_PacketReadType.eString, ref iPos, Data.Length - iPos);
                WL.PlayBGM(_bgmmid);
            }
        }
        else
        {
            //选择音乐
            if (PlayerPrefs.HasKey(WL.InGamePlayer.ID.ToString() + "-Music"))
            {
                string mMusicName = PlayerPrefs.GetString(WL.InGamePlayer.ID.ToString() + "-Music");
                if (mMusicName.IndexOf("BGM") == 0)
                {
                    // int.Parse throws FormatException when the text after BGM is not a number.
                    WL.GameManager.FConnect.SedMessage((byte)E_CSCode.Music, (byte)E_CSMusicCode.SetPlayer, CBaseConnect.IntToChar(int.Parse(mMusicName.Replace("BGM", string.Empty))) + mMusicName);
                }
                else
                {
                    WL.GameManager.FConnect.SedMessage((byte)E_CSCode.Music, (byte)E_CSMusicCode.SetPlayer, CBaseConnect.IntToChar(10000) + mMusicName);
                }
            }
        }

    }
    #endregion
}
