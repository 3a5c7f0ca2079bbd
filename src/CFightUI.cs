using UnityEngine;
// The battle UI: a fight (outside these files) sets it; it stays unset otherwise.
public class CFightUI : UnityEngine.MonoBehaviour
{
    public static CFightUI Instance;
    public CFightStausUI FightStausUI;
}
