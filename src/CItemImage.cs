// The image of one bag slot: its lock mark and whether it can be dragged.
public class CItemImage
{
    public bool canDrag = true;
    // Set while the slot's item is in use; CThingManage.ThingIsIdle reads it.
    public bool isLock;

    public void ClearLock()
    {
        isLock = false;
    }
}
