using System;
namespace Game.Type.Thing
{
    public class CThing : Game.Type.Thing.CBaseThing
    {
        public byte DelItem(byte quant) { throw new System.NotImplementedException("TODO"); }
    }
}
