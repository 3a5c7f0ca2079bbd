// Stand-in for NGUI's TweenPosition: moves its object from 'from' to 'to' over 'duration' seconds
// of frames while enabled, then disables itself.
using UnityEngine;
public class TweenPosition : MonoBehaviour
{
    public bool worldSpace;
    public float duration = 1f;
    public Vector3 from;
    public Vector3 to;
    private float m_fTime;

    public void ResetToBeginning()
    {
        m_fTime = 0f;
        Sample(from);
    }

    private void Update()
    {
        m_fTime += Time.deltaTime;
        Sample(Vector3.Lerp(from, to, duration > 0f ? m_fTime / duration : 1f));
        if (m_fTime >= duration)
            enabled = false;
    }

    private void Sample(Vector3 v)
    {
        if (worldSpace)
            transform.position = v;
        else
            transform.localPosition = v;
    }
}
