using UnityEngine;
public class UISprite : UnityEngine.MonoBehaviour
{
    public string spriteName { get; set; }
}
