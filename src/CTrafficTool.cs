using Game.Type;
public class CTrafficTool
{
    /// <summary>
    /// Stored only. The class has no logic around it.
    /// </summary>
    public E_TrafficWay WayKind;
}
