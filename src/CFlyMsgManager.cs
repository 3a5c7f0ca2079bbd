using System;
public class CFlyMsgManager
{
    public string LastMsg { get; private set; }

    // The floating text goes to the console like the other screen output.
    public void AddMsg(string msg)
    {
        LastMsg = msg;
        Console.WriteLine("[fly] " + msg);
    }
}
