using System;
using Game.Type;
using Game.Type.Thing;
using UnityEngine;
public class CFollowNpc
{
    public int ID;
    public byte Index;
    public string Name;
    public ushort Stg;
    public ushort Con;
    public ushort Int;
    public ushort Wis;
    public ushort Agi;
    public byte Lv;
    public int Exp;
    public rdSkillInfo[] Skills;
    public byte Faith;
    public byte Degree;
    public byte PotentialEnergy;
    public byte Element;
    public byte Direction;
    public E_Pose Pose_Kind;
    public CThing[] Equips;
    public void LoadFromNpcID(int npcId) { throw new System.NotImplementedException("TODO"); }
    public void FitEquip_FNpc(ushort id, byte damage, byte elm, byte elmValue, ushort magicSparId, double availTime, byte beatLv, byte differ, ushort modeling, byte saddleBeatLv, ushort enhanceLv, bool flag) { throw new System.NotImplementedException("TODO"); }
    public void ShowFitEquipInfo(ushort id, E_EquipState state) { throw new System.NotImplementedException("TODO"); }
    public int GetAttr(E_AttrKind kind) { throw new System.NotImplementedException("TODO"); }
    public Vector2 GetFNpcPos() { throw new System.NotImplementedException("TODO"); }
    public void SetShowDirection(byte dir) { throw new System.NotImplementedException("TODO"); }
}
