using System;
public class CThingManage
{
    public byte FindIDX(int itemId, bool canOverlap) { throw new System.NotImplementedException("TODO"); }
    public byte FindEmpty(ushort itemId) { throw new System.NotImplementedException("TODO"); }
    public bool ThingIsIdle(int idx) { throw new System.NotImplementedException("TODO"); }
}
