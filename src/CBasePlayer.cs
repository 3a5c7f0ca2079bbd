using System;
using System.Collections.Generic;
using Game.Connect;
using Game.Data;
using Game.Type;
using Game.Type.Role;
using Game.Type.Thing;
using Game.Utility;
using UnityEngine;
// A character on the map: its object (which also holds its Role, if any) stands at the map point
// (x, -y) and walks to (DestX, -DestY).
public class CBasePlayer : UnityEngine.MonoBehaviour
{
    // Map units walked a second.
    const float C_WalkSpeed = 160f;

    public virtual int ID { get; set; }
    public virtual int MaxHp { get; set; }
    public virtual int MaxSp { get; set; }
    public virtual ushort SceneNum { get; set; }
    public int Gold { get; set; }
    public string Name;
    public E_HumKind Hum_Kind;
    public E_TeamStatus TeamStatus;
    public byte Sex;
    public byte HeadStyle;
    public byte Element;
    public int Hp;
    public int Sp;
    public ushort Int;
    public ushort Wis;
    public ushort Str;
    public ushort Con;
    public ushort Agi;
    public byte Lv;
    public int Exp;
    public byte Degree;
    public E_CareerType Job;
    public int EAtkEx;
    public int EDefEx;
    public int EMAtkEx;
    public int EMDefEx;
    public int ESpdEx;
    public int EMHpEx;
    public int EMSpEx;
    public ushort SpringHp;
    public ushort SpringSp;
    public int SportExp;
    public byte PotentialEnergy;
    public byte[] Pallet;
    public CRoleAction Role;
    public bool NoRoleFightSmoke;
    public int DestX;
    public int DestY;
    public GameObject FollowNameObj;
    public List<Vector3> FollowNamePos;
    public bool IsShowHum;
    public CThing[] Equip;
    public CFollowNpc[] Npc;
    public CFollowNpc GoFightNpc;
    public TCY_Team Team;
    public bool isRiding;
    public bool isDoBathSpring;
    public bool isAutoGather;
    public bool isDoBathinHome;
    public bool isDoFishing;
    public E_WarStyle War_Style;
    public bool Arrive;
    public byte FishIdx;
    public byte FishKind;
    public byte isTrafficTool;
    public CTrafficTool Traffic;
    public bool isSpringGround;

    // Equipment slots 0..6, pet slots 1..4, the palette (4 parts a slot), standing still.
    protected virtual void OnEnable()
    {
        // Seven slots with one CThing each, so FitEquip can always clear and refill a slot in
        // place.
        Equip = new CThing[7];
        for (int i = 0; i < Equip.Length; i++)
        {
            Equip[i] = ScriptableObject.CreateInstance<CThing>();
        }
        // Five entries, but slot 0 stays null. Pets live in 1..4, and FindEmptyFNpc uses 0 for
        // none.
        Npc = new CFollowNpc[5];
        for (byte i = 1; i < Npc.Length; i++)
        {
            Npc[i] = new CFollowNpc();
            Npc[i].Index = i;
        }
        GoFightNpc = null;
        // Four palette bytes per slot, 28 in all, in the layout CHumManage.SeparatePatt indexes
        // (equIdx*4 + part).
        Pallet = new byte[Equip.Length * 4];
        FollowNameObj = gameObject;
        FollowNamePos = new List<Vector3>();
        // Starts standing, so DoUpdate does not move it until a destination is set and Arrive is
        // cleared.
        Arrive = true;
    }

    protected virtual void OnDestroy()
    {
        g_Func.gDeleteThings(Equip);
        Equip = null;
        Npc = null;
        GoFightNpc = null;
    }

