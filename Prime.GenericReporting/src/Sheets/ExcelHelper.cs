/*
 * Converts a 1-based column number to its Excel letter name, from A for 1 up to ZZ for 702; larger
 * numbers throw.
 */
using System;

namespace Prime.GenericReporting.Sheets
{
    public static class ExcelHelper
    {
        public static String GetExcelColumn(int column)
        {
            if (column <= 26)
            {
                return ((char)(column + 64)).ToString();
            }
            if (column < 703)
            {
                // Multiples of 26 end in Z. Example: 52 gives 'A' (52/26-1=1) and 'Z' (52-26=26),
                // so "AZ"; 28 takes the else branch and gives "AB".
                if (column % 26 == 0)
                {
                    return ((char)(column / 26 - 1 + 64)).ToString() + ((char)(column - (column / 26 - 1) * 26 + 64)).ToString();
                }
                else
                {
                    return ((char)(column / 26 + 64)).ToString() + ((char)(column - (column / 26) * 26 + 64)).ToString();
                }
            }
            throw new Exception("too many columns");
        }
    }
}
