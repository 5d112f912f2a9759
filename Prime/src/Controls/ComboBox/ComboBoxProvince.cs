using Prime.Client.Caching;
using Prime.DataObjects;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Prime.Client.Controls.ComboBox
{
    public partial class ComboBoxProvince : UserControl
    {
        #region Public Properties

        /// <summary>
        /// Returns the ID of FederalState 
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int Value
        {
            // DataValue is the federal state Id stored by InitComboBox.
            get => (int)ultraComboEditor.SelectedItem.DataValue;
            set { ultraComboEditor.Value = value; }
        }

        #endregion

        /// <summary>
        /// Initialize Combobox
        /// </summary>
        public void InitComboBox()
        {
            foreach (FederalStateData state in CacheManager.Instance.FederalStateCache.GetAll())
            {
                // The item value is the state Id and the shown text is Bundesland.
                ultraComboEditor.Items.Add(state.Id, state.Bundesland);
            }

            // The handler is attached only after the first entry is selected, so this initial
            // selection never raises ValueChanged.
            ultraComboEditor.SelectedIndex = 0;
            ultraComboEditor.ValueChanged += OnComboEditorValueChanged;
        }

        #region Custom Events

        /// <summary>
        /// Occurs, when the value of the combobox have changed.
        /// </summary>
        public event EventHandler ValueChanged;

        #endregion

        #region Business Methods

        /// <summary>
        /// Occurs, when the value of the combobox have changed.
        /// </summary>
        private void OnComboEditorValueChanged(object sender, EventArgs e)
        {
            if (ValueChanged != null)
                ValueChanged(this, EventArgs.Empty);
        }


        #endregion

        #region Constructors

        /// <summary>
        /// The standard constructor.
        /// </summary>
        public ComboBoxProvince()
        {
            InitializeComponent();
        }

        #endregion
    }
}
