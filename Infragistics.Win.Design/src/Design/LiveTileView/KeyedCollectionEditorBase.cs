/*
 * A base collection editor for keyed collections, plus a nested dialog that picks a key for a new
 * item. The editor constructor accepts only the exact TCollection type. The dialog fills a
 * drop-down list with every culture sorted by display name, and its Key is the selected culture's
 * name. When the list loses focus with validation on, the dialog asks the collection whether that
 * key is unique. It shows the collection's exception message beside the label and keeps focus on
 * the list. Cancel skips validation because its CausesValidation is false.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Drawing;
using System.Globalization;
using System.Security;
using System.Security.Permissions;
using System.Windows.Forms;
using Infragistics.Win.UltraWinLiveTileView;
using System.Linq;
using System.ComponentModel;

namespace Infragistics.Win.Design.LiveTileView
{
    /// <summary>
    /// A base class for design-time editors of <see cref="KeyedCollectionBase{TItem}"/> derived collection
    /// </summary>
    /// <typeparam name="TCollection">The type of the collection. Must derive from <see cref="KeyedCollectionBase{TItem}"/></typeparam>
    /// <typeparam name="TItem">The type of the items in the collection.</typeparam>
    [PermissionSetAttribute(SecurityAction.LinkDemand, Name = "FullTrust")]
    [PermissionSetAttribute(SecurityAction.InheritanceDemand, Name = "FullTrust")]
    public abstract class KeyedCollectionEditorBase<TCollection, TItem> : CollectionEditor
        where TCollection : KeyedCollectionBase<TItem>
        where TItem : Infragistics.Shared.SubObjectBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="KeyedCollectionEditorBase&lt;TCollection, TItem&gt;"/> class.
        /// </summary>
        /// <param name="type">The type of the keyed object collection for which this editor is registered</param>
        public KeyedCollectionEditorBase(System.Type type) : base(type)
        {
            // The check is for exact type equality, so a type derived from TCollection is rejected
            // too, with an ArgumentException that has no message.
            if (type != typeof(TCollection))
                throw new System.ArgumentException();
        }

        #region Nested Classes
        /// <summary>
        /// An editor dialog for choosing a key for an object being added to <see cref="KeyedCollectionBase{TItem}"/>.
        /// </summary>
        protected class KeyedCollectionEditorDialog : System.Windows.Forms.Form
        {

            #region Member Variables

            /// <summary>
            /// Shows a validation message beside the label, not beside the list.
            /// </summary>
            private ErrorProvider errorProvider;
            /// <summary>
            /// Only read, never changed here: it is asked whether a chosen key is already in use.
            /// </summary>
            private TCollection keyedCollection;

            #region Designer Generated
            private System.Windows.Forms.Button btnOk;
			private System.Windows.Forms.Button btnCancel;
			private ComboBox cboNewKey;
			private System.Windows.Forms.Label lblNewKey;
			/// <summary>
			/// Required designer variable.
			/// </summary>
			private System.ComponentModel.Container components = null;
            #endregion //Designer Generated

            #endregion Member Variables

            #region Cosntructor

            /// <summary>
			/// Initializes a new <see cref="KeyedCollectionEditorDialog"/>
			/// </summary>
            public KeyedCollectionEditorDialog(System.Type itemType, TCollection keyedCollection)
            {
                // Checked up front because IsKeyValid calls into the collection on every
                // validation.
                if (null == keyedCollection)
                    throw new ArgumentNullException("keyedCollection");

                this.keyedCollection = keyedCollection;

                // Must run first: the steps below set text on controls that this call creates.
                InitializeComponent();

                // The later assignments win. The dialog ends up with a control box, no maximize or
                // minimize button, and a fixed border, so it can't be resized.
                this.MaximizeBox = true;
                this.MinimizeBox = true;
                this.ControlBox = true;
                this.FormBorderStyle = FormBorderStyle.FixedDialog;
                this.MaximizeBox = false;
                this.MinimizeBox = false;

                // set the title
                Text = Shared.SR.GetString("NewKeyedSubObjectDialog_Title", itemType.Name);
                // Replaces the "&Enter Key:" default set by InitializeComponent with the text from
                // the virtual GetNewKeyLabel.
                this.lblNewKey.Text = this.GetNewKeyLabel();

                // resources
                this.btnCancel.Text = Shared.SR.GetString("NewKeyedSubObjectDialog_Cancel");
                this.btnOk.Text = Shared.SR.GetString("NewKeyedSubObjectDialog_Ok");

				// show all supported cultures
				this.cboNewKey.DisplayMember = "DisplayName";
				// AllCultures returns both neutral and specific cultures, so the list can offer a
				// language alone or a language with a region.
				CultureInfo[] cultures = CultureInfo.GetCultures(CultureTypes.AllCultures);

                // CompareTo is a culture-sensitive comparison, so the order follows the current
                // culture of the designer process. The list shows the same DisplayName text it
                // sorts by.
                List<CultureInfo> sortedCultures = cultures.ToList();
                sortedCultures.Sort((cultureInfo1, cultureInfo2) => cultureInfo1.DisplayName.CompareTo(cultureInfo2.DisplayName));

                // The CultureInfo objects themselves are added, so Key can cast SelectedItem back
                // to CultureInfo.
                foreach (CultureInfo culture in sortedCultures)
					this.cboNewKey.Items.Add(culture);

	


            }

            #endregion Constructor

            #region Override Methods

            /// <summary>
            /// Releases the unmanaged resources used by the <see cref="Control.ControlNativeWindow"/> and optionally releases the managed resources.
            /// </summary>
            /// <param name="disposing"><see langword="true"/> to release both managed and unmanaged resources; <see langword="false"/> to release only unmanaged resources.</param>
            protected override void Dispose(bool disposing)
            {
                // The components container is disposed only on an explicit Dispose call, not from
                // the finalizer. It stays null unless something assigns it.
                if (disposing)
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                base.Dispose(disposing);
            }			


            #endregion Overrided Methods

            #region Private Methods


            #region InitializeComponent

            #region Designer Generated Code
			/// <summary>
			/// Required method for Designer support. Do not modify the contents
			/// of this method with the code editor.
			/// </summary>
			private void InitializeComponent()
			{
                cboNewKey = new ComboBox();
                btnOk = new System.Windows.Forms.Button();
                btnCancel = new System.Windows.Forms.Button();
                lblNewKey = new System.Windows.Forms.Label();
                errorProvider = new System.Windows.Forms.ErrorProvider();
                this.SuspendLayout();
                // 
                // cboNewKey
                // 
                cboNewKey.Location = new System.Drawing.Point(8, 24);
                cboNewKey.Name = "txtNewKey";
                cboNewKey.Size = new System.Drawing.Size(312, 20);
                cboNewKey.TabIndex = 1;
                cboNewKey.Text = "";
                cboNewKey.TextChanged += new System.EventHandler(this.txtNewKey_TextChanged);
                cboNewKey.Validating += new System.ComponentModel.CancelEventHandler(this.txtNewKey_Validating);
                cboNewKey.DropDownStyle = ComboBoxStyle.DropDownList;
                // 
                // btnOk
                // 
                btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
                btnOk.Location = new System.Drawing.Point(168, 52);
                btnOk.Name = "btnOk";
                btnOk.Size = new System.Drawing.Size(72, 24);
                btnOk.TabIndex = 2;
                btnOk.Text = "OK";
                // 
                // btnCancel
                // 
                btnCancel.CausesValidation = false;
                btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                btnCancel.Location = new System.Drawing.Point(248, 52);
                btnCancel.Name = "btnCancel";
                btnCancel.Size = new System.Drawing.Size(72, 24);
                btnCancel.TabIndex = 3;
                btnCancel.Text = "Cancel";
                // 
                // lblNewKey
                // 
                lblNewKey.AutoSize = true;
                lblNewKey.Location = new System.Drawing.Point(8, 8);
                lblNewKey.Name = "lblNewKey";
                lblNewKey.Size = new System.Drawing.Size(57, 13);
                lblNewKey.TabIndex = 0;
                lblNewKey.Text = "&Enter Key:";
                // 
                // errorProvider
                // 
                errorProvider.DataMember = null;
                // 
                // NewKeyedSubObjectDialog
                // 
                this.AcceptButton = btnOk;
                this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
                this.CancelButton = btnCancel;
                this.CausesValidation = false;
                this.ClientSize = new System.Drawing.Size(328, 82);
                this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                              lblNewKey,
                                                                              btnOk,
                                                                              cboNewKey,
                                                                              btnCancel});
                this.Name = "KeyedCollectionEditorDialog";
                this.Text = "New {0}";
                this.ResumeLayout(false);
                
			}
            #endregion Designer Generated Code
			#endregion InitializeComponent

			#region Validation Methods

            private void txtNewKey_TextChanged(object sender, EventArgs e)
            {
            }

            /// <summary>
            /// Runs when the list loses focus, for example when OK is clicked. Setting Cancel keeps
            /// focus on the list.
            /// </summary>
            private void txtNewKey_Validating(object sender, CancelEventArgs e)
            {
                string message;
                if (!IsKeyValid(out message))
                {
                    e.Cancel = true;
                    this.errorProvider.SetError(this.lblNewKey, message);
                }
                else
                    this.errorProvider.SetError(this.lblNewKey, null);
            }

            /// <summary>
            /// Delegates the whole check to VerifyKeyUnique. Any exception it throws counts as a
            /// duplicate or invalid key, and the exception's Message becomes the error text.
            /// </summary>
            private bool IsKeyValid(out string errorMessage)
            {
                try
                {
                    keyedCollection.VerifyKeyUnique(this.Key);
                    errorMessage = null;
                    return true;
                }
                catch (System.Exception e)
                {
                    errorMessage = e.Message;
                    return false;
                }
            }
			#endregion Validation Methods

			/// <summary>
			/// Gets the key that was specified by the user.
			/// </summary>
			public string Key
			{
				// Returns the culture's Name, such as "fr-FR" for French (France), or null when
				// nothing is selected.
				get 
				{
					CultureInfo cultureInfo = this.cboNewKey.SelectedItem as CultureInfo;

					if (cultureInfo != null)
						return cultureInfo.Name;

					return null;				
				}
			}

            #endregion Private Methods

            /// <summary>
            /// Internal virtual, so only types in this assembly can override the prompt.
            /// </summary>
            internal virtual string GetNewKeyLabel()
            {
                return Shared.SR.GetString("KeyedCollectionEditorDialog_ChooseKeyLabel");
            }
        }
        #endregion Nested Classes
    }
}
