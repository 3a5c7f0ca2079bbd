/*
 * Team holding a partner array, which is null until something assigns it.
 */
namespace Game.Type
{
    public class TCY_Team
    {
        public TCY_Partner[] Partner;
    }
}
