/*
 * Keeps mark rows in a list in file order and finds one with a linear search, either by mark ID or
 * by bit index. If values repeat, the first match wins. No match gives a new empty row.
 */
using System;
using System.Collections.Generic;
namespace Game.Data
{
    public class CMarkData
    {
        private readonly List<COneMarkData> m_Rows = new List<COneMarkData>();

        public CMarkData(List<Dictionary<string, string>> rows)
        {
            foreach (Dictionary<string, string> r in rows)
                m_Rows.Add(new COneMarkData { ID = ushort.Parse(r["ID"]), BitID = ushort.Parse(r["BitID"]) });
        }

        // Unknown gives an empty row (ID 0, BitID 0).
        public COneMarkData FindOne(ushort markId)
        {
            return m_Rows.Find(m => m.ID == markId) ?? new COneMarkData();
        }

        public COneMarkData FindOne2(ushort bitIdx)
        {
            return m_Rows.Find(m => m.BitID == bitIdx) ?? new COneMarkData();
        }
    }
}
