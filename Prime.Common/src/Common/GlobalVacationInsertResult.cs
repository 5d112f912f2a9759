/*
 * Serializable insert outcome; MustReload is 0, so a default value reads as MustReload.
 */
using System;

namespace Prime.Common
{
    [Serializable]
    public enum GlobalVacationInsertResult
    {
        MustReload = 0,
        Success = 1,
        Error = 2
    }
}
