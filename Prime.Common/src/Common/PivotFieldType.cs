/*
 * Serializable role of a pivot field: filter, row, column or value.
 */
using System;

namespace Prime.Common
{
    [Serializable]
    public enum PivotFieldType
    {
        None = 0,
        Filter = 1,
        RowCaption = 2,
        ColumnCaption = 3,
        Value = 4
    }
}
