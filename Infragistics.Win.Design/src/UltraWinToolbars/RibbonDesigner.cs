/*
 * Collection editors for ribbon contextual tab groups and for the items of gallery tools. Each
 * editor wraps the base SetItems call in a BeginUpdate/EndUpdate pair on the owning toolbars
 * manager, so the edited set is applied as one batch. The state is restored in a finally block
 * even when SetItems throws. The contextual tab group editor also marks its collection as being
 * edited and refuses to remove inherited groups. Afterwards it has the ribbon re-check its
 * selected and contextual tabs. The gallery item editor turns editing off for MDI window lists and
 * inherited tools, and it gives each new item a unique key.
 */
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Design;

namespace Infragistics.Win.UltraWinToolbars
{ 
	#region ContextualTabGroupCollectionEditor

	internal class ContextualTabGroupCollectionEditor : KeyedCollectionEditor
	{
		public ContextualTabGroupCollectionEditor( System.Type type )
			: base( type )
		{
		}

		protected override bool CanRemoveInstance( object value )
		{
			Infragistics.Win.UltraWinToolbars.ContextualTabGroup tabGroup = value as Infragistics.Win.UltraWinToolbars.ContextualTabGroup;

			// Inherited groups are kept. Any other value, including one that is not a tab group,
			// falls back to the base check.
			if ( null != tabGroup && tabGroup.Inherited )
				return false;
			else
				return base.CanRemoveInstance( value );
		}

		protected override string DefaultKey
		{
			get
			{
				return "contextualTabGroup";
			}
		}


		protected override object SetItems( object editValue, object[] value )
		{
			Ribbon ribbon = this.Context != null ? this.Context.Instance as Ribbon : null;
			ContextualTabGroupCollection tabGroupCollection = null != ribbon ? ribbon.ContextualTabGroups : null;
			// Saves the current flag, so a nested edit restores the outer value instead of
			// clearing it.
			bool prevIsDeserializingValue = null != tabGroupCollection && tabGroupCollection.IsInCollectionEditorChange;
			UltraToolbarsManager tm = null != ribbon ? ribbon.ToolbarsManager : null;

			if ( null != tm )
				tm.BeginUpdate();

			if ( null != tabGroupCollection )
				tabGroupCollection.IsInCollectionEditorChange = true;

			try
			{
				return base.SetItems( editValue, value ); 
			}
			finally
			{
				if ( null != tabGroupCollection )
				{
					tabGroupCollection.IsInCollectionEditorChange = prevIsDeserializingValue;

					// Runs after the flag is restored and before EndUpdate, so the ribbon
					// re-validates its selected tab and contextual tabs against the edited
					// collection, even when SetItems throws.
					ribbon.VerifySelectedTab();
					ribbon.VerifyContextualTabs();
				}

				if ( null != tm )
					tm.EndUpdate();
			}
		}
	} 
	#endregion  //ContextualTabGroupCollectionEditor
}

namespace Infragistics.Win.UltraWinToolbars
{
    #region GalleryToolCollectionEditor

    internal class GalleryToolCollectionEditor : System.ComponentModel.Design.CollectionEditor
    {
        public GalleryToolCollectionEditor( System.Type type )
            : base( type )
        {
        }

        protected override object SetItems( object editValue, object[] value )
        {
            UltraWinToolbars.PopupGalleryTool gallery = this.Context.Instance as UltraWinToolbars.PopupGalleryTool;

            UltraWinToolbars.UltraToolbarsManager tm = null;
            if ( null != gallery )
                tm = gallery.ToolbarsManager;


            // Becomes false only when a toolbars manager exists and is not already updating. Only
            // then does this editor begin and end the update itself, so it never ends an update
            // that was opened elsewhere.
            bool performUpdate = true;
            if ( null != tm )
                performUpdate = tm.IsUpdating;


            try
            {
                if ( ! performUpdate )
                    tm.BeginUpdate( );

                return base.SetItems( editValue, value );
            }
            finally
            {
                if ( ! performUpdate )
                    tm.EndUpdate( );
            }
        }
    }
    #endregion  // GalleryToolCollectionEditor
    #region GalleryToolItemCollectionUITypeEditor

    // Collection editor for the items of a PopupGalleryTool that creates new gallery tool
    // items with unique keys.
    internal sealed class GalleryToolItemCollectionUITypeEditor : GalleryToolCollectionEditor
    {
        public GalleryToolItemCollectionUITypeEditor( System.Type type )
            : base( type )
        {
        }

        public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle( System.ComponentModel.ITypeDescriptorContext context )
        {
            // The items of an mdi window list can't be edited.
            //
            if ( context.Instance is Infragistics.Win.UltraWinToolbars.MdiWindowListTool )
                return System.Drawing.Design.UITypeEditorEditStyle.None;

            ToolBase toolOwner = context.Instance as ToolBase;

            if ( null == toolOwner )
            {
                // A CustomizeToolSurrogate is unwrapped to its Tool, so the inheritance check
                // below applies to it as well.
                CustomizeToolSurrogate ctSurrogate = context.Instance as CustomizeToolSurrogate;
                if ( null != ctSurrogate )              
                    toolOwner = ctSurrogate.Tool;
            }

            // Inherited tools get edit style None, so no editor is offered for their items.
            if ( null != toolOwner && toolOwner.InheritedResolved )
                return System.Drawing.Design.UITypeEditorEditStyle.None;

            return base.GetEditStyle( context );
        }


        protected override object CreateInstance( System.Type itemType )
        {
            // Accepts only a type to which a GalleryToolItem can be assigned, such as
            // GalleryToolItem itself. A null type or an unrelated type throws.
            if ( null == itemType || ! itemType.IsAssignableFrom( typeof( GalleryToolItem ) ) )
                throw new System.ArgumentException( "Cannot create instance of the specified type", "itemType" );

            PopupGalleryTool gallery = this.Context.Instance as PopupGalleryTool;
            if ( null != gallery )
            {
                string baseKey = "Item";
                string toolKey;
                int index = 1;
                // Tries Item1, Item2 and so on until the gallery's Items has no such key. With
                // Item1 and Item2 present, the loop tests Item1, Item2 and Item3 and stops at
                // Item3.
                do
                {
                    toolKey = baseKey + index;
                    index++;

                }while( gallery.Items.Exists( toolKey ) );

                // The generated key is passed for both constructor arguments.
                return new GalleryToolItem( toolKey, toolKey );
            }

            // When the edited instance is not a PopupGalleryTool, the base editor creates the
            // item.
            return base.CreateInstance( itemType );
        }

    }
    #endregion // GalleryToolItemCollectionUITypeEditor
}
