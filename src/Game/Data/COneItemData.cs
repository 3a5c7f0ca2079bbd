/*
 * One item row. The parameterless constructor gives an all-zero row with null colour arrays, which
 * CItemData returns for unknown IDs.
 */
using System;
using System.Collections.Generic;
namespace Game.Data
{
    public class COneItemData
    {
        public ushort ID;
        public int ItemW;
        public int ItemH;
        public byte FitType;
        public byte Kind;
        public int[] TopColorNo;
        public int[] MiddleColorNo;
        public int[] BottomColorNo;
        public int[] WeaponColorNo;

        public COneItemData()
        {
        }

        // Colour columns list one number per sex: "11,21".
        public COneItemData(Dictionary<string, string> r)
        {
            // The column names differ from the field names: W and H fill ItemW and ItemH.
            ID = ushort.Parse(r["ID"]);
            ItemW = int.Parse(r["W"]);
            ItemH = int.Parse(r["H"]);
            FitType = byte.Parse(r["FitType"]);
            Kind = byte.Parse(r["Kind"]);
            // An empty colour cell splits to [""], and int.Parse throws a FormatException on it.
            Func<string, int[]> colours = s => Array.ConvertAll(r[s].Split(','), int.Parse);
            TopColorNo = colours("Top");
            MiddleColorNo = colours("Mid");
            BottomColorNo = colours("Bottom");
            WeaponColorNo = colours("Weapon");
        }
    }
}
