using System;
using Game.Type;
using UnityEngine;
namespace Game.Utility
{
    public static class gGameRuleFunc
    {
        public static E_Face GetDirection(E_Face cur, int fromX, int fromY, int toX, int toY) { throw new System.NotImplementedException("TODO"); }
        public static int CalcTrueLv(byte lv, byte degree) { throw new System.NotImplementedException("TODO"); }
        public static int CalcMaxHp(int trueLv, ushort con, int emHpEx, ushort springHp, int rideMHpEx) { throw new System.NotImplementedException("TODO"); }
        public static int CalcMaxSp(int trueLv, ushort wis, int emSpEx, ushort springSp, int extra) { throw new System.NotImplementedException("TODO"); }
        public static Vector3 MapToBlockPos(float x, float y) { throw new System.NotImplementedException("TODO"); }
        public static bool CheckIsSpringGround(ushort sceneNum) { throw new System.NotImplementedException("TODO"); }
        public static ushort GetNormalSkill(int weaponKind, int state) { throw new System.NotImplementedException("TODO"); }
    }
}
