public class CEventManage
{
    public bool DoingEvent;
}
