using UnityEngine;
using Game.Utility;

/// <summary>
/// Base of every UI form. The form's own object holds it; its view (Resources/UI/MyObjName.txt) is
/// loaded under that object when the form first appears.
/// </summary>
public class CBaseForm : MonoBehaviour
{
    protected GameObject m_oShow;

    public GameObject FShowObj
    {
        get { return m_oShow; }
    }

    public bool Visible { get; private set; }

    // The view is named after the class: CMainForm gives "Form_Main", CSe_TalkMsgFormPlus "Form_Se_TalkMsgPlus".
    public virtual string MyObjName
    {
        get { return "Form_" + GetType().Name.Substring(1).Replace("Form", ""); }
    }

    // Binds the view's close button, if it has one.
    public virtual void OnCreateDo()
    {
        LinkButton("Btn_Close", "Disappear");
    }

    public virtual void OnShowStateChange()
    {
    }

    public void Appear()
    {
        if (m_oShow == null)
        {
            m_oShow = Resources.Load<GameObject>("UI/" + MyObjName);
            m_oShow.transform.parent = transform;
            OnCreateDo();
        }
        m_oShow.SetActive(true);
        Visible = true;
        OnShowStateChange();
    }

    public virtual void Disappear()
    {
        m_oShow.SetActive(false);
        Visible = false;
        OnShowStateChange();
    }

    // The button at that path in the view, made to call the form's named method when clicked.
    protected UIButton LinkButton(string strPath, string strMethod)
    {
        UIButton oBtn = g_Func.GetChildComponent<UIButton>(m_oShow, strPath);
        if (oBtn != null)
        {
            oBtn.onClick.Add(new EventDelegate(this, strMethod));
        }
        return oBtn;
    }
}
