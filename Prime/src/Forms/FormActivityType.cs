/*
 * Lets the user edit a single ActivityType entity in a dialog. The constructor reads the
 * hours-per-day factor and the module flags from the cached settings, then copies the entity into
 * the controls. Cost and price are shown multiplied by that factor and divided back when read.
 * HasChanges compares every control against the entity. OnSave writes the controls back only when
 * something differs, then defers to the base dialog.
 */
using System;

namespace Prime.Client.Forms
{
    public sealed partial class FormActivityType : BaseDialog
    {
        private readonly Prime.Entities.ActivityType activityType;
        /// <summary>
        /// Read once in the constructor. A zero value would make Cost and Price throw
        /// DivideByZeroException on decimal division.
        /// </summary>
        private readonly decimal hoursPerDay;

        public FormActivityType(Prime.Entities.ActivityType activityType)
        {
            InitializeComponent();
            ShowButtonApply = false;
            ShowStatusStrip = false;
            hoursPerDay = Caching.CacheManager.Instance.PrimeSettings.HoursPerDay;
            ultraNumericEditorRedMineId.Visible = Caching.CacheManager.Instance.PrimeSettings.ModuleRedMine;
            labelRedMineId.Visible = Caching.CacheManager.Instance.PrimeSettings.ModuleRedMine;  
            labelBlueAnt.Visible = Caching.CacheManager.Instance.PrimeSettings.ModuleBlueAnt;
            textBoxBlueAntID.Visible = Caching.CacheManager.Instance.PrimeSettings.ModuleBlueAnt;
            this.activityType = activityType;
            AskForSaveOnClose = true;
            // FillForm needs hoursPerDay and activityType already set. Events are wired
            // afterwards, so filling the name does not trigger the handler, and the explicit
            // UpdateDialogButtons sets the initial button state instead.
            FillForm();
            RegisterEvents();
            UpdateDialogButtons();
        }

        #region Properties

        protected override bool HasChanges
        {
            get
            {
                // A null BlueAntId counts as equal to an empty text box. An empty RedMine editor
                // yields DBNull, which is mapped to null so it matches an unset RedMineId.
                return (textBoxName.Text != activityType.Name
                        || textBoxCode.Text != activityType.Code
                        || textBoxBlueAntID.Text != (activityType.BlueAntId ?? string.Empty)
                        || Cost != activityType.Cost
                        || Price != activityType.Price
                        || (checkBoxActive.Checked != activityType.Active)
                        || (ultraNumericEditorRedMineId.Value is DBNull
                            ? (int?) null
                            : (int?) ultraNumericEditorRedMineId.Value) != activityType.RedMineId);
            }
        }

        protected override bool IsValid
        {
            // A non-empty name is the only requirement; whitespace alone passes.
            get { return textBoxName.Text.Length > 0; }
        }

        private decimal Cost
        {
            get
            {
                if (numericEditorCost.Value != null && numericEditorCost.Value != DBNull.Value)
                {
                    // With hoursPerDay 8, an entry of 800.00 gives 100 for the entity; an empty
                    // editor gives 0.
                    return Convert.ToDecimal(numericEditorCost.Value) / hoursPerDay;
                }
                return 0;
            }
        }

        private decimal Price
        {
            get
            {
                if (numericEditorPrice.Value != null && numericEditorPrice.Value != DBNull.Value)
                {
                    return Convert.ToDecimal(numericEditorPrice.Value) / hoursPerDay;
                }
                return 0;
            }
        }

        #endregion

        #region Methods

        protected override bool OnSave()
        {
            if (HasChanges)
            {
                activityType.Name = textBoxName.Text;
                activityType.Code = textBoxCode.Text;
                // Stores an empty string rather than null when the box is blank; HasChanges treats
                // both alike.
                activityType.BlueAntId = textBoxBlueAntID.Text;
                activityType.Cost = Cost;
                activityType.Price = Price;
                activityType.Active = checkBoxActive.Checked;
                activityType.RedMineId = ultraNumericEditorRedMineId.Value is DBNull
                    ? (int?) null
                    : (int?) ultraNumericEditorRedMineId.Value;
            }
            // Runs even when nothing changed.
            return base.OnSave();
        }

        private void FillForm()
        {
            textBoxName.Text = activityType.Name;
            textBoxCode.Text = activityType.Code;
            ultraNumericEditorRedMineId.Value = activityType.RedMineId;
            textBoxBlueAntID.Text = activityType.BlueAntId;
            numericEditorCost.Value = activityType.Cost * hoursPerDay;
            numericEditorPrice.Value = activityType.Price * hoursPerDay;
            checkBoxActive.Checked = activityType.Active;
        }

        private void TextBoxNameTextChanged(object sender, EventArgs e)
        {
            // IsValid depends on the name, so the dialog buttons are refreshed on every edit.
            UpdateDialogButtons();
        }

        #endregion

        #region Spin Edit

        private void OnNumericEditorPriceEnter(object sender, EventArgs e)
        {
            // Selecting the whole value on entry lets typing replace it instead of inserting into
            // it.
            numericEditorPrice.SelectAll();
        }

        private void OnNumericEditorCostEnter(object sender, EventArgs e)
        {
            numericEditorCost.SelectAll();
        }
        #endregion

        #region Events

        private void RegisterEvents()
        {
            numericEditorCost.Enter += OnNumericEditorCostEnter;
            numericEditorPrice.Enter += OnNumericEditorPriceEnter;
            textBoxName.TextChanged += TextBoxNameTextChanged;
        }

        #endregion
    }
}
