using Game.Type.Thing;
// The home storage; the cupboard has 10 slots, 1..10 (index 0 spare), like the other home boxes.
public class CStorageManager
{
    public CThing[] CupBoardItem = new CThing[11];
}
