// Stand-in for NGUI's UISprite: an image widget; the console shows its sprite's name when it changes.
using System;
public class UISprite : UnityEngine.MonoBehaviour
{
    private string m_strSpriteName;

    public string spriteName
    {
        get { return m_strSpriteName; }
        set
        {
            if (value == m_strSpriteName)
                return;
            m_strSpriteName = value;
            Console.WriteLine("[" + NGUITools.PathOf(this) + "] " + value);
        }
    }
}
