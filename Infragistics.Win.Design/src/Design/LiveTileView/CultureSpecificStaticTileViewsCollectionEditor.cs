using System;
using System.Security.Permissions;
using Infragistics.Win.UltraWinLiveTileView;

namespace Infragistics.Win.Design.LiveTileView
{
	/// <summary>
	/// A design-time editor for <see cref="CultureSpecificStaticTileViewsCollection"/> objects.
	/// </summary>
	[PermissionSetAttribute(SecurityAction.InheritanceDemand, Name = "FullTrust")]
	[PermissionSetAttribute(SecurityAction.LinkDemand, Name = "FullTrust")]
	public class CultureSpecificStaticTileViewsCollectionEditor : KeyedCollectionEditorBase<CultureSpecificStaticTileViewsCollection, CultureSpecificStaticTileView>
	{
		#region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="CultureSpecificStaticTileViewsCollectionEditor"/> class.
        /// </summary>
        /// <param name="type"></param>
        public CultureSpecificStaticTileViewsCollectionEditor(Type type)
            : base(type)
        {
        }

        #endregion //Constructor
	}
}
