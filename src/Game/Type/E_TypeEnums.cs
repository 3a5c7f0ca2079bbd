namespace Game.Type
{
    public enum E_AdvSettingKind
    {
        Player,
    }

    public enum E_AttrKind
    {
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

    public enum E_Block
    {
        BLOCK_NONE,
        Sea,
    }

    public enum E_BubbleType : byte
    {
        NoKind,
    }

    public enum E_CareerType : byte
    {
        Asn,
        Samurai,
        Sage,
        Clergyman,
        Knight,
        Prophet,
    }

    public enum E_ChangeColor
    {
        Top,
        Mid,
        Bottom,
        Weapon,
    }

    public enum E_ChatState : byte
    {
        Public,
    }

    public enum E_ElmInc : byte
    {
        Earth,
        Wind,
        Fire,
    }

    public enum E_EquipIdx
    {
        Weapon,
        SpeItem,
    }

    public enum E_EquipState
    {
        Equip,
    }

    public enum E_Face : byte
    {
        None,
        Left,
        Down,
        Right,
    }

    public enum E_LoadingStatus
    {
        Complete,
    }

    public enum E_MovieState
    {
        DebugPlaying,
    }

    public enum E_PKSign
    {
        None,
        Single,
        Team,
    }

    public enum E_PlayerInfoGot
    {
        MarksSetp,
        MarksBit,
    }

    public enum E_Pose
    {
        Stand,
        Sit,
        Prepare,
    }

    public enum E_PowerType
    {
        None,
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
        Sea,
    }

    public enum E_WarStyle
    {
        None,
    }
}
