using System.Collections.Generic;
using Game.Data;
using Game.Utility;

// The lost-property form (view Form_LostProperty): on show it lists the names of the stored items.
public class CLostPropertyForm : CBaseForm
{
    public override void OnShowStateChange()
    {
        if (Visible)
        {
            List<string> names = new List<string>();
            foreach (CLostPropertyManager.rLostEquipInfo info in WL.GameManager.LostPropertyManager.mLostEquipInfoList)
            {
                names.Add(DataMgrs.ItemData.GetName(info.wEquipID));
            }
            g_Func.GetChildComponent<UILabel>(FShowObj, "Label_List").text = string.Join("\n", names);
        }
    }
}
