/*
 * Holds a three-part version number as Major, Minor and Build integers.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using Prime.Common;


#pragma warning disable 0741

namespace Prime.DataObjects
{
    [Serializable]
    public partial class PrimaveraVersionData : ICloneable, IEquatable<PrimaveraVersionData>, IUpdatable<PrimaveraVersionData>, IChangeable, ISerializable, Prime.Messaging.Binary.IBinarySerializable, INotifyPropertyChanged
    {
        #region Variables

        /// <summary>
        /// Serialize writes these as three 4-byte integers in this order, 12 bytes in all, and
        /// Equals requires all three to match.
        /// </summary>
        public System.Int32 Major { get; set; }
        public System.Int32 Minor { get; set; }
        public System.Int32 Build { get; set; }
        #endregion Variables


        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="PrimaveraVersionData"/> class.
        /// </summary>
        public PrimaveraVersionData()
        {
        }

        #endregion Construction
    }
}
