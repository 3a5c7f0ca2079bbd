/*
 * Mission progress as an ID and a byte count. As a struct, its methods change only the copy they
 * are called on.
 */
namespace Game.Type
{
    public struct TMission
    {
        public ushort ID;
        public byte Quantity;

        public TMission(ushort id, byte quantity)
        {
            ID = id;
            Quantity = quantity;
        }

        public void Clear()
        {
            ID = 0;
            Quantity = 0;
        }

        public void SetID(ushort id)
        {
            ID = id;
        }

        // Adds delta (negative to take off); with bReset it counts from 0.
        public void ModifyQuantity(int delta, bool bReset)
        {
            // The byte cast wraps: Quantity 2 with delta -3 gives 255, and a reset with delta 300
            // gives 44.
            Quantity = (byte)((bReset ? 0 : Quantity) + delta);
        }
    }
}
