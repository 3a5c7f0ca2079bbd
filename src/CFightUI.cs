using UnityEngine;
public class CFightUI : UnityEngine.MonoBehaviour
{
    public static CFightUI Instance;
    public CFightStausUI FightStausUI;
}
