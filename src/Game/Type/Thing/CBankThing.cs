using System;
namespace Game.Type.Thing
{
    public class CBankThing : Game.Type.Thing.CBaseThing
    {
        public byte HeadIdx;
        public int DelItem(int quant) { throw new System.NotImplementedException("TODO"); }
    }
}
