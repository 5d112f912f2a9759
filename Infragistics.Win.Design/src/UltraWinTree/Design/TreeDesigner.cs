using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using System.Security.Permissions;
using System.Reflection;

using Infragistics.Shared;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win;
using Infragistics.Win.Design;

namespace Infragistics.Win.UltraWinTree.Design
{
	internal class PropertyNode : UltraTreeNode
	{
		#region Private Members

		/// <summary>
		/// Descriptor of the property this node shows; the constructor throws if it is null.
		/// </summary>
		private PropertyDescriptor property;
		/// <summary>
		/// Object the descriptor reads from and writes to; it is not checked for null here.
		/// </summary>
		private object propertyOwner;

		/// <summary>
		/// Set while RefreshProperty updates the check states, so the check changes that it causes
		/// are not written back to the property.
		/// </summary>
		private bool isRefreshingProperty = false;
		#endregion //Private Members

		#region Constructors

		public PropertyNode( PropertyDescriptor property, object propertyOwner )
			: base()
		{
			if ( property == null )
				throw new ArgumentNullException();

			this.property = property;
			this.propertyOwner = propertyOwner;

			// Default text is the property name; the four-argument constructor replaces it.
			Text = this.property.Name;

			// Builds the check state or the enum child nodes at once, so a new node already
			// reflects the current value.
			this.RefreshProperty();
		}

		public PropertyNode( PropertyDescriptor property, object propertyOwner, string key )
			: this( property, propertyOwner, key, null )
		{
		}

		public PropertyNode( PropertyDescriptor property, object propertyOwner, string key, string text )
			: this( property, propertyOwner )
		{
			Key = key;
			// Replaces the property-name text; through the three-argument overload this sets Text
			// to null.
			this.Text = text;
		}

		#endregion //Constructors

		#region Static Methods

		#region GetFlagAttribute Method
		internal static FlagsAttribute GetFlagAttribute( Type type )
		{
			// Only attributes declared directly on the type count, because inherit is false. For
			// an enum type, this tells a flags enum apart from a plain one.
			Object[] attributes = type.GetCustomAttributes( typeof( FlagsAttribute ), false );

			if ( attributes == null || attributes.Length == 0 )
				return null;

			return attributes[ 0 ] as FlagsAttribute;
		} 
		#endregion //GetFlagAttribute Method

		#endregion //Static Methods

		#region Base Class Overrides

		#region OnObjectPropChanged

		protected override void OnObjectPropChanged(PropChangeInfo propChange)
		{
			if (!this.isRefreshingProperty)
			{
				// Tests the change that FindTrigger returns, so the source and the property
				// checked below are those of the originating change.
				PropChangeInfo trigger = propChange.FindTrigger(null);

				// Only CheckedState changes matter here; any other change goes straight to the
				// base.
				if (trigger.PropId is PropertyIds && (PropertyIds)trigger.PropId == PropertyIds.CheckedState)
				{
					if (trigger.Source is EnumPropertyValueNode)
					{
						// On an enum child, only a check writes a value and an uncheck leaves the
						// property alone. For a non-flags enum, checking one value sets
						// PropertyValue to it, and the refresh below unchecks the other children.
						if (((EnumPropertyValueNode)trigger.Source).CheckedState == CheckState.Checked)
                        PropertyValue = ((EnumPropertyValueNode)trigger.Source).EnumValue;
					}
					else if (trigger.Source == this)
					{
						// A check change on this node itself means a bool property was toggled;
						// GetValueAsPropertyType turns the check state back into true or false.
						PropertyValue = GetValueAsPropertyType();
					}

					// Resynchronizes the checks with the value read back from the owner.
					this.RefreshProperty();
				}
			}

			// Called in every case, so notifications still reach the base even during a refresh.
			base.OnObjectPropChanged(propChange);
		}

		#endregion //OnObjectPropChanged

		#endregion //Base Class Overrides

		#region Methods

		#region RefreshProperty Method
        internal void RefreshProperty()
        {
            // Saves the earlier flag, so a nested refresh restores it rather than clearing it
            // early.
            bool isRefreshingProperty = this.isRefreshingProperty;

            try
            {
                this.isRefreshingProperty = true;
                this.RefreshPropertyHelper();
            }
            finally
            {
                this.isRefreshingProperty = isRefreshingProperty;
            }
        }

