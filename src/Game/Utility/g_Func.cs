/*
 * Static helpers for Unity objects. The setters skip a missing or destroyed target instead of
 * throwing. The other helpers destroy item objects, build remaining-time text and read a bit field
 * out of an int.
 */
using System;
using Game.Type;
using Game.Type.Thing;
using UnityEngine;
namespace Game.Utility
{
    public static class g_Func
    {
        public static void DestroyAndGC(GameObject go)
        {
            UnityEngine.Object.Destroy(go);
            GC.Collect();
        }

        // childName is a path of child names under parent ("Bg/Btn_Close").
        public static T GetChildComponent<T>(GameObject parent, string childName) where T : Component
        {
            Transform t = parent.transform.Find(childName);
            // A path with no matching child gives null rather than throwing.
            return t == null ? null : t.GetComponent<T>();
        }

        public static T GetComponent<T>(GameObject go) where T : Component
        {
            return go.GetComponent<T>();
        }

        public static void SetGOActive(GameObject go, bool active)
        {
            // Unity's bool check is false for null and for destroyed objects, so neither case
            // throws.
            if (go)
                go.SetActive(active);
        }

        public static void SetGOActive(Component comp, bool active)
        {
            if (comp)
                comp.gameObject.SetActive(active);
        }

        public static void SetspriteName(UISprite sprite, string name)
        {
            if (sprite)
                sprite.spriteName = name;
        }

        public static void SetLabelShow(UILabel label, string text)
        {
            if (label)
                label.text = text;
        }

        // The callback for a dialog button that only closes it.
        public static ProcOfVoid DoNothing()
        {
            // Each call returns a new empty delegate.
            return delegate { };
        }

        public static void gDeleteThings(CBaseThing[] things)
        {
            foreach (CBaseThing oThing in things)
            {
                // Null entries in the array are skipped.
                if (oThing != null)
                    UnityEngine.Object.Destroy(oThing);
            }
        }

        // 1530 minutes -> "1天1小时30分"; zero parts are left out.
        public static string GetTrainRemainTimeMsg(int minutes)
        {
            string str = string.Empty;
            if (minutes / 1440 != 0)
                str += minutes / 1440 + "天";
            // Tracing 1530: 1530 / 1440 = 1 day, 1530 / 60 % 24 = 1 hour and 1530 % 60 = 30
            // minutes. An input of 0 returns an empty string, and 60 returns only the hour part.
            if (minutes / 60 % 24 != 0)
                str += minutes / 60 % 24 + "小时";
            if (minutes % 60 != 0)
                str += minutes % 60 + "分";
            return str;
        }

        // Field number slot (0 = lowest bits) of bitWidth bits: AnalyseBit(0x530, 4, 1) = 3.
        public static int AnalyseBit(int value, int bitWidth, byte slot)
        {
            // For AnalyseBit(0x530, 4, 1), the shift is 4 bits, giving 0x53, and the mask is (1 <<
            // 4) - 1 = 15, leaving 3.
            return (value >> (bitWidth * slot)) & ((1 << bitWidth) - 1);
        }
    }
}
