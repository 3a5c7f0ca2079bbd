// Stand-in for NGUI's NGUITools: helpers.
using UnityEngine;
public static class NGUITools
{
    // A new child object named after T without its "UI" prefix (as NGUI names it), holding a T.
    public static T AddChild<T>(GameObject parent) where T : Component
    {
        string strName = typeof(T).Name;
        GameObject go = new GameObject(strName.StartsWith("UI") ? strName.Substring(2) : strName);
        go.transform.parent = parent.transform;
        go.transform.localPosition = Vector3.zero;
        return go.AddComponent<T>();
    }

    // The names from the top root down to the widget's object, joined by '/'.
    internal static string PathOf(Component c)
    {
        string strPath = c.name;
        for (Transform t = c.transform.parent; !(t is null); t = t.parent)
            strPath = t.name + "/" + strPath;
        return strPath;
    }
}
