using System;
public class CChatMsgForm : CBaseForm
{
    public void Add(byte chatState, string msg, byte bubbleType) { throw new System.NotImplementedException("TODO"); }
}
