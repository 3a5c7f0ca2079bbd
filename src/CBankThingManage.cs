using System;
using Game.Data;
using Game.Type.Thing;
/// <summary>
/// Searches the player's bank. The bank is 5 cells wide: cell idx is column idx % 5 of row idx / 5,
/// as Cplayer.AddBankItem stamps head marks, and an item W x H cells large covers the cells
/// (idx / 5 + r) * 5 + idx % 5 + c. Cell 0 is never a head (0 means none), so heads are 1..50.
/// </summary>
public static class CBankThingManage
{
    public static int FindID(int itemId, bool canOverlap)
    {
        CBankThing[] bank = WL.InGamePlayer.BankThing;
        for (int i = 1; i <= 50; i++)
        {
            if (bank[i].ID == itemId && bank[i].Quant > 0 && (!canOverlap || bank[i].Quant < CBaseThing.C_MaxStack))
            {
                return i;
            }
        }
        return 0;
    }

    // The first head cell whose W x H area lies inside the bank and is wholly free; 0 when full.
    public static int FindEmpty(int itemId)
    {
        CBankThing[] bank = WL.InGamePlayer.BankThing;
        COneItemData oItem = DataMgrs.ItemData.GetOneItem(itemId);
        int iW = Math.Max(1, oItem.ItemW);
        int iH = Math.Max(1, oItem.ItemH);
        for (int idx = 1; idx <= 50; idx++)
        {
            bool bFree = idx % 5 + iW <= 5 && (idx / 5 + iH - 1) * 5 + idx % 5 + iW - 1 <= 50;
            for (int r = 0; bFree && r < iH; r++)
            {
                for (int c = 0; bFree && c < iW; c++)
                {
                    CBankThing oCell = bank[(idx / 5 + r) * 5 + idx % 5 + c];
                    bFree = oCell.ID == 0 && oCell.HeadIdx == 0;
                }
            }
            if (bFree)
            {
                return idx;
            }
        }
        return 0;
    }
}
