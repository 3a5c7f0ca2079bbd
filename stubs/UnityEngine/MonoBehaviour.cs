// Stand-in for the Unity engine's MonoBehaviour: base of scripts, whose messages the engine calls by name.
namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal override void DoDestroy()
        {
            CallByName("OnDestroy");
            EngineLoop.s_Scripts.Remove(this);
            base.DoDestroy();
        }
    }
}
