using System;
using Game.Type;
using Game.Type.Thing;
using UnityEngine;
namespace Game.Utility
{
    public static class g_Func
    {
        public static void DestroyAndGC(GameObject go) { throw new System.NotImplementedException("TODO"); }
        public static T GetChildComponent<T>(GameObject parent, string childName) where T : Component { throw new System.NotImplementedException("TODO"); }
        public static T GetComponent<T>(GameObject go) where T : Component { throw new System.NotImplementedException("TODO"); }
        public static void SetGOActive(GameObject go, bool active) { throw new System.NotImplementedException("TODO"); }
        public static void SetGOActive(Component comp, bool active) { throw new System.NotImplementedException("TODO"); }
        public static void SetspriteName(UISprite sprite, string name) { throw new System.NotImplementedException("TODO"); }
        public static void SetLabelShow(UILabel label, string text) { throw new System.NotImplementedException("TODO"); }
        public static ProcOfVoid DoNothing() { throw new System.NotImplementedException("TODO"); }
        public static void gDeleteThings(CBaseThing[] things) { throw new System.NotImplementedException("TODO"); }
        public static string GetTrainRemainTimeMsg(int minutes) { throw new System.NotImplementedException("TODO"); }
        public static int AnalyseBit(int value, int bitWidth, byte slot) { throw new System.NotImplementedException("TODO"); }
    }
}
