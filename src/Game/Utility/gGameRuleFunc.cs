using System;
using Game.Const;
using Game.Logic;
using Game.Type;
using UnityEngine;
namespace Game.Utility
{
    public static class gGameRuleFunc
    {
        // Facing from one map point (y grows downward) to another, one of eight; the same point
        // keeps the current facing.
        public static E_Face GetDirection(E_Face cur, int fromX, int fromY, int toX, int toY)
        {
            if (fromX == toX && fromY == toY)
            {
                return cur;
            }
            // Sector k of 45 degrees, clockwise from right (0 right, 2 down, 4 left, 6 up).
            int k = (int)Math.Round(Math.Atan2(toY - fromY, toX - fromX) * 4 / Math.PI + 8) % 8;
            int iFace = 6 - k;
            return (E_Face)(iFace <= 0 ? iFace + 8 : iFace);
        }

        // Each rebirth restarts at level 1 from level 100, so the true level stays.
        public static int CalcTrueLv(byte lv, byte degree)
        {
            return Math.Min(lv + degree * 99, byte.MaxValue);
        }

        public static int CalcMaxHp(int trueLv, ushort con, int emHpEx, ushort springHp, int rideMHpEx)
        {
            return trueLv * 10 + con * 5 + emHpEx + springHp + rideMHpEx;
        }

        public static int CalcMaxSp(int trueLv, ushort wis, int emSpEx, ushort springSp, int extra)
        {
            return trueLv * 5 + wis * 5 + emSpEx + springSp + extra;
        }

        // 20 map units a block; a local position's y is the map y negated.
        public static Vector3 MapToBlockPos(float x, float y)
        {
            return new Vector3(x / 20f, -y / 20f);
        }

        public static bool CheckIsSpringGround(ushort sceneNum)
        {
            CMap oMap = NowScene.FindMap(sceneNum);
            return oMap != null && oMap.IsSpring;
        }

        // The plain attack of a weapon kind (0 bare hands) in a state (0 the weapon in hand, else
        // the NPC's body kind): ten skills a weapon kind after SkNormalSw.
        public static ushort GetNormalSkill(int weaponKind, int state)
        {
            return (ushort)((ushort)E_BScWord.SkNormalSw + weaponKind * 10 + state);
        }
    }
}
