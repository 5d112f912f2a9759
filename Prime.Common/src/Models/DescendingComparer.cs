/*
 * Orders values from largest to smallest by swapping the arguments of CompareTo.
 */
using System.Collections.Generic;

namespace Prime.Models
{
    public class DescendingComparer<T> : IComparer<T>
        where T : System.IComparable<T>
    {
        public int Compare(T x, T y)
        {
            return y.CompareTo(x);
        }
    }
}
