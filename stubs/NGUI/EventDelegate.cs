// Stand-in for NGUI's EventDelegate: calls a method of a script by its name (private ones too).
using UnityEngine;
public class EventDelegate
{
    private MonoBehaviour m_Target;
    private string m_strMethodName;

    public EventDelegate(MonoBehaviour target, string methodName)
    {
        m_Target = target;
        m_strMethodName = methodName;
    }

    public void Execute()
    {
        if (m_Target)
            m_Target.CallByName(m_strMethodName);
    }
}
