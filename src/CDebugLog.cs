using System;
public class CDebugLog
{
    public void AddErrLog(string msg)
    {
        Console.Error.WriteLine("[error] " + msg);
    }

    public void AddErrLog(object sender, Exception err)
    {
        // Prefixes the sender's type name, then the exception's ToString text.
        AddErrLog(sender.GetType().Name + ": " + err);
    }
}
