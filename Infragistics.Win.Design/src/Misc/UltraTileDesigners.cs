#region Using directives
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.Security.Permissions;
using System.ComponentModel.Design.Serialization;
using System.Drawing.Design;


using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.Misc.Design;
using Infragistics.Shared;
using Infragistics.Win.Design;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTabControl.Design;
#endregion // Using directives

namespace Infragistics.Win.Misc
{
    #region UltraButtonDesigner

	/// <summary>
	/// Designer class for UltraButton
	/// </summary>
	[
	PermissionSetAttribute( SecurityAction.InheritanceDemand, Name = "FullTrust" ),
	PermissionSetAttribute( SecurityAction.LinkDemand, Name = "FullTrust" ),
	]
	public class UltraButtonDesigner : Infragistics.Win.Misc.Design.AutoSizeControlBaseDesigner
	{

		#region UltraButtonDesignerActionList

		/// <summary>
		/// Exposes a smart tag UI for the UltraButton
		/// </summary>
		[
		PermissionSetAttribute( SecurityAction.InheritanceDemand, Name = "FullTrust" ),
		PermissionSetAttribute( SecurityAction.LinkDemand, Name = "FullTrust" )
		]
		public class UltraButtonActionList : UltraActionListBase< UltraButton >
		{
			#region Constructor

			/// <summary>
			/// UltraButtonActionList constructor.
			/// </summary>
			/// <param name="button">UltraButton instance.</param>
			public UltraButtonActionList(UltraButton button) : base(button)
			{
			}

			#endregion Constructor

			#region CreateActionItems

			/// <summary>
			/// Creates the smart tag action items.
			/// </summary>
			/// <param name="actionItems">Collection of smart tag action items.</param>
			protected override void CreateActionItems(DesignerActionItemCollection actionItems)
			{
                // Each property name must match a public property on this action list, which reads
                // and writes the button's property of the same name.
                this.AddActionPropertyItem(actionItems, "ButtonStyle", SR.GetString("UltraButtonActionList_P_ButtonStyle_Text"), "ButtonStyle");
                this.AddActionPropertyItem(actionItems, "DialogResult", SR.GetString("UltraButtonActionList_P_DialogResult_Text"), "DialogResult");
                this.AddActionPropertyItem(actionItems, "SupportThemes", SR.GetString("UltraButtonActionList_P_SupportThemes_Text"), "SupportThemes");
                this.AddActionPropertyItem(actionItems, "Text", SR.GetString("UltraButtonActionList_P_Text_Text"), "Text");
			}

            #region ButtonStyle
            /// <summary>
            /// The button style.
            /// </summary>
            public Infragistics.Win.UIElementButtonStyle ButtonStyle
            {
                // Property values are read and written by name on the button through the base
                // class helpers.
                get { return this.GetValueTypeValue<Infragistics.Win.UIElementButtonStyle>("ButtonStyle"); }
                set { this.SetValue("ButtonStyle", value); }
            }
            #endregion // ButtonStyle

            #region DialogResult
            /// <summary>
            /// Dialog result property.
            /// </summary>
            public System.Windows.Forms.DialogResult DialogResult
            {
                get { return this.GetValueTypeValue<System.Windows.Forms.DialogResult>("DialogResult"); }
                set { this.SetValue("DialogResult", value); }
            }
            #endregion // DialogResult

            #region SupportThemes
            /// <summary>
            /// Flag indicating to support OS visual styles.
            /// </summary>
            public bool SupportThemes
            {
                get { return this.GetValueTypeValue<bool>("SupportThemes"); }
                set { this.SetValue("SupportThemes", value); }
            }
            #endregion // SupportThemes

            #region Text
            /// <summary>
            /// Text of the button.
            /// </summary>
            public string Text
            {
                get { return this.GetReferenceTypeValue<string>("Text"); }
                set { this.SetValue("Text", value); }
            }
            #endregion // Text
            #endregion // CreateActionItems
		}

		#endregion UltraButtonDesignerActionList

		#region Private Vars

		private DesignerActionListCollection	actionLists;

		#endregion Private Vars

		#region Constructor

		/// <summary>
		/// UltraButton Constructor
		/// </summary>
		public UltraButtonDesigner() : base()
		{
		}
		#endregion Constructor

		#region ActionLists

		/// <summary>
		/// Provides access to the associated DesignerActionList collection of the control.
		/// </summary>
		public override DesignerActionListCollection ActionLists
		{
			get
			{
				// Built once and cached. The cast yields null when the control is not an
				// UltraButton.
				if (this.actionLists == null)
				{
					this.actionLists = new DesignerActionListCollection();
					this.actionLists.Add(new UltraButtonActionList(this.Control as UltraButton));
				}
				return this.actionLists;
			}
		}
		#endregion ActionLists
	}

	#endregion UltraButtonDesigner

    #region UltraSplitter Desinger

