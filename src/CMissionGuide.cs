using System;
using Game.Type;
using UnityEngine;
public class CMissionGuide : UnityEngine.MonoBehaviour
{
    // The guide checks the player's info only once both mission blocks of the login data arrived.
    private bool m_bStepsGot = false;
    private bool m_bBitsGot = false;
    private int m_iCheckCount = 0;

    public int CheckCount { get { return m_iCheckCount; } }

    public void OnPlayerInfoChangeCheck()
    {
        if (m_bStepsGot && m_bBitsGot)
        {
            m_iCheckCount++;
        }
    }

    public void OnCompleteRecvOne(E_PlayerInfoGot what)
    {
        if (what == E_PlayerInfoGot.MarksSetp)
        {
            m_bStepsGot = true;
        }
        else
        {
            m_bBitsGot = true;
        }
        OnPlayerInfoChangeCheck();
    }
}