        private void RefreshPropertyHelper()
        {
            Type propertyType = Property.PropertyType;
            if (propertyType == typeof(bool))
            {
                // A bool property is shown as a checkbox on this node itself: Checked for true and
                // Unchecked for false.
                Override.NodeStyle = NodeStyle.CheckBox;
                CheckedState = (bool)PropertyValue ? CheckState.Checked : CheckState.Unchecked;
            }
            else if (propertyType.IsEnum)
            {
                FlagsAttribute flag = GetFlagAttribute(Property.PropertyType);

                Override.NodeStyle = NodeStyle.Standard;

                // Child nodes are created only once; later refreshes only update their check
                // states.
                if (!HasNodes)
                {
                    // One child is added per defined enum value, in the order Enum.GetValues
                    // returns.
                    foreach (object enumValue in Enum.GetValues(Property.PropertyType))
                    {
                        Nodes.Add(new EnumPropertyValueNode((Enum)enumValue));
                    }

                    // A flags enum gets checkboxes, because several of its values can combine. Any
                    // other enum gets option buttons, which allow one choice at a time.
                    if (flag != null)
                        Nodes.Override.NodeStyle = NodeStyle.CheckBox;
                    else
                        Nodes.Override.NodeStyle = NodeStyle.OptionButton;
                }

                Enum value = (Enum)PropertyValue;
                foreach (UltraTreeNode node in Nodes)
                {
                    EnumPropertyValueNode enumValueNode = node as EnumPropertyValueNode;

                    // Only a non-flags enum is synchronized: the child equal to the current value
                    // is checked and all others are unchecked. For a flags enum, the children's
                    // checks are left unchanged.
                    if (enumValueNode != null && flag == null)
                        enumValueNode.CheckedState = Object.Equals(value, enumValueNode.EnumValue) ? CheckState.Checked : CheckState.Unchecked;
                }
            }
        } 
        #endregion //RefreshProperty Method

        #region GetValueAsPropertyType

        private object GetValueAsPropertyType()
		{
			Type propertyType = this.Property.PropertyType;
			if ( propertyType == typeof( bool ) )
			{
				return CheckedState == CheckState.Checked;
			}
			// Any other property type yields null; bool is the only type this converts.
			return null;
		} 
		#endregion //GetValueAsPropertyType

		#endregion //Methods

		#region Properties

		public PropertyDescriptor Property
		{
			get
			{
				return property;
			}
		}

		public object PropertyValue
		{
			get
			{
				// Reads live from the owner on every access; no value is cached.
				return property.GetValue( this.propertyOwner );
			}
			set
			{
				property.SetValue( propertyOwner, value );
			}
		}

		#endregion //Properties
	} // PropertyNode

	internal class EnumPropertyValueNode : UltraTreeNode
	{
		#region Constructors

		public EnumPropertyValueNode( Enum enumValue )
		{
			this.enumValue = enumValue;

			// The text comes from a localized resource whose name joins the enum type name and the
			// value name. For example, value Bar of enum Foo looks up
			// ColumnSetLayout_Enum_Foo_Bar.
			string resourceName = string.Format( "ColumnSetLayout_Enum_{0}_{1}",
			enumValue.GetType().Name, enumValue.ToString() );

			this.Text = SR.GetString( resourceName );
		}

		#endregion //Constructors

		#region Private Data Members

		private Enum enumValue;

		#endregion //Private Data Members

		#region Public Properties

		public Enum EnumValue
		{
			get
			{
				return enumValue;
			}
		}

		#endregion // Public Properties
	}

	/// <summary>
	/// Designer for the UltraTree
	/// </summary>
	public class UltraTreeDesigner : UltraControlDesigner
	{
		internal const string DESIGNER_REG_KEY = @"Software\Infragistics\UltraWinTree";

		/// <summary>
		/// Set after the first read of Verbs, even when the component is not an UltraTree, so the
		/// verbs are added only once.
		/// </summary>
		private bool verbsAdded = false;

		/// <summary>
		/// Null until Verbs creates them; SetVerbsEnabledStatus returns early while they are null.
		/// </summary>
		private DesignerVerb verbLoadSaveConfiguration;
		private DesignerVerb verbColumnSetDesigner;

		#region Verbs

		// Customized the context menu in the forms designer.
		//
		public override DesignerVerbCollection Verbs
		{
			get 
			{
				DesignerVerbCollection verbs = base.Verbs;

				if ( ! verbsAdded && verbs != null )
				{
					if ( this.Component is UltraTree )
					{
						verbLoadSaveConfiguration = new DesignerVerb( SR.GetString( "DesigntimeVerbLoadSaveConfiguration" ), new EventHandler( this.LoadSaveConfiguration ) );
						verbs.Add( verbLoadSaveConfiguration );
						verbColumnSetDesigner     = new DesignerVerb( SR.GetString( "DesigntimeVerbColumnSetLayoutDesigner" ), new EventHandler( this.OnColumnSetLayoutDesignerClick ) );
						verbs.Add( verbColumnSetDesigner );
					}

					verbsAdded = true;
				}

				// Runs on every read, so the enabled state follows the current Inherited value.
				this.SetVerbsEnabledStatus( this.Component as UltraTree );

				return verbs;
			}
		}

