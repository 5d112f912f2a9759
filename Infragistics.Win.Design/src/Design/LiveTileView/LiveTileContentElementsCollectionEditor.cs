using System;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.Collections.ObjectModel;

using Infragistics.Win.UltraWinLiveTileView;

namespace Infragistics.Win.Design.LiveTileView
{
    /// <summary>
    /// Collection editor for the Elements property on a LiveTileContent.
    /// </summary>
    [System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.InheritanceDemand, Name = "FullTrust"), System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.LinkDemand, Name = "FullTrust")]
    public class LiveTileContentElementsCollectionEditor : CollectionEditor
    {
        /// <summary>
        /// Creates a new instance of the <see cref="LiveTileContentElementsCollectionEditor"/>
        /// </summary>
        /// <param name="type"></param>
        public LiveTileContentElementsCollectionEditor(Type type)
            : base(type)
        {
        }

        /// <summary>
        /// Returns an array if item types that can be created by the user.
        /// </summary>
        /// <returns></returns>
        protected override Type[] CreateNewItemTypes()
        {
            // Restricts the add button to image and text elements.
            return new Type[] { typeof(LiveTileContentImageElement), typeof(LiveTileContentTextElement) };
        }       
    }
}
