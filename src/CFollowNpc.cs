using System;
using Game.Data;
using Game.Logic;
using Game.Type;
using Game.Type.Thing;
using Game.Utility;
using UnityEngine;
// A pet of the player (slots Npc[1..4]; ID 0 = an empty slot).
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
    /// <summary>
    /// Four skill entries, each null until filled.
    /// </summary>
    public rdSkillInfo[] Skills = new rdSkillInfo[4];
    public byte Faith;
    public byte Degree;
    public byte PotentialEnergy;
    public byte Element;
    public byte Direction = (byte)E_Face.Down;
    public E_Pose Pose_Kind;
    /// <summary>
    /// Seven equipment slots, like the player's. The constructor gives each its own CThing.
    /// </summary>
    public CThing[] Equips = new CThing[7];
    // Fight parameters, set by CFNpcManager.SetFNpcCalParam.
    public int MaxHp;
    public int MaxSp;

    public CFollowNpc()
    {
        for (int i = 0; i < Equips.Length; i++)
        {
            Equips[i] = ScriptableObject.CreateInstance<CThing>();
        }
    }

    public void LoadFromNpcID(int npcId)
    {
        ID = npcId;
        // The ID is cut to 16 bits for the lookup. An unknown NPC gets an empty name.
        Name = DataMgrs.NpcData.GetName((ushort)npcId);
    }

    // Into the slot of the item's fit type, emptied first.
    public void FitEquip_FNpc(ushort id, byte damage, byte elm, byte elmValue, ushort magicSparId, double availTime, byte beatLv, byte differ, ushort modeling, byte saddleBeatLv, ushort enhanceLv, bool flag)
    {
        // An unknown item ID has fit type 0 and lands in slot 0.
        CThing oSlot = Equips[DataMgrs.ItemData.GetFitType(id)];
        oSlot.Clear();
        oSlot.AddItem(id, 1, damage, elm, elmValue, magicSparId, availTime, 0, 0, beatLv, differ, modeling, saddleBeatLv, 0, enhanceLv);
    }

    public void ShowFitEquipInfo(ushort id, E_EquipState state)
    {
        // Only equipping shows a 2-second short message. Other states show nothing.
        if (state == E_EquipState.Equip)
        {
            UIHandle.AC_shortMsgForm.showMsg(Name + "装备了" + DataMgrs.ItemData.GetName(id), 2f);
        }
    }

    public int GetAttr(E_AttrKind kind)
    {
        switch (kind)
        {
            // TrueLv is worked out from Lv and Degree on every call.
            case E_AttrKind.TrueLv: return gGameRuleFunc.CalcTrueLv(Lv, Degree);
            case E_AttrKind.Lv: return Lv;
            case E_AttrKind.Degree: return Degree;
            case E_AttrKind.Exp: return Exp;
            case E_AttrKind.Element: return Element;
            case E_AttrKind.Str: return Stg;
            case E_AttrKind.Con: return Con;
            case E_AttrKind.Int: return Int;
            case E_AttrKind.Wis: return Wis;
            case E_AttrKind.Agi: return Agi;
            case E_AttrKind.MaxHp: return MaxHp;
            case E_AttrKind.MaxSp: return MaxSp;
            // Kinds not listed give 0.
            default: return 0;
        }
    }

    // A pet walks behind the player, one block (20 map units) further left a slot.
    public Vector2 GetFNpcPos()
    {
        Vector2 vOwner = WL.InGamePlayer.Role.GetPos();
        // An owner at (500, 300) with Index 3 gives (440, 300).
        return new Vector2(vOwner.x - 20 * Index, vOwner.y);
    }

    public void SetShowDirection(byte dir)
    {
        Direction = dir;
    }
}
