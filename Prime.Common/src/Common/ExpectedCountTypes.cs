/*
 * Flags for an expected count; AtLeastOnce | AtMostOnce (3) means exactly once.
 */
using System;

namespace Prime.Common
{
    [Flags]
    public enum ExpectedCountTypes
    {
        None = 0,
        AtLeastOnce = 1,
        AtMostOnce = 2
    }
}
