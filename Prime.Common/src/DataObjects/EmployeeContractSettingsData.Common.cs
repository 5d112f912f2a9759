/*
 * Supplies the identity and UI metadata of an employee contract settings record: the fixed BaseKey
 * is joined with the record's Id to form a lookup key, with a number to form an image name, and
 * with "New" to form the only command.
 */
using Prime.Common;
using System.Collections.Generic;

namespace Prime.DataObjects
{
    public partial class EmployeeContractSettingsData
    {
        #region Constants

        public const string BaseKey = "EmployeeContractSettings";


        #endregion Constants


        #region Properties

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public  PrimeSelectionType SelectionType => Prime.Common.PrimeSelectionType.EmployeeContractSettings;

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public virtual object MyId => Id;

        /// <summary>
        /// MyId boxes the Guid and concatenation calls its ToString, so the key reads
        /// "EmployeeContractSettings_" followed by the 36-character hyphenated Guid; an override of
        /// MyId changes the key too.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public virtual string Key => BaseKey + "_" + MyId;
        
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
