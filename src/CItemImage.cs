using System;
public class CItemImage
{
    public bool canDrag;
    public void ClearLock() { throw new System.NotImplementedException("TODO"); }
}
