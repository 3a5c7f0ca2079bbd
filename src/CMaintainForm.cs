public class CMaintainForm : CBaseForm
{
    public bool mbShowMSMsg;
    public string mMsg;
}
