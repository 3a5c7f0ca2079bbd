using Game.Utility;

/// <summary>
/// The potential-energy form (view Form_PotentialEnergy): the level and quality of the target the
/// manager names (mNowNo: 0 the player, 1..4 a pet), and the quantity left in the item's bag slot.
/// </summary>
public class CPotentialEnergyForm : CBaseForm
{
    private UILabel m_Label_PotentialLv;
    private UILabel m_Label_Potential;
    private UILabel m_Label_ItemQuant;

    public override void OnCreateDo()
    {
        base.OnCreateDo();
        m_Label_PotentialLv = g_Func.GetChildComponent<UILabel>(FShowObj, "Label_PotentialLv");
        m_Label_Potential = g_Func.GetChildComponent<UILabel>(FShowObj, "Label_Potential");
        m_Label_ItemQuant = g_Func.GetChildComponent<UILabel>(FShowObj, "Label_ItemQuant");
    }

    public override void OnShowStateChange()
    {
        if (Visible)
        {
            FreshPotentialResult();
            FreshItemQuant(WL.GameManager.PotentialEnergyManager.mbyThingGridIdx);
        }
    }

    public bool GetVisible()
    {
        return Visible;
    }

    // Example: level 5 shows "5" and quality "6".
    public void FreshPotentialResult()
    {
        int iNo = WL.GameManager.PotentialEnergyManager.mNowNo;
        byte byLv = iNo == 0 ? WL.InGamePlayer.PotentialEnergy : WL.InGamePlayer.Npc[iNo].PotentialEnergy;
        m_Label_PotentialLv.text = byLv.ToString();
        m_Label_Potential.text = CPotentialEnergyManager.GetPotential(byLv).ToString();
    }

    // Only the slot of the form's item is shown.
    public void FreshItemQuant(byte idx)
    {
        if (idx == WL.GameManager.PotentialEnergyManager.mbyThingGridIdx)
        {
            m_Label_ItemQuant.text = WL.InGamePlayer.Thing[idx].Quant.ToString();
        }
    }
}