		#endregion // Verbs

		#region Initialize

		public override void Initialize(IComponent component)
		{				
			base.Initialize( component );

			UltraTree tree = component as UltraTree;

			// The verbs do not exist yet at this point, so this call returns at once; Verbs
			// applies the status again later.
			this.SetVerbsEnabledStatus( tree );

			if ( null != tree )
				((ITreeDesignInfo)tree).BeforeDataSourceChanged += new DataSourceEventHandler( this.OnTreeBeforeDataSourceChanged );
		}
		#endregion //Initialize

		#region Dispose

		protected override void Dispose( bool disposing )
		{
			// Removes the handler added in Initialize. Delegates that target the same method and
			// instance compare equal, so a new delegate instance unsubscribes it.
			if ( null != this.Control as ITreeDesignInfo )
				((ITreeDesignInfo)(this.Control)).BeforeDataSourceChanged -= new DataSourceEventHandler( this.OnTreeBeforeDataSourceChanged );

			base.Dispose( disposing );
		}

		#endregion //Dispose

		#region PostFilterProperties
		// Hide the Nodes collection if the control is bound to a data-source.
		//
		protected override void PostFilterProperties(IDictionary properties)
		{
			UltraTree tree = this.Component as UltraTree;

			bool hasDataSource = tree.DataSource != null;
			// While DataSource is set, Nodes is removed from the properties the designer shows.
			if (hasDataSource)
				properties.Remove("Nodes");
			
			base.PostFilterProperties (properties);
		}
		#endregion //PostFilterProperties

		#region Private Methods

		#region LoadSaveConfiguration

		private void LoadSaveConfiguration( object sender, EventArgs e )
		{
			// Exceptions from creating or showing the dialog are caught and ignored.
			try
			{
				using ( Win.UltraWinTree.LoadSaveDialog loadSaveDialog = new LoadSaveDialog( this.Control as UltraTree ) )
				{
                    this.ShowDialog( loadSaveDialog );
				}
			}
			catch ( Exception ) { }
		}

		#endregion // LoadSaveConfiguration

		#region OnColumnLayoutDesignerClick

		private void OnColumnSetLayoutDesignerClick( object sender, EventArgs e )
		{
			IDesignerHost dh = this.GetService( typeof( IDesignerHost ) ) as IDesignerHost;
			// Without a designer host there is no transaction, and then the change service is not
			// used either.
			DesignerTransaction dt = null != dh ? dh.CreateTransaction( SR.GetString("UltraTreeDesignerTransaction_ModifyColumnsetLayout") ) : null;
			
			// The IComponentChangeService.OnComponentChanging and .OnComponentChanged methods
			// are used so that the transaction covers the changes made in the dialog.
			//
			IComponentChangeService componentChangeSvc = null != dt ? GetService( typeof( IComponentChangeService ) ) as IComponentChangeService : null;
			DialogResult result = DialogResult.None;

			try
			{
				if ( null != componentChangeSvc ) 
				{
					// Announces a change to the whole control, with no member and null values, so
					// the open transaction records the control before the dialog edits it.
					componentChangeSvc.OnComponentChanging( this.Control, null );
					componentChangeSvc.OnComponentChanged( this.Control, null, null, null );				
				}

				// Shown through ShowDialog below, which prefers the IUIService owner window.
				using ( ColumnSetDesignerDialog columnSetLayoutDesigner = new ColumnSetDesignerDialog( this.Control as UltraTree ) )
					result = this.ShowDialog( columnSetLayoutDesigner );

				if ( null != dt )
				{
					// Revert the modification if we didn't click on Ok.
					//
					if ( result != DialogResult.OK )
					{
						// Any result other than OK, including closing the window, rolls back the
						// dialog's edits.
						dt.Cancel( );		
					}
					else
					{
						// Transactions are used for undo support in the designer.
						//
						dt.Commit( );
					}
				}
			}
			catch
			{
				// On any exception the transaction is cancelled and the exception is not rethrown.
				if ( null != dt )
					dt.Cancel( );
			}
		}

		#endregion // OnColumnLayoutDesignerClick 
		#endregion Private Methods

		#region SetVerbsEnabledStatus

