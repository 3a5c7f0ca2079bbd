using System;
public static class CBankThingManage
{
    public static int FindID(int itemId, bool canOverlap) { throw new System.NotImplementedException("TODO"); }
    public static int FindEmpty(int itemId) { throw new System.NotImplementedException("TODO"); }
}
