namespace Game.Data
{
    public class CFormulaData
    {
        public COneFormulaData Current;
    }
}
