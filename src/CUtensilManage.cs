using UnityEngine;
using Game.Type.Thing;
// The furniture of the player's home: slots 1..130 (index 0 spare), made on first use.
public class CUtensilManage
{
    private static CUtensilManage m_Instance;
    public static CUtensilManage Instance
    {
        get
        {
            if (m_Instance == null)
            {
                m_Instance = new CUtensilManage();
            }
            return m_Instance;
        }
    }
    public CThing[] FurnitureAry = new CThing[131];
    public int OwnerId;

    private CUtensilManage()
    {
        for (int i = 0; i < FurnitureAry.Length; i++)
        {
            FurnitureAry[i] = ScriptableObject.CreateInstance<CThing>();
        }
    }
}
