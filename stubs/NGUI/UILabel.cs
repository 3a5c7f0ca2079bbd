using UnityEngine;
public class UILabel : UnityEngine.MonoBehaviour
{
    public string text { get; set; }
    public Font trueTypeFont { get; set; }
    public Effect effectStyle { get; set; }
    public Vector2 effectDistance { get; set; }
    public int fontSize { get; set; }
    public enum Effect { Outline, }
}
