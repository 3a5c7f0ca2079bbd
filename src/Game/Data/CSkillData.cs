using System;
namespace Game.Data
{
    public class CSkillData
    {
        public COneSkillData FindOne(ushort skillId) { throw new System.NotImplementedException("TODO"); }
        public ushort FindRoleFirstSkill(byte sex, byte headStyle) { throw new System.NotImplementedException("TODO"); }
    }
}
