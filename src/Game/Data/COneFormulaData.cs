/*
 * Holds twenty double weights, aW1 to aW20. CFormulaData fills them by reflection from the single
 * Formula row, so every column header must match one of these field names exactly.
 */
namespace Game.Data
{
    public class COneFormulaData
    {
        public double aW1;
        public double aW2;
        public double aW3;
        public double aW4;
        public double aW5;
        public double aW6;
        public double aW7;
        public double aW8;
        public double aW9;
        public double aW10;
        public double aW11;
        public double aW12;
        public double aW13;
        public double aW14;
        public double aW15;
        public double aW16;
        public double aW17;
        public double aW18;
        public double aW19;
        public double aW20;
    }
}
