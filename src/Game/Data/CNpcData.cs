/*
 * Keeps NPC rows by ID, both parsed and as raw text. Raw-column lookups (Name, NewNpc, DegreeFlag,
 * Skills) return a default string for unknown IDs, and numeric columns are parsed again on every
 * call.
 */
using System;
using System.Collections.Generic;
namespace Game.Data
{
    public class CNpcData
    {
        private readonly Dictionary<int, COneNpcData> m_Rows = new Dictionary<int, COneNpcData>();
        private readonly Dictionary<int, Dictionary<string, string>> m_Cols = new Dictionary<int, Dictionary<string, string>>();

        public CNpcData(List<Dictionary<string, string>> rows)
        {
            foreach (Dictionary<string, string> r in rows)
            {
                COneNpcData one = new COneNpcData(r);
                m_Rows[one.ID] = one;
                m_Cols[one.ID] = r;
            }
        }

        public ushort GetGrowKeyToId(byte growKey)
        {
            foreach (COneNpcData one in m_Rows.Values)
            {
                // A growKey of 0 never matches, so it returns 0. If several NPCs share a GrowKey,
                // the one returned follows the dictionary's enumeration order.
                if (growKey != 0 && one.GrowKey == growKey)
                    return one.ID;
            }
            return 0;
        }

        public string GetName(ushort npcId)
        {
            return Col(npcId, "Name", "");
        }

        // An unknown ID gives an empty row (ID 0).
        public COneNpcData FindOne(int npcId)
        {
            return m_Rows.TryGetValue(npcId, out COneNpcData one) ? one : new COneNpcData();
        }

        public ushort OldNpcToNewNpc(ushort npcId)
        {
            // An unknown NPC falls back to "0", so the result is 0.
            return ushort.Parse(Col(npcId, "NewNpc", "0"));
        }

        public ushort RevDegreeFalg(ushort npcId)
        {
            return ushort.Parse(Col(npcId, "DegreeFlag", "0"));
        }

        // The skill's place (1..) in the NPC's skill list, 0 if it has not that skill.
        public int FindNpcSkill(int npcId, ushort skillId)
        {
            // With Skills "5,12,7" and skillId 12, IndexOf gives 1, so the result is 2; a missing
            // skill gives -1 + 1 = 0. An unknown NPC yields "".Split of [""], which also gives 0.
            return Array.IndexOf(Col(npcId, "Skills", "").Split(','), skillId.ToString()) + 1;
        }

        private string Col(int npcId, string strCol, string strNone)
        {
            return m_Cols.TryGetValue(npcId, out Dictionary<string, string> r) ? r[strCol] : strNone;
        }
    }
}
