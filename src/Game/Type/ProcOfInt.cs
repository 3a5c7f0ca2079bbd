/*
 * Callback that takes one int index and returns nothing.
 */
namespace Game.Type
{
    public delegate void ProcOfInt(int idx);
}
