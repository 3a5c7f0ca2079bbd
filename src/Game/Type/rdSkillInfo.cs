/*
 * A skill's level and experience; Clear zeroes both on that copy.
 */
namespace Game.Type
{
    public struct rdSkillInfo
    {
        public byte Lv;
        public int Exp;

        public void Clear()
        {
            Lv = 0;
            Exp = 0;
        }
    }
}