		private void SetVerbsEnabledStatus( UltraTree tree )
		{
			if ( null == this.verbLoadSaveConfiguration )
				return;

			if ( null == tree )
				return;
            
			// Only the load/save verb depends on inheritance; the column-set verb stays enabled.
			this.verbLoadSaveConfiguration.Enabled = ! this.Inherited;
		}

		#endregion // SetVerbsEnabledStatus

		#region HasAtLeastOneColumn

		private bool HasAtLeastOneColumn( UltraTree tree )
		{
			if ( ColumnSetDesignerDialog.HasNonChapteredColumns( tree.ColumnSettings.RootColumnSet ) )
				return true;

			foreach ( UltraTreeColumnSet columnSet in tree.ColumnSettings.ColumnSets )
			{
				if ( ColumnSetDesignerDialog.HasNonChapteredColumns( columnSet ) )
					return true;
			}

			return false;
		}

		#endregion // HasAtLeastOneColumn

		#region OnTreeBeforeDataSourceChanged

		private void OnTreeBeforeDataSourceChanged( object sender, DataSourceEventArgs e )
		{
			IDesignerHost dh = null;
			// The host is looked up only when the new source is null. For a non-null source, dh
			// stays null and the prompt runs at once through the else branch.
			if ( null == e.NewDataSource )
                dh = this.GetService( typeof( IDesignerHost ) ) as IDesignerHost;

			// If newly set DataSource is null and we are inside of a transaction,
			// register to the TransactionClosing event and prompt to reset columns
			// after the transaction finishes.
			//
			if ( null != dh && dh.InTransaction )
				dh.TransactionClosing += new DesignerTransactionCloseEventHandler( this.designerHost_TransactionClosing );
			else
                this.PromptToResetColumnSets( );
		}

		#endregion // OnTreeBeforeDataSourceChanged

		#region PromptToResetColumnSets

		private void PromptToResetColumnSets( )
		{
			UltraTree tree = this.Control as UltraTree;

			if ( null != tree && ! tree.IsDisposed )
			{
				int count = 0;
                Win.UltraWinTree.ColumnSetsCollection columns = tree.ColumnSettings.ColumnSets;

                foreach (Win.UltraWinTree.UltraTreeColumnSet columnSet in columns)
				{
					if ( columnSet.IsAutoGenerated )
						count++;
				}

				if ( count > 0 )
				{
					// The owner window comes from IUIService when that service is available, and
					// otherwise is the tree itself.
					if ( DialogResult.Yes == MessageBox.Show(

						null != this.GetService(typeof(IUIService)) ? ((IUIService)GetService(typeof(IUIService))).GetDialogOwnerWindow() : ((IWin32Window)this.Control), 
						SR.GetString( "UltraTreeDesigner_ClearColumnsetsMessage" ), 
						SR.GetString( "UltraTreeDesigner_ClearColumnsetsTitle" ), 
						MessageBoxButtons.YesNo,
						MessageBoxIcon.Question ) )
					{
						// Iterates backward, so RemoveAt does not shift indexes still to be
						// visited. With sets [auto, manual, auto], index 2 and then index 0 are
						// removed, and only the manual set remains.
						for ( int i = columns.Count - 1; i >= 0; i-- )
						{
							if ( columns[i].IsAutoGenerated )
								columns.RemoveAt( i );
						}
					}
				}
			}
		}

		#endregion // PromptToResetColumnSets

		#region designerHost_TransactionClosing

		private void designerHost_TransactionClosing( object sender, DesignerTransactionCloseEventArgs e )
		{
			// Prompts once the transaction is closing, then unsubscribes, so later transactions do
			// not prompt again.
			this.PromptToResetColumnSets( );

			IDesignerHost dh = this.GetService( typeof( IDesignerHost ) ) as IDesignerHost;
			if ( null != dh )
				dh.TransactionClosing -= new DesignerTransactionCloseEventHandler( this.designerHost_TransactionClosing );
		}

        #endregion // designerHost_TransactionClosing

        #region ShowDialog

        private DialogResult ShowDialog(Form frm)
        {
            IUIService uiSvc = this.GetService(typeof(IUIService)) as IUIService;

            // Showing the dialog through IUIService parents it to the designer's window; without
            // that service, the tree control is the owner.
            if (uiSvc != null)
                return uiSvc.ShowDialog(frm);

            return frm.ShowDialog(this.Control);
        }

        #endregion ShowDialog

		// Adds support for ActionLists.
		//
		#region ActionLists

		#region UltraTreeActionList

		/// <summary>
		/// Smart tag action list for the UltraTree.
		/// </summary>
		public class UltraTreeActionList : UltraActionListBase<UltraTree>
		{
			public UltraTreeActionList( UltraTree product )
					: base( product)
			{
			}
			
