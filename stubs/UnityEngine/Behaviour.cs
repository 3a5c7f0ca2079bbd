// Stand-in for the Unity engine's Behaviour: a component that can be enabled.
namespace UnityEngine
{
    public class Behaviour : Component
    {
        private bool m_bEnabled = true;

        public bool enabled
        {
            get { return m_bEnabled; }
            set
            {
                if (value == m_bEnabled)
                    return;
                m_bEnabled = value;
                if (gameObject.activeInHierarchy)
                    CallByName(value ? "OnEnable" : "OnDisable");
            }
        }
    }
}
