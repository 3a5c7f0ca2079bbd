using Game.Type;
public class CGameStatus
{
    /// <summary>
    /// Stored only. This class sets no value itself.
    /// </summary>
    public E_LoadingStatus LoadingStatus;
}
