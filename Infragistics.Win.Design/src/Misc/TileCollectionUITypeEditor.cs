using System;
using System.Text;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.Misc.Design;
using Infragistics.Shared;

namespace Infragistics.Win.Misc
{
    /// <summary>
    /// Editor for tiles collection of UltraTile type. 
    /// </summary>
    internal sealed class TileCollectionUITypeEditor : CollectionEditor
    {
        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="type"></param>
        public TileCollectionUITypeEditor(Type type)
            : base(type) { }

        #endregion

        #region Base class overrides

        /// <summary>
        /// Creates a new tile for the collection being edited.
        /// </summary>
        /// <param name="itemType">The type of item to create.</param>
        /// <returns>The new tile.</returns>
        protected override object CreateInstance(Type itemType)
        {
            // Accepts only types that an UltraTile can be assigned to; a null type or an unrelated
            // type is rejected.
            if ( null == itemType || !itemType.IsAssignableFrom( typeof( UltraTile ) ) )
                throw new ArgumentException( "itemType", "Cannot create instance of the specified type" );

            // Outside a tile panel context, a bare tile is created that is attached to no panel.
            UltraTilePanel tilePanel = this.Context.Instance as UltraTilePanel;
            if ( null == tilePanel )
                return new UltraTile( );

            ISite site = tilePanel.Site;
            if ( null != site )
            {
                IDesignerHost host = (IDesignerHost)site.GetService( typeof( IDesignerHost ) );
                if ( null != host )
                {
                    // Going through the panel's designer creates the tile as a sited component;
                    // CreateTile is the fallback when no host or designer is found.
                    UltraTilePanelDesigner designer = host.GetDesigner( tilePanel ) as UltraTilePanelDesigner;
                    if ( null != designer )
                        return designer.AddTile( null );
                }
            }

            return tilePanel.CreateTile( );
        }

        /// <summary>
        /// Edits the value of the specified object using the editor style provided by <see cref="UITypeEditor.GetEditStyle(System.ComponentModel.ITypeDescriptorContext)"/>.
        /// </summary>
        /// <param name="context">An <see cref="ITypeDescriptorContext"/> that can be used to gain additional context information.</param>
        /// <param name="provider">An <see cref="IServiceProvider"/> that this editor can use to obtain services.</param>
        /// <param name="value">The value to be edited.</param>
        /// <returns>The new value of the object. </returns>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            TileCollection tiles = value as TileCollection;
            if ( null == tiles )
                return base.EditValue( context, provider, value );

            try 
            {
                // Large-tile synchronization is suspended for the whole modal edit and resumed in
                // finally, even when the editor throws.
                tiles.TilePanel.SuspendLargeTileCollectionSynchronization( );
                return base.EditValue( context, provider, value );
            }
            finally 
            {
                tiles.TilePanel.ResumeLargeTileCollectionSynchronization( );
            }
        }

        /// <summary>
        /// Gets representation for the given item in the collection
        /// </summary>
        /// <param name="value">Item in the collection. This can be a <see cref="UltraTile"/></param>
        /// <returns>A string used for the representation of the object in the editor UI</returns>
        protected override string GetDisplayText(object value)
        {
            UltraTile tile = value as UltraTile;
            if ( null == tile )
                return base.GetDisplayText( value );

            PropertyDescriptor visibleProp = TypeDescriptor.GetProperties( tile )["Visible"];
            // The value is read through TypeDescriptor so a designer-shadowed Visible is honoured;
            // a missing property counts as visible.
            bool visible = null == visibleProp ? true : (bool)visibleProp.GetValue( tile );

            string formatString = visible 
                ? SR.GetString( "TileCollectionUITypeEditor_UltraTile_DisplayText" )
                : SR.GetString( "TileCollectionUITypeEditor_Hidden_UltraTile_DisplayText" );

            // The localized format takes {0} for the base display text and {1} for the tile state.
            return string.Format( formatString, base.GetDisplayText( value ), tile.State );
        }

        /// <summary>
        /// Returns a string that results by converting the specified array and appends it onto the editValue.
        /// </summary>
        /// <param name="editValue">The value the editor is currently editing.</param>
        /// <param name="value">An array used to create editor value</param>
        /// <returns>The value after appending the specified value</returns>
        protected override object SetItems(object editValue, object[] value)
        {
            TileCollection tiles = editValue as TileCollection;
            if ( null == tiles )
                return base.SetItems( editValue, value );

            try 
            {
                // Batches the replacement of every item into a single update of the panel;
                // EndUpdate runs even when SetItems throws.
                tiles.TilePanel.BeginUpdate( );
                return base.SetItems( editValue, value );
            }
            finally 
            {
                tiles.TilePanel.EndUpdate( );
            }
        }
        #endregion
    }
}
