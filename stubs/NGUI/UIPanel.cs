using UnityEngine;
public class UIPanel : UnityEngine.MonoBehaviour
{
    public int depth { get; set; }
    public float alpha { get; set; }
}
