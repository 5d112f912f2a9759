// GTPDropDownBase.cs

using System;
using Infragistics.Win.UltraWinEditors;
using System.ComponentModel;

namespace Prime.Client.Controls.ComboBox
{
    /// <summary>
    /// Generic base for drop-down controls whose items are values of T, each shown with the text
    /// GetDisplayText returns. AddItem stores the value itself as the item's DataValue. Value reads
    /// the selected DataValue back as T, and writing Value goes through SetValue, which finds the
    /// item by IEquatable&lt;T&gt;.Equals. The editor's ValueChanged is raised again as this
    /// control's ValueChanged, with this control as the sender. BeginUpdate and EndUpdate pass
    /// straight through, so a batch of AddItem calls can be grouped between them.
    /// </summary>
    public class DropDownBase<T> : System.Windows.Forms.UserControl where T : IEquatable<T>
    {
        #region Private Members
        
        private IContainer components;
        protected UltraComboEditor comboEditor;

        #endregion Private Members

        #region Constructors

        protected DropDownBase()
        {
            this.InitializeComponent();
            this.comboEditor.ValueChanged += new EventHandler(this.OnComboEditorValueChanged);
        }

        #endregion Constructors

        #region Properties

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]        
        public T Value
        {
            get
            {
                // Yields default(T) when nothing is selected, for example 0 when T is int.
                if (this.comboEditor.SelectedItem == null)
                {
                    return default(T);
                }

                // The type test turns a DataValue that is not a T into default(T) instead of an
                // invalid cast.
                if (this.comboEditor.SelectedItem.DataValue is T)
                {
                    return (T)this.comboEditor.SelectedItem.DataValue;
                }

                return default(T);
            }

            set
            {
                this.SetValue(value);
            }
        }

        #endregion Properties

        #region Public Methods

        public void AddItem(T item)
        {
            string displayText = this.GetDisplayText(item);
            this.comboEditor.Items.Add(item, displayText);
        }
        
        public void BeginUpdate()
        {
            this.comboEditor.BeginUpdate();
        }
        
        public void Clear()
        {
            this.comboEditor.Clear();
        }
        
        public void EndUpdate()
        {
            this.comboEditor.EndUpdate();
        }
        
        /// <summary>
        /// Returns true when value is already selected or when a matching item is found and
        /// selected. Returns false when nothing matches, and the current selection stays as it was.
        /// With int items 1, 2, 3 and 2 selected, SetValue(2) returns true at once, while
        /// SetValue(5) checks all three items and returns false.
        /// </summary>
        public bool SetValue(T value)
        {
            if (this.comboEditor.SelectedItem != null)
            {
                if (value.Equals(this.Value))
                {
                    return true;
                }
            }

            for (int index = 0; index < this.comboEditor.Items.Count; index++)
            {
                // The cast relies on every item's DataValue being a T, which holds for items added
                // through AddItem.
                if (value.Equals((T)this.comboEditor.Items[index].DataValue))
                {
                    this.comboEditor.SelectedItem = this.comboEditor.Items[index];
                    return true;
                }
            }

            return false;
        }

        #endregion Public Members

        #region Evenet Members

        public event EventHandler ValueChanged;        
        
        #endregion Event Members

        #region Protected Methods

        /// <summary>
        /// Derived controls override this to show something other than ToString for each item.
        /// </summary>
        protected virtual string GetDisplayText(T item)
        {
            return item.ToString();
        }

        #endregion Protected Methods

        #region Event Handlers

        private void OnComboEditorValueChanged(object sender, EventArgs e)
        {
            if (this.ValueChanged != null)
            {
                this.ValueChanged(this, e);
            }
        }

        #endregion Event Handlers

        #region Overrides

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #endregion Overrides

        #region Component Designer Generated Code

        private void InitializeComponent()
        {
            this.comboEditor = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            ((System.ComponentModel.ISupportInitialize)(this.comboEditor)).BeginInit();
            this.SuspendLayout();
            // 
            // comboEditor
            // 
            this.comboEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboEditor.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.comboEditor.Location = new System.Drawing.Point(0, 0);
            this.comboEditor.Name = "comboEditor";
            this.comboEditor.Size = new System.Drawing.Size(150, 21);
            this.comboEditor.TabIndex = 1;          
            // 
            // DropDownBase
            // 
            this.Controls.Add(this.comboEditor);
            this.MaximumSize = new System.Drawing.Size(9999, 21);
            this.MinimumSize = new System.Drawing.Size(21, 21);
            this.Name = "DropDownBase";
            this.Size = new System.Drawing.Size(150, 21);
            ((System.ComponentModel.ISupportInitialize)(this.comboEditor)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion Component Designer Generated Code
    }
}