    // Walks the object toward its destination, facing the way it goes.
    public virtual void DoUpdate(Cplayer MainPPL)
    {
        if (!Arrive)
        {
            Vector3 vNow = transform.localPosition;
            Vector3 vDest = new Vector3(DestX, -DestY);
            float fDis = Vector3.Distance(vNow, vDest);
            float fStep = C_WalkSpeed * Time.deltaTime;
            // Snaps to the destination once this frame's step would reach it, so it never
            // overshoots and fDis is never 0 in the divide. At 160 units a second and 0.02 s a
            // frame, the step is 3.2.
            Arrive = fDis <= fStep;
            // t = fStep / fDis moves exactly fStep along the line. From 100 units away, t is
            // 0.032.
            transform.localPosition = Arrive ? vDest : Vector3.Lerp(vNow, vDest, fStep / fDis);
            if (Role)
            {
                if (Role.CurrPose != E_Pose.Stand)
                {
                    Role.SetPose(E_Pose.Stand);
                }
                // Facing is taken from the position before this frame's move, with y turned back
                // to map sign.
                Role.SetShowDirection((int)gGameRuleFunc.GetDirection((E_Face)Role.Direction, (int)vNow.x, -(int)vNow.y, DestX, DestY));
                if (Role.OnWalkToDo != null)
                {
                    Role.OnWalkToDo();
                }
            }
        }
        if (Role)
        {
            // Set every frame, so it clears on the same frame the character arrives.
            Role.IsWalking = !Arrive;
        }
    }

    /// <summary>
    /// Unlisted kinds are ignored. Narrow fields keep only the low bits, so Lv given 300 stores 44.
    /// </summary>
    public virtual void SetAttr(E_AttrKind Attr_Kind, int Num, int Attr_Param = 0)
    {
        switch (Attr_Kind)
        {
            case E_AttrKind.MaxHp: MaxHp = Num; break;
            case E_AttrKind.MaxSp: MaxSp = Num; break;
            case E_AttrKind.Hp: Hp = Num; break;
            case E_AttrKind.Sp: Sp = Num; break;
            case E_AttrKind.Element: Element = (byte)Num; break;
            case E_AttrKind.Int: Int = (ushort)Num; break;
            case E_AttrKind.Wis: Wis = (ushort)Num; break;
            case E_AttrKind.Str: Str = (ushort)Num; break;
            case E_AttrKind.Con: Con = (ushort)Num; break;
            case E_AttrKind.Agi: Agi = (ushort)Num; break;
            case E_AttrKind.Lv: Lv = (byte)Num; break;
            case E_AttrKind.Exp: Exp = Num; break;
            case E_AttrKind.Degree: Degree = (byte)Num; break;
            case E_AttrKind.Job: Job = (E_CareerType)(byte)Num; break;
        }
    }

    public CFollowNpc GetFollowNpc(byte idx)
    {
        // Index 0 gives null, as does anything past slot 4.
        return idx < Npc.Length ? Npc[idx] : null;
    }

    public void SetGoFightNpc(int npcId)
    {
        // Cleared first, so an ID that no slot holds leaves no pet going to fight. With several
        // matches, the highest slot wins.
        GoFightNpc = null;
        for (int i = 1; i < Npc.Length; i++)
        {
            if (Npc[i].ID == npcId)
            {
                GoFightNpc = Npc[i];
            }
        }
    }

    public byte FindEmptyFNpc()
    {
        for (byte i = 1; i < Npc.Length; i++)
        {
            if (Npc[i].ID == 0)
            {
                return i;
            }
        }
        // 0 means every slot is taken, since slot 0 is never a pet.
        return 0;
    }

    public void Direction2(int x, int y)
    {
        // Without a Role there is nothing to turn.
        if (Role == null)
        {
            return;
        }
        Vector2 vMe = Role.GetPos();
        Role.SetShowDirection((int)gGameRuleFunc.GetDirection((E_Face)Role.Direction, (int)vMe.x, (int)vMe.y, x, y));
    }

    public void C_GSSendChangePose(E_Pose pose)
    {
        // Sends [1][4][pose byte].
        WL.GameManager.FConnect.SedMessage((byte)E_CSCode.Normal, (byte)E_CSNormalCode.CHANGE_POSE, CBaseConnect.ByteToChar((byte)pose));
    }

    // Into the slot of the item's fit type, emptied first.
    public void FitEquip(ushort id, byte damage, byte elm, byte elmValue, ushort magicSparId, double availTime, byte beatLv, byte differ, ushort modeling, byte saddleBeatLv, ushort enhanceLv, bool flag)
    {
        // An unknown item ID has fit type 0 and lands in slot 0.
        CThing oSlot = Equip[DataMgrs.ItemData.GetFitType(id)];
        oSlot.Clear();
        oSlot.AddItem(id, 1, damage, elm, elmValue, magicSparId, availTime, 0, 0, beatLv, differ, modeling, saddleBeatLv, 0, enhanceLv);
    }
}
