using Game.Type.Thing;
public class CStorageManager
{
    public CThing[] CupBoardItem;
}