			protected override void CreateActionItems( DesignerActionItemCollection actionItems )
			{
                this.AddActionPropertyItem(actionItems,
                    "DataSource",
                    SR.GetString("UltraTreeActionList_P_DataSource_DisplayName"),
                    "DataSource");

                this.AddActionPropertyItem(actionItems,
                    "DataMember",
                    SR.GetString("UltraTreeActionList_P_DataMember_DisplayName"),
                    "DataMember");

				this.AddActionPropertyItem( actionItems,
					"Dock",
					SR.GetString( "UltraTreeActionList_P_Dock_DisplayName" ),
					"Dock" );

				this.AddActionPropertyItem( actionItems,
					"ViewStyle",
					SR.GetString( "UltraTreeActionList_P_ViewStyle_DisplayName" ),
					"ViewStyle" );

				this.AddActionPropertyItem( actionItems,
					"NodeConnectorStyle",
					SR.GetString( "UltraTreeActionList_P_NodeConnectorStyle_DisplayName" ),
					"NodeConnectorStyle" );

                // The Edit Nodes item is offered only for an unbound tree, in line with
                // PostFilterProperties hiding Nodes while DataSource is set.
                if (null == this.Product.DataSource)
                {
                    this.AddActionMethodItem(actionItems,
                        this, "EditNodes",
                        SR.GetString("UltraTreeActionList_M_EditNodes_DisplayName"),
                        GetCategory("Nodes"),
                        SR.GetString("UltraTreeActionList_M_EditNodes_Description"));
                }

				this.AddActionMethodItem( actionItems,
					this, "EditColumnSets",
					SR.GetString( "UltraTreeActionList_M_EditColumnSets_DisplayName" ),
					GetCategory("ColumnSettings"),
					SR.GetString( "UltraTreeActionList_M_EditColumnSets_Description" ) );
			}

            /// <summary>
            /// AttributeProvider with IListSource lets the smart tag offer the same data-source
            /// picker that the property grid offers for list sources.
            /// </summary>
            [ AttributeProvider( typeof( IListSource ) ) ]
            public object DataSource
            {
                get
                {
                    return GetReferenceTypeValue<object>("DataSource");
                }
                set
                {
                    this.SetValue("DataSource", value, true);
                }
            }

            /// <summary>
            /// Uses the framework's DataMemberListEditor, which lists the members of the current
            /// data source.
            /// </summary>
            [ EditorAttribute( "System.Windows.Forms.Design.DataMemberListEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing" ) ]
            public string DataMember
            {
                get
                {
                    return GetReferenceTypeValue<string>("DataMember");
                }
                set
                {
                    this.SetValue("DataMember", value);
                }
            }

			public DockStyle Dock
			{
				get
				{
					return this.GetValueTypeValue<DockStyle>( "Dock" );
				}
				set
				{
					this.SetValue( "Dock", value );
				}
			}

			public ViewStyle ViewStyle
			{
				get
				{
					return this.GetValueTypeValue<ViewStyle>( "ViewStyle" );
				}
				set
				{
					this.SetValue( "ViewStyle", value );
				}
			}

			public NodeConnectorStyle NodeConnectorStyle
			{
				get
				{
					return this.GetValueTypeValue<NodeConnectorStyle>( "NodeConnectorStyle" );
				}
				set
				{
					this.SetValue( "NodeConnectorStyle", value );
				}
			}

            public void EditNodes()
            {
                // Opens the UI type editor of the tree's Nodes property by name.
                this.ShowUITypeEditor("Nodes");
            }

			public void EditColumnSets( )
			{
				this.ShowUITypeEditor( "ColumnSettings_ColumnSets" );
			}
		}

		#endregion // UltraTreeActionList

		private DesignerActionListCollection actionLists;

		/// <summary>
		/// Adds ActionLists to our SmartTag panel
		/// </summary>
		public override DesignerActionListCollection ActionLists
		{
			get
			{
				if ( actionLists == null )
				{
					actionLists = new DesignerActionListCollection( );
					// Uses this.Control rather than Component; for a control designer, both refer
					// to the same object.
					actionLists.Add( new UltraTreeActionList( this.Control as UltraTree ) );
				}

				return actionLists;
			}
		}

		#endregion // ActionLists

        #region InitializeNewComponent
        /// <summary>
        /// This method is called after the component has been created and after the default
        /// property values have been serialized.
        /// </summary>
        /// <param name="defaultValues"></param>
        public override void InitializeNewComponent(IDictionary defaultValues)
        {
            base.InitializeNewComponent(defaultValues);
        }
        #endregion //InitializeNewComponent
	}
}
