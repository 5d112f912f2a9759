/*
 * Serializable finish-day outcomes; BeyondLimit is 0, so a default value reads as BeyondLimit.
 */
using System;

namespace Prime.Common
{
    [Serializable]
    public enum PrimeFinishDayResult
    {
        BeyondLimit = 0,
        HasNoRecords = 1,
        HasUnsaved = 2,
        Ok = 3,
        OkUpdateWorkTimes = 4,
        HasErrors = 5,
        IsAllreadyFinished = 6
    }
}
