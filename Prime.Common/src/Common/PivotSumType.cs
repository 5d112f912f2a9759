/*
 * Serializable aggregation modes for pivot values; None is 0, and 10 to 13 pair default and plain
 * offset variants of Difference and Total.
 */
using System;

namespace Prime.Common
{
    [Serializable]
    public enum PivotSumType
    {
        None = 0,
        Automatic = 1,
        Sum = 2,
        Amount = 3,
        Average = 4,
        Max = 5,
        Min = 6,
        Product = 7,
        AmountNumbers = 8,
        Numbers = 9,
        DefaultOffSetDifference = 10,
        DefaultOffsetTotal = 11,
        OffSetDifference = 12,
        OffsetTotal = 13
    }
}
