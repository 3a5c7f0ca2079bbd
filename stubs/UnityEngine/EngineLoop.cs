// Stand-in for the Unity engine's player loop: the host steps frames that run the scripts' Update.
using System;
using System.Collections.Generic;
using System.Threading;
namespace UnityEngine
{
    public static class EngineLoop
    {
        internal static readonly List<MonoBehaviour> s_Scripts = new List<MonoBehaviour>();

        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            // Collected first, so Updates may create and destroy scripts; one destroyed or disabled
            // earlier in this frame is skipped.
            foreach (MonoBehaviour m in s_Scripts.FindAll(m => m.enabled && m.gameObject.activeInHierarchy))
            {
                if (m && m.enabled)
                    m.CallByName("Update");
            }
        }

        // Frames of 0.05 s for that many real seconds: the game reads the wall clock.
        public static void Run(float seconds)
        {
            DateTime dtEnd = DateTime.Now.AddSeconds(seconds);
            while (DateTime.Now < dtEnd)
            {
                Thread.Sleep(50);
                Frame(0.05f);
            }
        }
    }
}
