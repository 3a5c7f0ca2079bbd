/*
 * Fills the static table fields in Load. They stay null until Load runs, so it must come before
 * any lookup.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
namespace Game.Data
{
    public static class DataMgrs
    {
        public static CItemData ItemData;
        public static CMarkData MarkData;
        public static CNpcData NpcData;
        public static CSkillData SkillData;
        public static CFormulaData FormulaData;

        public static void Load()
        {
            ItemData = new CItemData(ReadTable("Item"));
            MarkData = new CMarkData(ReadTable("Mark"));
            NpcData = new CNpcData(ReadTable("Npc"));
            SkillData = new CSkillData(ReadTable("Skill"));
            FormulaData = new CFormulaData(ReadTable("Formula"));
        }

        // Resources/Data/<name>.txt: tab-separated, the first line names the columns.
        // Also read by NowScene (the scene and map-NPC tables).
        internal static List<Dictionary<string, string>> ReadTable(string strName)
        {
            List<Dictionary<string, string>> rows = new List<Dictionary<string, string>>();
            // Removing \r makes CRLF files split like LF files. Empty lines, including the one
            // after a trailing newline, are dropped and add no row.
            string[] strLines = Resources.Load<TextAsset>("Data/" + strName).text.Replace("\r", "").Split('\n', StringSplitOptions.RemoveEmptyEntries);
            string[] strHeads = strLines[0].Split('\t');
            for (int i = 1; i < strLines.Length; i++)
            {
                string[] strCells = strLines[i].Split('\t');
                Dictionary<string, string> row = new Dictionary<string, string>();
                for (int j = 0; j < strHeads.Length; j++)
                    row[strHeads[j]] = strCells[j];
                rows.Add(row);
            }
            return rows;
        }
    }
}
