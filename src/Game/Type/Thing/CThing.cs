/*
 * Bag slot whose removal takes and returns a byte count through TakeOut.
 */
namespace Game.Type.Thing
{
    public class CThing : Game.Type.Thing.CBaseThing
    {
        public byte DelItem(byte quant)
        {
            return (byte)TakeOut(quant);
        }
    }
}
