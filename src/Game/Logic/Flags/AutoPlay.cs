using System;
using UnityEngine;
namespace Game.Logic.Flags
{
    public static class AutoPlay
    {
        public static bool IsSendEat;
        public static bool IsWorking;
        // Auto-play eats when HP or SP falls under these percents of the maximum, saved per player
        // under "<player ID>-AutoPlay" as "hp,sp".
        private static int m_iEatHpPercent = 50;
        private static int m_iEatSpPercent = 50;
        public static int EatHpValue { get; private set; }
        public static int EatSpValue { get; private set; }

        public static void RefreshEatCheckValue()
        {
            EatHpValue = WL.InGamePlayer.MaxHp * m_iEatHpPercent / 100;
            EatSpValue = WL.InGamePlayer.MaxSp * m_iEatSpPercent / 100;
        }

        // b: also recompute the eating thresholds from the loaded percents.
        public static void Load(bool b)
        {
            string strKey = WL.InGamePlayer.ID + "-AutoPlay";
            string[] strAry = PlayerPrefs.HasKey(strKey) ? PlayerPrefs.GetString(strKey).Split(',') : new string[] { "50", "50" };
            m_iEatHpPercent = int.Parse(strAry[0]);
            m_iEatSpPercent = int.Parse(strAry[1]);
            if (b)
            {
                RefreshEatCheckValue();
            }
        }
    }
}
