using System;
using System.Collections.Generic;
using Game.Type;
using Game.Type.Role;
using Game.Type.Thing;
using UnityEngine;
public class CBasePlayer : UnityEngine.MonoBehaviour
{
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
    protected virtual void OnEnable() { throw new System.NotImplementedException("TODO"); }
    protected virtual void OnDestroy() { throw new System.NotImplementedException("TODO"); }
    public virtual void DoUpdate(Cplayer MainPPL) { throw new System.NotImplementedException("TODO"); }
    public virtual void SetAttr(E_AttrKind Attr_Kind, int Num, int Attr_Param = 0) { throw new System.NotImplementedException("TODO"); }
    public CFollowNpc GetFollowNpc(byte idx) { throw new System.NotImplementedException("TODO"); }
    public void SetGoFightNpc(int npcId) { throw new System.NotImplementedException("TODO"); }
    public byte FindEmptyFNpc() { throw new System.NotImplementedException("TODO"); }
    public void Direction2(int x, int y) { throw new System.NotImplementedException("TODO"); }
    public void C_GSSendChangePose(E_Pose pose) { throw new System.NotImplementedException("TODO"); }
    public void FitEquip(ushort id, byte damage, byte elm, byte elmValue, ushort magicSparId, double availTime, byte beatLv, byte differ, ushort modeling, byte saddleBeatLv, ushort enhanceLv, bool flag) { throw new System.NotImplementedException("TODO"); }
}
