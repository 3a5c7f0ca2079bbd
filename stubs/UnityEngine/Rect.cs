// Stand-in for the Unity engine's Rect.
namespace UnityEngine
{
    public struct Rect
    {
        private float m_fX;
        private float m_fY;
        private float m_fWidth;
        private float m_fHeight;

        public Rect(float x, float y, float width, float height)
        {
            m_fX = x;
            m_fY = y;
            m_fWidth = width;
            m_fHeight = height;
        }

        public bool Contains(Vector2 point)
        {
            return point.x >= m_fX && point.x < m_fX + m_fWidth && point.y >= m_fY && point.y < m_fY + m_fHeight;
        }
    }
}
