/*
 * Supplies the selection type, image name and "New" command for a version record; it defines no
 * Id-based key, so every instance yields the same values.
 */
using Prime.Common;
using System.Collections.Generic;

namespace Prime.DataObjects
{
    public partial class PrimaveraVersionData
    {
        #region Constants

        public const string BaseKey = "PrimaveraVersion";


        #endregion Constants


        #region Properties

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public  PrimeSelectionType SelectionType => Prime.Common.PrimeSelectionType.PrimaveraVersion;

        /// <summary>
        /// Concatenation yields "PrimaveraVersion16"; GetCommands below returns a new single-entry
        /// dictionary on each call.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public virtual string Image => BaseKey + 16;

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public virtual Dictionary<string, string> GetCommands()
        {
            return new Dictionary<string, string> { { "New", "New" + BaseKey } };
        }

        #endregion Properties

    }

}
