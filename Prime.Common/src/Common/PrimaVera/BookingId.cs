/*
 * Identifies a booking by resource assignment and financial period; two ids are equal when both
 * numbers match.
 */
using System;

namespace Prime.Common.PrimaVera
{
    public class BookingId : IEquatable<BookingId>
    {
        #region Public properties

        public int FinancialPeriodId { get; set; }
        public int ResourceAssigmentId { get; set; }

        #endregion

        #region Public methods

        public override int GetHashCode()
        {
            // Equal ids give equal hashes, as Equals requires, e.g. assignment 5 and period 3 give
            // 5 | 3 = 7; changing a property of an id already used as a dictionary key changes its
            // hash.
            return ResourceAssigmentId | FinancialPeriodId;
        }

        #endregion

        #region IEquatable<BookingId> Members

        public bool Equals(BookingId other)
        {
            return other.ResourceAssigmentId == ResourceAssigmentId &&
                   other.FinancialPeriodId == FinancialPeriodId;
        }

        #endregion
    }

}
