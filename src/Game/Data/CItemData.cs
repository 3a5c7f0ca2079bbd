/*
 * Indexes the item table by ID twice: once as parsed COneItemData rows and once as the raw column
 * text. Typed fields such as FitType come from the parsed row. The flag columns (Overlap, CoolAir,
 * Transceiver, Vacuum) are parsed from the raw text on every call. An unknown ID gives an empty
 * row, an empty name or 0, never an exception.
 */
using System;
using System.Collections.Generic;
namespace Game.Data
{
    public class CItemData
    {
        private readonly Dictionary<int, COneItemData> m_Rows = new Dictionary<int, COneItemData>();
        private readonly Dictionary<int, Dictionary<string, string>> m_Cols = new Dictionary<int, Dictionary<string, string>>();

        public CItemData(List<Dictionary<string, string>> rows)
        {
            foreach (Dictionary<string, string> r in rows)
            {
                COneItemData one = new COneItemData(r);
                // A later row with the same ID replaces the earlier one here and in m_Cols, so the
                // two maps always agree.
                m_Rows[one.ID] = one;
                m_Cols[one.ID] = r;
            }
        }

        // An unknown ID gives an empty row (ID 0).
        public COneItemData GetOneItem(int id)
        {
            return m_Rows.TryGetValue(id, out COneItemData one) ? one : new COneItemData();
        }

        public string GetName(ushort id)
        {
            return m_Cols.TryGetValue(id, out Dictionary<string, string> r) ? r["Name"] : "";
        }

        public bool GetCanOverlap(ushort id)
        {
            return Col(id, "Overlap") != 0;
        }

        public bool IsEquipItemId(ushort id)
        {
            // FitType 0 marks a non-equipment item, and an unknown ID also reads as FitType 0.
            return GetFitType(id) != 0;
        }

        public byte GetFitType(ushort id)
        {
            return GetOneItem(id).FitType;
        }

        public byte isCoolAirTool(ushort id)
        {
            return Col(id, "CoolAir");
        }

        public byte istransceiver(ushort id)
        {
            return Col(id, "Transceiver");
        }

        public byte IsVacuumCleaner(ushort id)
        {
            return Col(id, "Vacuum");
        }

        private byte Col(ushort id, string strCol)
        {
            // A known ID whose row lacks strCol throws KeyNotFoundException; a cell outside 0..255
            // throws OverflowException.
            return m_Cols.TryGetValue(id, out Dictionary<string, string> r) ? byte.Parse(r[strCol]) : (byte)0;
        }
    }
}
