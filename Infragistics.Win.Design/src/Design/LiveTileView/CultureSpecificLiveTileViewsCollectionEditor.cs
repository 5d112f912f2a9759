/*
 * Provides the designer collection editor for CultureSpecificLiveTileViewsCollection by closing
 * the generic keyed-collection editor base over that collection and its item type, adding no
 * behavior of its own.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Infragistics.Win.UltraWinLiveTileView;

namespace Infragistics.Win.Design.LiveTileView
{
    /// <summary>
    /// The two permission demands require full trust from immediate callers (LinkDemand) and from
    /// any derived class (InheritanceDemand).
    /// </summary>
    [System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.InheritanceDemand, Name = "FullTrust"), System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.LinkDemand, Name = "FullTrust")]
    public class CultureSpecificLiveTileViewsCollectionEditor : KeyedCollectionEditorBase<CultureSpecificLiveTileViewsCollection, CultureSpecificLiveTileView>
    {
        /// <summary>
        /// Passes the edited type straight to the base editor with no extra setup.
        /// </summary>
        public CultureSpecificLiveTileViewsCollectionEditor(Type type)
            : base(type)
        {
        }
    }
}
