using System;
public class CDebugLog
{
    public void AddErrLog(string msg) { throw new System.NotImplementedException("TODO"); }
    public void AddErrLog(object sender, Exception err) { throw new System.NotImplementedException("TODO"); }
}
