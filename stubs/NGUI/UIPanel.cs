// Stand-in for NGUI's UIPanel: a group of widgets drawn at one depth.
public class UIPanel : UnityEngine.MonoBehaviour
{
    public int depth { get; set; }
    public float alpha { get; set; } = 1f;
}
