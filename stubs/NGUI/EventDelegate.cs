using System;
using UnityEngine;
public class EventDelegate
{
    public EventDelegate(MonoBehaviour target, string methodName) { throw new System.NotImplementedException("TODO"); }
    public void Execute() { throw new System.NotImplementedException("TODO"); }
}