    /// <summary>
    /// Used to provide design-time behavior for <see cref="UltraSplitter"/>.
    /// </summary>
    [
    PermissionSetAttribute( SecurityAction.InheritanceDemand, Name = "FullTrust" ),
    PermissionSetAttribute( SecurityAction.LinkDemand, Name = "FullTrust" ),
    ]
    public class UltraSplitterDesigner : Infragistics.Win.UltraControlDesigner
    {
        #region UltraSplitterDesignerActionList

        /// <summary>
        /// Element note: This class defines the smart tag support for <see cref="UltraSplitter"/>.
        /// </summary>
        [
        PermissionSetAttribute( SecurityAction.InheritanceDemand, Name = "FullTrust" ),
        PermissionSetAttribute( SecurityAction.LinkDemand, Name = "FullTrust" ),
        ]
        public class UltraSplitterActionList : UltraActionListBase<UltraSplitter>
        {
            #region Constructor

            /// <summary>
            /// UltraSplitterActionList constructor.
            /// </summary>
            /// <param name="splitter">UltraSplitter instance.</param>
            public UltraSplitterActionList(UltraSplitter splitter)
                : base(splitter)
            {
            }

            #endregion Constructor

            #region CreateActionItems

            /// <summary>
            /// Creates the smart tag action items.
            /// </summary>
            /// <param name="actionItems">Collection of smart tag action items.</param>
            protected override void CreateActionItems(DesignerActionItemCollection actionItems)
            {
                // Each property name must match a public property on this action list, which reads
                // and writes the splitter's property of the same name.
                this.AddActionPropertyItem(actionItems, "Dock", SR.GetString("UltraSplitterActionList_P_Dock_Text"), "Dock");
                this.AddActionPropertyItem(actionItems, "CollapseUIType", SR.GetString("UltraSplitterActionList_P_CollapseUIType_Text"), "CollapseUIType");
                this.AddActionPropertyItem(actionItems, "ButtonStyle", SR.GetString("UltraSplitterActionList_P_ButtonStyle_Text"), "ButtonStyle");
                this.AddActionPropertyItem(actionItems, "UseOsThemes", SR.GetString("UltraSplitterActionList_P_UseOsThemes_Text"), "UseOsThemes");
            }

            #region Dock
            /// <summary>
            /// The docking location for the splitter.
            /// </summary>
            public System.Windows.Forms.DockStyle Dock
            {
                // Property values are read and written by name on the splitter through the base
                // class helpers.
                get { return this.GetValueTypeValue<System.Windows.Forms.DockStyle>("Dock"); }
                set { this.SetValue("Dock", value); }
            }
            #endregion // Dock

            #region CollapseUIType
            /// <summary>
            /// Determines the UI for collapsing and expanding the pane.
            /// </summary>
            public CollapseUIType CollapseUIType
            {
                get { return this.GetValueTypeValue<CollapseUIType>("CollapseUIType"); }
                set { this.SetValue("CollapseUIType", value); }
            }
            #endregion // CollapseUIType

            #region ButtonStyle
            /// <summary>
            /// The button style.
            /// </summary>
            public Infragistics.Win.UIElementButtonStyle ButtonStyle
            {
                get { return this.GetValueTypeValue<Infragistics.Win.UIElementButtonStyle>("ButtonStyle"); }
                set { this.SetValue("ButtonStyle", value); }
            }
            #endregion // ButtonStyle

            #region UseOsThemes
            /// <summary>
            /// Determines whether the <see cref="UltraSplitter"/> uses OS Themes for painting. Default value is DefaultableBoolean.Default.
            /// </summary>
            public Infragistics.Win.DefaultableBoolean UseOsThemes
            {
                get { return this.GetValueTypeValue<Infragistics.Win.DefaultableBoolean>("UseOsThemes"); }
                set { this.SetValue("UseOsThemes", value); }
            }
            #endregion // UseOsThemes

            #endregion // CreateActionItems
        }

        #endregion // UltraSplitterDesignerActionList

        #region Private Vars

        private DesignerActionListCollection actionLists;

        #endregion Private Vars

        #region Constructor

        /// <summary>
        /// UltraSplitter Constructor
        /// </summary>
        public UltraSplitterDesigner()
            : base()
        {
        }
        #endregion Constructor

        #region ActionLists

        /// <summary>
        /// Provides access to the associated DesignerActionList collection of the control.
        /// </summary>
        public override DesignerActionListCollection ActionLists
        {
            get
            {
                // Built once and cached. The cast yields null when the control is not an
                // UltraSplitter.
                if (this.actionLists == null)
                {
                    this.actionLists = new DesignerActionListCollection();
                    this.actionLists.Add(new UltraSplitterActionList(this.Control as UltraSplitter));
                }
                return this.actionLists;
            }
        }
        #endregion ActionLists
    }
    #endregion UltraSplitter Desinger

}
