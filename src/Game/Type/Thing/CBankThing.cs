namespace Game.Type.Thing
{
    public class CBankThing : Game.Type.Thing.CBaseThing
    {
        // Head cell of the item covering this cell (0 = none); see CBankThingManage.
        public byte HeadIdx;

        public int DelItem(int quant)
        {
            return TakeOut(quant);
        }

        public override void Clear()
        {
            HeadIdx = 0;
            base.Clear();
        }
    }
}
