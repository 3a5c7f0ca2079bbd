namespace UnityEngine
{
    public class MonoBehaviour : UnityEngine.Behaviour
    {
    }
}
