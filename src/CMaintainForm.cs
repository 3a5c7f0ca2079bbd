using Game.Utility;

// The maintenance notice (view Form_Maintain): when it appears with mbShowMSMsg set it shows mMsg.
public class CMaintainForm : CBaseForm
{
    public bool mbShowMSMsg;
    public string mMsg;

    public override void OnShowStateChange()
    {
        if (Visible && mbShowMSMsg)
        {
            g_Func.GetChildComponent<UILabel>(FShowObj, "Label_Msg").text = mMsg;
        }
    }
}
