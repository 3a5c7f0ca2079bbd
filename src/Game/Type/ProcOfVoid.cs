/*
 * Callback with no argument and no result; CBaseThing keeps one to refresh a slot's view.
 */
namespace Game.Type
{
    public delegate void ProcOfVoid();
}
