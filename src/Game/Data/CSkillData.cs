/*
 * Builds skill rows by ID and, from the FirstRole column, a map from "sex/headStyle" text to a
 * skill ID, where "-" means no role.
 */
using System;
using System.Collections.Generic;
namespace Game.Data
{
    public class CSkillData
    {
        private readonly Dictionary<int, COneSkillData> m_Rows = new Dictionary<int, COneSkillData>();
        // "sex/head style" -> the role's first skill
        private readonly Dictionary<string, ushort> m_FirstSkill = new Dictionary<string, ushort>();

        public CSkillData(List<Dictionary<string, string>> rows)
        {
            foreach (Dictionary<string, string> r in rows)
            {
                ushort wID = ushort.Parse(r["ID"]);
                m_Rows[wID] = new COneSkillData { Key = ushort.Parse(r["Key"]), Name = r["Name"] };
                if (r["FirstRole"] != "-")
                    m_FirstSkill[r["FirstRole"]] = wID;
            }
        }

        // An unknown ID gives an empty row (Key 0).
        public COneSkillData FindOne(ushort skillId)
        {
            // The fallback row sets Name to "" so callers never get a null name.
            return m_Rows.TryGetValue(skillId, out COneSkillData one) ? one : new COneSkillData { Name = "" };
        }

        public ushort FindRoleFirstSkill(byte sex, byte headStyle)
        {
            // Sex 1 with head style 3 looks up "1/3", which must match the cell text exactly.
            return m_FirstSkill.TryGetValue(sex + "/" + headStyle, out ushort wID) ? wID : (ushort)0;
        }
    }
}
