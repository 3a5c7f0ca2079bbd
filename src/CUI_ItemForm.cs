using Game.Type.Thing;
// The bag form; it has no view here, so it keeps the state of its slots 0..50 in fields.
public class CUI_ItemForm : CBaseForm
{
    public CItemGrid ItemGrid = new CItemGrid();
    public CItemImage[] ItemImage = new CItemImage[51];
    public bool RedHintShow;

    public CUI_ItemForm()
    {
        for (int i = 0; i < ItemImage.Length; i++)
        {
            ItemImage[i] = new CItemImage();
        }
    }

    // Redraws every slot's image from the bag: an empty slot's image has no lock and can be dragged.
    public void UpdateItemImage()
    {
        CThing[] things = WL.InGamePlayer.Thing;
        for (int i = 1; i < ItemImage.Length; i++)
        {
            if (things[i].ID == 0)
            {
                ItemImage[i].ClearLock();
                ItemImage[i].canDrag = true;
            }
        }
    }

    public void ItemBgSprClose(byte idx)
    {
        ItemGrid.ItemBgSprClose(idx);
    }
}
