/*
 * Empty struct with no fields; TCY_Team holds an array of it.
 */
namespace Game.Type
{
    public struct TCY_Partner
    {
    }
}
