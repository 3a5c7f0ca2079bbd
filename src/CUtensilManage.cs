using Game.Type.Thing;
public class CUtensilManage
{
    public static CUtensilManage Instance;
    public CThing[] FurnitureAry;
    public int OwnerId;
}
