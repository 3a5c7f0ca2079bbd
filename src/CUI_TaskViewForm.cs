using System;
public class CUI_TaskViewForm : CBaseForm
{
    public void RefreshShowObj() { throw new System.NotImplementedException("TODO"); }
}
