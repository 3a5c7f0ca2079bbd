using Game.Logic;
using Game.Type.Thing;
// Searches the player's bag, slots 1..50.
public class CThingManage
{
    /// <summary>
    /// The first slot holding the item, 0 if none; with canOverlap only a stack that can still take
    /// more (below CBaseThing.C_MaxStack).
    /// </summary>
    public byte FindIDX(int itemId, bool canOverlap)
    {
        CThing[] things = WL.InGamePlayer.Thing;
        for (int i = 1; i <= 50; i++)
        {
            if (things[i].ID == itemId && things[i].Quant > 0 && (!canOverlap || things[i].Quant < CBaseThing.C_MaxStack))
            {
                return (byte)i;
            }
        }
        return 0;
    }

    // Every bag slot holds any one item, so the item does not matter here.
    public byte FindEmpty(ushort itemId)
    {
        for (int i = 1; i <= 50; i++)
        {
            if (WL.InGamePlayer.Thing[i].ID == 0)
            {
                return (byte)i;
            }
        }
        return 0;
    }

    // A slot is busy while the bag form has its image locked.
    public bool ThingIsIdle(int idx)
    {
        return !UIHandle.UI_ItemForm.ItemImage[idx].isLock;
    }
}
