using System;
using System.Collections.Generic;
using System.Globalization;
namespace Game.Data
{
    public class CFormulaData
    {
        public COneFormulaData Current;

        // One row; each column aW1..aW20 sets the weight of that name.
        public CFormulaData(List<Dictionary<string, string>> rows)
        {
            Current = new COneFormulaData();
            foreach (KeyValuePair<string, string> col in rows[0])
                typeof(COneFormulaData).GetField(col.Key).SetValue(Current, double.Parse(col.Value, CultureInfo.InvariantCulture));
        }
    }
}
