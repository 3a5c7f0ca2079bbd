/*
 * Load reads the Scene rows into CMap objects keyed by scene number, reads the map-NPC points
 * keyed by index, and empties the NPC object cache. CurrMap, FindMap and MapNpc all rely on Load
 * having run. MapNpc creates an NPC object lazily, then reuses it from the cache.
 */
using System.Collections.Generic;
using Game.Data;
using Game.Type;
using UnityEngine;
namespace Game.Logic
{
    // The scene the player is in: the scene table and the map NPCs (Resources/Data/Scene.txt and
    // MapNpc.txt), loaded at start.
    public static class NowScene
    {
        private static Dictionary<ushort, CMap> m_Maps;
        private static Dictionary<int, Vector2> m_NpcRows;
        private static Dictionary<int, TMapNpc> m_Npcs;

        public static CMap CurrMap
        {
            get { return FindMap(WL.InGamePlayer.SceneNum); }
        }

        public static void Load()
        {
            m_Maps = new Dictionary<ushort, CMap>();
            foreach (Dictionary<string, string> row in DataMgrs.ReadTable("Scene"))
            {
                // A repeated scene number keeps the later row.
                m_Maps[ushort.Parse(row["Scene"])] = new CMap(row);
            }
            m_NpcRows = new Dictionary<int, Vector2>();
            foreach (Dictionary<string, string> row in DataMgrs.ReadTable("MapNpc"))
            {
                m_NpcRows[int.Parse(row["Idx"])] = new Vector2(float.Parse(row["X"]), float.Parse(row["Y"]));
            }
            m_Npcs = new Dictionary<int, TMapNpc>();
        }

        public static CMap FindMap(ushort wScene)
        {
            CMap oMap;
            m_Maps.TryGetValue(wScene, out oMap);
            // An unknown scene gives null, so CurrMap is null when the player's SceneNum has no
            // row.
            return oMap;
        }

        // Made on the map root at its map point when first asked; null for an unknown index.
        public static TMapNpc MapNpc(int idx)
        {
            TMapNpc oNpc;
            // The Unity bool check is false for a destroyed object, so a cached NPC that was
            // destroyed is built again and replaces the cache entry.
            if (m_Npcs.TryGetValue(idx, out oNpc) && oNpc)
            {
                return oNpc;
            }
            Vector2 v;
            if (!m_NpcRows.TryGetValue(idx, out v))
            {
                return null;
            }
            GameObject go = new GameObject("MapNpc" + idx);
            go.transform.parent = WL.GameManager.MapManage.transform;
            // Map y grows downward and local y grows upward, so y is negated.
            go.transform.localPosition = new Vector3(v.x, -v.y);
            oNpc = go.AddComponent<TMapNpc>();
            oNpc.Index = idx;
            // The int casts truncate any fractional map coordinate.
            oNpc.MapX = (int)v.x;
            oNpc.MapY = (int)v.y;
            oNpc.CurrentShowObj = go.AddComponent<CMapNpcShow>();
            m_Npcs[idx] = oNpc;
            return oNpc;
        }
    }
}
