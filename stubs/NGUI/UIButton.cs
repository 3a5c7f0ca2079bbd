using System.Collections.Generic;
using UnityEngine;
public class UIButton : UnityEngine.MonoBehaviour
{
    public List<EventDelegate> onClick;
    public void Click() { throw new System.NotImplementedException("TODO"); }
}
