// Stand-in for NGUI's UIButton: a click runs its onClick delegates.
using System.Collections.Generic;
public class UIButton : UnityEngine.MonoBehaviour
{
    public List<EventDelegate> onClick = new List<EventDelegate>();

    public void Click()
    {
        foreach (EventDelegate d in onClick.ToArray())
            d.Execute();
    }
}
