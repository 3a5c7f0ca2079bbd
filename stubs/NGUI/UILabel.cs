// Stand-in for NGUI's UILabel: a text widget; the console shows its text when it changes.
using System;
using UnityEngine;
public class UILabel : MonoBehaviour
{
    private string m_strText = "";

    public string text
    {
        get { return m_strText; }
        set
        {
            if (value == m_strText)
                return;
            m_strText = value;
            Console.WriteLine("[" + NGUITools.PathOf(this) + "] " + value);
        }
    }

    public Font trueTypeFont { get; set; }
    public Effect effectStyle { get; set; }
    public Vector2 effectDistance { get; set; }
    public int fontSize { get; set; }

    public enum Effect
    {
        Outline,
    }
}
