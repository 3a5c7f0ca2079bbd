using System;
using UnityEngine;
public class CBaseForm : UnityEngine.MonoBehaviour
{
    protected GameObject m_oShow;
    public GameObject FShowObj { get; }
    public bool Visible { get; }
    public virtual string MyObjName { get; }
    public virtual void OnCreateDo() { throw new System.NotImplementedException("TODO"); }
    public virtual void OnShowStateChange() { throw new System.NotImplementedException("TODO"); }
    public void Appear() { throw new System.NotImplementedException("TODO"); }
    public virtual void Disappear() { throw new System.NotImplementedException("TODO"); }
}
