using System.Collections.Generic;

// The battle status panel (outside a fight CFightUI leaves it unset): per fighter ID, the max HP it
// shows and the HP text "Hp/MaxHp" (the player is the fighter these files refresh).
public class CFightStausUI
{
    private Dictionary<int, int> m_MaxHp = new Dictionary<int, int>();
    private Dictionary<int, string> m_HpText = new Dictionary<int, string>();

    public void RefreshMaxHP(int id, int maxHp)
    {
        m_MaxHp[id] = maxHp;
    }

    public void RefreshHP(int id)
    {
        m_HpText[id] = WL.InGamePlayer.Hp + "/" + m_MaxHp[id];
    }
}
