/*
 * Collection editor for tiles whose new-item choices are exactly StaticTile and LiveTile, so the
 * designer's collection dialog can add either kind of tile to the collection being edited.
 */
using System;
using System.ComponentModel.Design;

namespace Infragistics.Win.Design.LiveTileView
{
	[System.Security.Permissions.PermissionSetAttribute(System.Security.Permissions.SecurityAction.InheritanceDemand, Name = "FullTrust"), System.Security.Permissions.PermissionSetAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Name = "FullTrust")]
	public class TilesCollectionEditor : CollectionEditor
	{
		public TilesCollectionEditor(Type type)
			: base(type)
		{
		}

		protected override Type[] CreateNewItemTypes()
		{
			return new Type[] { 
				typeof(Infragistics.Win.UltraWinLiveTileView.StaticTile),
				typeof(Infragistics.Win.UltraWinLiveTileView.LiveTile) };
		}
	}
}
