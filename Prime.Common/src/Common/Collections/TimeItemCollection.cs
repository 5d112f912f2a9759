/*
 * Declares a callback reporting one date's integer change, new value first.
 */
using System;


namespace Prime.Common.Collections
{
    public delegate void TimeItemChangedDelegate(DateTime date, int newValue, int oldValue);

}
