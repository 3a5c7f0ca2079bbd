/*
 * Skill row holding a key and a name, both filled by CSkillData.
 */
namespace Game.Data
{
    public class COneSkillData
    {
        public ushort Key;
        public string Name;
    }
}
