/*
 * Runs an on-screen seven-key piano: each key plays a local sound and reports its key number to
 * the server. OnCreateDo finds the close and key buttons under Go_SetActive/Bg_WholeKeyBoard and
 * binds each one by method name to a Play_ handler. Each handler passes a key from 1 to 7 to
 * Play_Key. Closing goes through the Disappear override, which restarts the current map's
 * background music before hiding the form.
 */
using UnityEngine;
using Game.Logic;
using Game.Type;
using Game.Utility;
using Game.BaseMap;
using Game.Const;
using Game.Connect;
using Game;

public class CUI_PianoForm : CBaseForm
{
    private GameObject Form_Piano;
    private GameObject Go_Active;
    private UIButton Btn_Close;

    private UIButton Btn_do;
    private UIButton Btn_re;
    private UIButton Btn_mi;
    private UIButton Btn_fa;
    private UIButton Btn_sol;
    private UIButton Btn_la;
    private UIButton Btn_ci;

    public CUI_PianoForm()
    {

    }

    public override string MyObjName
    {
        get { return "Form_Piano"; }
    }

    public override void OnCreateDo()
    {
        LinkAllObjs();
    }

    public override void OnShowStateChange()
    {

    }

    /// <summary>
    /// Acts only when m_oShow is set, so a close with no shown object neither restarts the BGM nor
    /// calls the base hide.
    /// </summary>
    public override void Disappear()
    {
        if (m_oShow != null)
        {
            Game.Logic.NowScene.CurrMap.PlaySceneBGM();
            base.Disappear();
        }
    }

    /// <summary>
    /// Each lookup is independent: a missing child or UIButton leaves that field null and its key
    /// unbound, while the rest still bind. If Go_SetActive is absent, nothing is bound at all.
    /// </summary>
    private void LinkAllObjs()
    {
        if (!FShowObj)
        {
            return;
        }

        Form_Piano = FShowObj;
        Transform child = Form_Piano.transform.Find("Go_SetActive");
        if (child != null)
        {
            Go_Active = child.gameObject;
            child = Go_Active.transform.Find("Bg_WholeKeyBoard/Btn_Close");
            if (child != null)
            {
                Btn_Close = child.GetComponent<UIButton>();
                if (Btn_Close != null)
                {
                    // EventDelegate resolves the handler by name, so Disappear and the Play_
                    // methods must keep these exact names even though the key handlers are
                    // private.
                    Btn_Close.onClick.Add(new EventDelegate(this, "Disappear"));
                }
            }

            //do key
            child = Go_Active.transform.Find("Bg_WholeKeyBoard/Btn_do");
            if (child != null)
            {
                Btn_do = child.GetComponent<UIButton>();
                if (Btn_do != null)
                {
                    Btn_do.onClick.Add(new EventDelegate(this, "Play_do"));
                }
            }
  
            child = Go_Active.transform.Find("Bg_WholeKeyBoard/Btn_re");
            if (child != null)
            {
                Btn_re = child.GetComponent<UIButton>();
                if (Btn_re != null)
                {
                    Btn_re.onClick.Add(new EventDelegate(this, "Play_re"));
                }
            }

            child = Go_Active.transform.Find("Bg_WholeKeyBoard/Btn_mi");
            if (child != null)
            {
                Btn_mi = child.GetComponent<UIButton>();
                if (Btn_mi != null)
                {
                    Btn_mi.onClick.Add(new EventDelegate(this, "Play_mi"));
                }
            }

            child = Go_Active.transform.Find("Bg_WholeKeyBoard/Btn_fa");
            if (child != null)
            {
                Btn_fa = child.GetComponent<UIButton>();
                if (Btn_fa != null)
                {
                    Btn_fa.onClick.Add(new EventDelegate(this, "Play_fa"));
                }
            }

            child = Go_Active.transform.Find("Bg_WholeKeyBoard/Btn_sol");
            if (child != null)
            {
                Btn_sol = child.GetComponent<UIButton>();
                if (Btn_sol != null)
                {
                    Btn_sol.onClick.Add(new EventDelegate(this, "Play_sol"));
                }
            }
            child = Go_Active.transform.Find("Bg_WholeKeyBoard/Btn_la");
            if (child != null)
            {
                Btn_la = child.GetComponent<UIButton>();
                if (Btn_la != null)
                {
                    Btn_la.onClick.Add(new EventDelegate(this, "Play_la"));
                }
            }
            child = Go_Active.transform.Find("Bg_WholeKeyBoard/Btn_ci");
            if (child != null)
            {
                Btn_ci = child.GetComponent<UIButton>();
                if (Btn_ci != null)
                {
                    Btn_ci.onClick.Add(new EventDelegate(this, "Play_ci"));
                }
            }
        }
    }

    /// <summary>
    /// Maps keys 1 to 7 to the sounds WAV9904 to WAV9910 in order; any other value plays nothing.
    /// Being public, it can sound a key without sending a message.
    /// </summary>
    public void PlayPianoSound(byte byKey)
    {
        switch (byKey)
        {
            case 1:
                WL.PlaySEB("WAV9904");
                break;
            case 2:
                WL.PlaySEB("WAV9905");
                break;
            case 3:
                WL.PlaySEB("WAV9906");
                break;
            case 4:
                WL.PlaySEB("WAV9907");
                break;
            case 5:
                WL.PlaySEB("WAV9908");
                break;
            case 6:
                WL.PlaySEB("WAV9909");
                break;
            case 7:
                WL.PlaySEB("WAV9910");
                break;
        }
    }

    /// <summary>
    /// The key order do, re, mi, fa, sol, la, ci maps to the numbers 1 to 7.
    /// </summary>
    private void Play_do()
    {
        Play_Key(1);
    }

    private void Play_re()
    {
        Play_Key(2);
    }

    private void Play_mi()
    {
        Play_Key(3);
    }

    private void Play_fa()
    {
        Play_Key(4);
    }

    private void Play_sol()
    {
        Play_Key(5);
    }

    private void Play_la()
    {
        Play_Key(6);
    }

    private void Play_ci()
    {
        Play_Key(7);
    }

    /// <summary>
    /// Plays the sound locally first, then sends message 62/57 carrying the key number, so pressing
    /// Btn_mi sends 3.
    /// </summary>
    private void Play_Key(byte bykey)
    {
        PlayPianoSound(bykey);
        WL.GameManager.FConnect.SedMessage(62, 57, CBaseConnect.ByteToChar(bykey));
    }
}
