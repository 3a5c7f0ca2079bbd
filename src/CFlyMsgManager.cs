using System;
public class CFlyMsgManager
{
    public void AddMsg(string msg) { throw new System.NotImplementedException("TODO"); }
}
