using System;
public class CPotentialEnergyForm : CBaseForm
{
    public bool GetVisible() { throw new System.NotImplementedException("TODO"); }
    public void FreshPotentialResult() { throw new System.NotImplementedException("TODO"); }
    public void FreshItemQuant(byte idx) { throw new System.NotImplementedException("TODO"); }
}
