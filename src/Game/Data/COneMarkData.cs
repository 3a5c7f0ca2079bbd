/*
 * Pairs a mark ID with its bit index; both are 0 in the empty row.
 */
namespace Game.Data
{
    public class COneMarkData
    {
        public ushort ID;
        public ushort BitID;
    }
}
