using System;
public class CINNForm : CBaseForm
{
    public void ShowAllGreyCover(bool show) { throw new System.NotImplementedException("TODO"); }
}
