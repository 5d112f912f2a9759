/*
 * Holds plain serializable data: SharePointData forms a tree of titled items whose children sit in
 * SubData, and SharePointSettingsData carries connection values as strings.
 */
using System;
using System.Collections.Generic;

namespace Prime.DataObjects
{
    [Serializable]
    public class SharePointData
    {
        #region Construction

        public SharePointData()
        {
            // SubData starts as an empty list so children can be added straight away, though the
            // public setter still allows it to be replaced or set to null.
            SubData = new List<SharePointData>();
        }

        #endregion Construction


        #region Properties

        public string Title { get; set; }

        public int ID { get; set; }

        public Guid GUID { get; set; }

        public SharePointDataType DataType { get; set; }

        public string URL { get; set; }

        public List<SharePointData> SubData { get; set; }

        #endregion Properties


        #region Overrides

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1305:SpecifyIFormatProvider")]
        public override string ToString()
        {
            // Displays the Title, which may be null.
            return Title;
        }

        #endregion Overrides
    }


    [Serializable]
    public class SharePointSettingsData
    {
        #region Construction

        public SharePointSettingsData()
        {
        }

        #endregion Construction


        #region Properties

        public string Url { get; set; }

        public string Config { get; set; }

        public string Login { get; set; }

        public string Password { get; set; }

        #endregion Properties
    }
}
