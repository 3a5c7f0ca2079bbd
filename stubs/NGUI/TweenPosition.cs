using System;
using UnityEngine;
public class TweenPosition : UnityEngine.MonoBehaviour
{
    public bool worldSpace;
    public float duration;
    public Vector3 from;
    public Vector3 to;
    public void ResetToBeginning() { throw new System.NotImplementedException("TODO"); }
}
