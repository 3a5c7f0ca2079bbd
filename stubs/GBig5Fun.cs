// Stand-in for the game's traditional-to-simplified Chinese converter (DESIGN: the text stays as it is).
namespace Game.Utility
{
    public class GBig5Fun
    {
        public static GBig5Fun Instance = new GBig5Fun();

        public void TryToSimplified(ref string s)
        {
            // No conversion table here: the text is left as the server sent it.
        }
    }
}
