/*
 * Serializable pivot layouts; Outline values 0 to 3 act as two bits, 1 adding SameColumn and 2
 * adding SubTotals, and Table is 4.
 */
using System;

namespace Prime.Common
{
    [Serializable]
    public enum PivotElementPosition
    {
        OutlineNoSameColumnNoSubTotals = 0,
        OutlineSameColumnNoSubTotals = 1,
        OutlineNoSameColumnSubTotals = 2,
        OutlineSameColumnSubTotals = 3,
        Table = 4
    }
}
