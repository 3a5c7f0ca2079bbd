/*
 * Enumerations of game kinds. Most members carry explicit numbers, so other code compares those
 * values rather than member order. E_AttrKind and E_PowerType instead count up from 0, so
 * inserting a member shifts every later value.
 */
namespace Game.Type
{
    public enum E_AdvSettingKind
    {
        Player = 0,
    }

    public enum E_AttrKind
    {
        /// <summary>
        /// The count runs from MaxHp = 0 through Hp = 3 and Con = 8 to PetAidMHp = 40, 41 members
        /// in all.
        /// </summary>
        MaxHp,
        MaxSp,
        Element,
        Hp,
        Sp,
        Int,
        Wis,
        Str,
        Con,
        Agi,
        Lv,
        Exp,
        SkillPot,
        AttrPot,
        KillNum,
        Honor,
        Atk,
        Def,
        MAtk,
        MDef,
        Spd,
        Degree,
        TrueLv,
        Job,
        EAtk,
        EDef,
        EMAtk,
        ESpd,
        EMHp,
        EMSp,
        EMDef,
        Skill,
        SkillExp,
        SpringHp,
        SpringSp,
        PetAidAtk,
        PetAidDef,
        PetAidMAtk,
        PetAidMDef,
        PetAidSpd,
        PetAidMHp,
    }

    // The digits of a scene's block grid.
    public enum E_Block
    {
        BLOCK_NONE = 0,
        Sea = 1,
    }

    public enum E_BubbleType : byte
    {
        NoKind = 0,
    }

    public enum E_CareerType : byte
    {
        /// <summary>
        /// With no member at 0, default(E_CareerType) is an unnamed value.
        /// </summary>
        Asn = 1,
        Samurai = 2,
        Sage = 3,
        Clergyman = 4,
        Knight = 5,
        Prophet = 6,
    }

    // Palette part: CHumManage.SeparatePatt writes slot equIdx * 4 + part.
    public enum E_ChangeColor
    {
        Top = 0,
        Mid = 1,
        Bottom = 2,
        /// <summary>
        /// For equIdx 2, the Weapon part writes slot 2 * 4 + 3 = 11.
        /// </summary>
        Weapon = 3,
    }

    public enum E_ChatState : byte
    {
        Public = 0,
    }

    public enum E_ElmInc : byte
    {
        Earth = 1,
        Fire = 3,
        Wind = 4,
    }

    public enum E_EquipIdx
    {
        Weapon = 3,
        SpeItem = 6,
    }

    public enum E_EquipState
    {
        Equip = 0,
    }

    // Eight facings counter-clockwise from up-left: 1 up-left, 2 left, 3 down-left, 4 down,
    // 5 down-right, 6 right, 7 up-right, 8 up; so None, Left, Down and Right + 1 are diagonals.
    public enum E_Face : byte
    {
        None = 0,
        Left = 2,
        Down = 4,
        Right = 6,
    }

    public enum E_LoadingStatus
    {
        Complete = 1,
    }

    public enum E_MovieState
    {
        DebugPlaying = 1,
    }

    public enum E_PKSign
    {
        None = 0,
        Single = 1,
        Team = 2,
    }

    public enum E_PlayerInfoGot
    {
        MarksSetp = 1,
        MarksBit = 2,
    }

    public enum E_Pose
    {
        Stand = 0,
        Sit = 1,
        Prepare = 2,
    }

    public enum E_PowerType
    {
        None = 0,
        /// <summary>
        /// The count starts after None, so PuSa is 1 and WoodManExp is 12.
        /// </summary>
        PuSa,
        LuckyGrass,
        Spring,
        ExpUp,
        AtkUp,
        DefUp,
        MAtkUp,
        MDefUp,
        SpdUp,
        ReserveExp,
        Mercenary,
        WoodManExp,
    }

    public enum E_TrafficWay
    {
        Sea = 1,
    }

    public enum E_WarStyle
    {
        None = 0,
    }
}
