/*
 * Edits one customer or product record held by a CustomerController inside a tabbed WinForms user
 * control. Init takes the controller and the current employee and hides the budgeting widgets when
 * that module is off. It then attaches the change handlers and calls Fill, which adjusts the
 * layout from the cached Prime settings and copies the customer's fields into the editors through
 * ApplyDetails. From then on, each handler writes its editor's value straight back into
 * controller.Customer, so that object is the state nearly every member reads or writes. The
 * manualChange flag breaks the loop between the hourly and daily rate editors, and isfillingAgain
 * keeps the category-hiding layout shift from being applied twice when Fill runs again.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Prime.Client.Caching;
using Prime.Client.Controls.ComboBox;
using Prime.Client.Controller;
using Prime.Client.Resources.ResourceHelper;
using Prime.Client.Properties;
using Prime.Client.WebService;
using Prime.Common;
using Prime.DataObjects;
namespace Prime.Client.Controls
{
    /// <summary>
    /// Ascii: 
    /// Kundenansichtsformulars
    /// 
    /// Code:
    /// Representational form for customers
    /// 
    /// </summary>
    public partial class CustomerControl : UserControl
    {
        /// <summary>
        /// Ascii:
        ///  Kundencontroller
        /// 
        /// Code:
        /// customer-controller
        /// </summary>
        private CustomerController controller = new CustomerController();

        /// <summary>
        /// Ascii:
        /// ändern markieren
        /// 
        /// Code:
        /// indicate alteration
        /// </summary>
        private bool manualChange = true;
        /// <summary>
        /// Ascii: grundlegende Labelfarbe
        /// 
        /// Code:
        /// basic label color
        /// </summary>
        private readonly Color baseLabelColor;

        /// <summary>
        /// Ascii: generische tabs
        /// 
        /// Code:
        /// generic tabs
        /// </summary>
        private readonly GenericTabPage genericTabs;

        /// <summary>
        /// Ascii: ist am Füllen wieder
        /// 
        /// Code:
        /// is at filling again
        /// </summary>
        private bool isfillingAgain;

        /// <summary>
        /// Ascii: Aktueller Mitarbeiter
        /// 
        /// Code:
        /// Current employees
        /// </summary>
        private EmployeeData currentEmployee;

        /// <summary>
        /// Ascii: ruft die aktuelle Nummer ab oder hat sie
        /// 
        /// Code:
        /// retrieves the current number or has set
        /// </summary>
        public string CurrentNumber
        {
            // Reads and writes the number editor directly. A set that changes the text raises
            // TextChanged, and once handlers are registered, OnEditorNumberTextChanged copies the
            // value into controller.Customer.Number.
            get { return ultraTextEditorNumber.Text; }
            set { ultraTextEditorNumber.Text = value; }
        }

        /// <summary>
        /// Initializes the customer control
        /// </summary>
        public CustomerControl()
        {
            // Must run first, because it creates every control the following lines touch.
            this.InitializeComponent();
            pictureBoxNumberWarning.Image = ResourceHelper.GetImage("Information16");
            pictureBoxNumberWarning.InitialImage = ResourceHelper.GetImage("Information16");
            // Binds the generic property tabs for the customer form to the tab control; Init
            // initialises them and Fill fills them.
            genericTabs = new GenericTabPage(GenericForms.FormCustomer, ultraTabControlCustomer);
            // Captures the description label's original foreground before any validation
            // colouring, so the description and shortcut handlers can switch their labels back
            // from red to this colour.
            baseLabelColor = this.ultraLabelDescription.Appearance.ForeColor;
        }

        /// <summary>
        /// Ascii: Füllt die
        /// 
        /// Code:
        /// fill
        /// </summary>
        public void Fill()
        {
            // Shows the information icon only when the controller reports a generated number, and
            // attaches the explanatory tooltip only in that case.
            pictureBoxNumberWarning.Visible = controller.MyNumberHasbeenChanged;
            if (controller.MyNumberHasbeenChanged)
            {
                toolTip1.SetToolTip(pictureBoxNumberWarning, "Dieser Kunde hatte noch keine Kundennummer. Die dargestellte Kundennummer wurde von Prime generiert.");
            }

            // The customer/product option set is shown only when the settings enable products.
            groupBoxType.Visible = CacheManager.Instance.PrimeSettings.WithProducts;

            // All four travel-cost flags must be set before the initially hidden tab with key
            // "actum" is shown and its two number boxes are filled. RegisterEvents uses the same
            // four-flag test to wire those boxes.
            if (CacheManager.Instance.PrimeSettings.UseTravelCostsExport && CacheManager.Instance.PrimeSettings.UseTravelCosts &&
                CacheManager.Instance.PrimeSettings.ModuleTravelCosts &&
                CacheManager.Instance.PrimeSettings.ModuleTravelCostsExport)
            {
                this.ultraTabControlCustomer.Tabs["actum"].Visible = true;
                textBoxCustomerNumber.Text = controller.Customer.TravelCustomerNumber;
                textBoxDebitorNumber.Text = controller.Customer.TravelDiscountNumber;
            }
            // Without categories, the category row is removed and the rows below it move up.
            // isfillingAgain makes this happen only once per control, because a second pass would
            // shift everything by another 28 pixels.
            if (!CacheManager.Instance.PrimeSettings.WithCategories && !isfillingAgain)
            {
                isfillingAgain = true;
                comboBoxCustomerCategories1.Visible = false;
                ultraLabelCategory.Visible = false;
                // The shortcut label takes the category label's row and the shortcut editor takes
                // the category combo's row. top keeps the shortcut editor's old row for the number
                // line.
                ultraLabelShortcut.Top = this.ultraLabelCategory.Top;
                var top = this.ultraTextEditorShortcut.Top; 
                this.ultraTextEditorShortcut.Top = comboBoxCustomerCategories1.Top;

                ultraLabelNumber.Top = top;
                // buttonTop keeps the number editor's old row, which the accountable-default check
                // box and button then share. With the initial layout values, the shortcut editor
                // moves from 73 to 46, the number editor from 100 to 73, and the check box and
                // button from 131 and 127 to 100.
                var buttonTop = ultraTextEditorNumber.Top;
                ultraTextEditorNumber.Top = top;

                this.buttonApplyIsAccountableDefault.Top = buttonTop;
                this.ultraCheckEditorIsAccountableDefault.Top = buttonTop;

                // The name group shrinks by 28 and the two groups below it move up by the same
                // amount. For example, the name group goes from 158 to 130 high, details from top
                // 156 to 128, and contact from 289 to 261.
                this.groupBoxName.Height = this.groupBoxName.Height - 28;
                groupBoxDetails.Top = groupBoxDetails.Top - 28;
                groupBoxContact.Top = groupBoxContact.Top - 28;
            }

            // The generic tabs are filled before ApplyDetails copies the fixed customer fields
            // into the editors.
            genericTabs.Fill(controller.GenericPropertyValues);
            ApplyDetails();
        }

        /// <summary>
        /// Shared TextChanged handler for both travel number boxes; it is attached only when all
        /// four travel-cost settings are on.
        /// </summary>
        private void TextBoxJobNumberTextChanged(object sender, EventArgs e)
        {
            // Nachname is assigned an altered value and then its original value again, so it ends
            // unchanged and only the setter's own effects of the two assignments remain. Both
            // travel numbers are then copied from their boxes.
            string name = controller.Customer.Nachname;
            controller.Customer.Nachname = name + "2";
            controller.Customer.Nachname = name;

            controller.Customer.TravelDiscountNumber = textBoxDebitorNumber.Text;
            controller.Customer.TravelCustomerNumber = textBoxCustomerNumber.Text;
        }

        /// <summary>
        /// Ascii: Initialisiert die
        /// 
        /// Code:
        /// initialize
        /// </summary>
        public void Init(CustomerController customerController, EmployeeData currentEmployee)
        {
            // Any exception below goes to Globals.HandleException and skips the remaining steps,
            // so the control can be left partly initialised.
            try
            {
                // Budgeting counts as enabled only when project budgets, task budgets and the
                // budget module are all switched on.
                bool budgetingEnabled = CacheManager.Instance.PrimeSettings.BudgetProject
                                        && CacheManager.Instance.PrimeSettings.BudgetTasks
                                        && CacheManager.Instance.PrimeSettings.ModuleBudget;
                this.ultraLabelDelayProperties.Visible = budgetingEnabled;
                // The hosted WPF delay control is collapsed, not just hidden, when budgeting is
                // off.
                this.delayPropertiesControl.Visibility = budgetingEnabled ? System.Windows.Visibility.Visible
                                                                          : System.Windows.Visibility.Collapsed;
                var originalNoteGroupboxTop = groupBoxNote.Top;
                // Without budgeting, the note group moves up to the delay label's top and grows by
                // the distance it moved, so its bottom edge stays put. With initial values 183, 98
                // and 253, it ends at top 98 and height 338, with the bottom still at 436.
                if (!budgetingEnabled)
                {
                    groupBoxNote.Top = this.ultraLabelDelayProperties.Top;
                    groupBoxNote.Height = groupBoxNote.Height + originalNoteGroupboxTop - groupBoxNote.Top;
                }

                // Replaces the controller the field started with; everything after this, including
                // all attached handlers, works on this controller's customer.
                controller = customerController;

                // Handlers are attached before Fill. Assignments in ApplyDetails that change an
                // editor's value therefore run the handlers, which write the values back into
                // controller.Customer.
                RegisterEvents(true);
                genericTabs.Init();
                SetTabStyle();
                SetMaxLength();
                // Must be set before Fill, because ApplyDetails reads
                // CanSetGlobalIsAccountableDefault from it whenever EntryService and UseAccounting
                // are both on.
                this.currentEmployee = currentEmployee;

                // Gives each numeric editor a starting value of 0 before the customer's values are
                // applied.
                this.InitNumerics();
                Fill();

                // The number becomes read-only only when auto-increasing numbers and auto numbers
                // are both on and the settings do not allow editing the generated number.
                if (CacheManager.Instance.PrimeSettings.UseAutoIncreasingCustomerNumbers
                    && CacheManager.Instance.PrimeSettings.UseAutoNumbers
                    && !CacheManager.Instance.PrimeSettings.AutoIncreasedCustomerNumberIsEditable)
                {
                    ultraTextEditorNumber.Enabled = false;
                }

                // The button stays disabled for a new customer; its click handler sends
                // controller.Customer.Id to the customer service.
                buttonApplyIsAccountableDefault.Enabled = !controller.IsNew;

                ultraTextEditorNote.AcceptsReturn = true;
                // Starts input on the description, the first field of the name group.
                ultraTextEditorDescription.Focus();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }
        }

        /// <summary>
        /// Focuses the description editor and selects its whole text, so typing replaces it.
        /// </summary>
        public void FoucsFirstControl()
        {
            this.ultraTextEditorDescription.Focus();
            this.ultraTextEditorDescription.SelectAll();
        }

        /// <summary>
        /// Ascii: Registriert die
        /// 
        /// Code:
        /// register
        /// </summary>
        private void RegisterEvents(bool register)
        {
            // true attaches the handlers; false detaches them.
            if (register)
            {
                // Runs the detach branch first, so handlers removed there are not attached a
                // second time when RegisterEvents(true) is called again.
                RegisterEvents(false);

                // The travel number boxes are wired only under the same four-flag test that Fill
                // uses to show their tab.
                if (CacheManager.Instance.PrimeSettings.UseTravelCostsExport && CacheManager.Instance.PrimeSettings.UseTravelCosts &&
                    CacheManager.Instance.PrimeSettings.ModuleTravelCosts &&
                    CacheManager.Instance.PrimeSettings.ModuleTravelCostsExport)
                {
                    textBoxCustomerNumber.TextChanged += TextBoxJobNumberTextChanged;
                    textBoxDebitorNumber.TextChanged += TextBoxJobNumberTextChanged;
                }

                // The hosted delay control reports changes through PropertyChanged; its handler
                // copies them into the customer's payment-lag fields.
                this.delayPropertiesControl.PropertyChanged += this.DelayPropertiesControlPropertyChanged;

                // The hourly and daily rate handlers update each other, guarded by manualChange.
                // Each remaining line binds one editor to one customer field.
                ultraNumericEditorPricePerHour.ValueChanged += OnEditorPricePerHour_ValueChanged;
                ultraNumericEditorPricePerDay.ValueChanged += OnEditorPricePerDayValueChanged;
                ultraNumericEditorPricePerMonth.ValueChanged += UltraNumericEditorPricePerMonth_ValueChanged;
                ultraNumericEditorFreePersonDays.ValueChanged += UltraNumericEditorFreePersonDays_ValueChanged;
                ultraNumericEditorFreePersonHours.ValueChanged += UltraNumericEditorFreePersonHours_ValueChanged;
                ultraCheckEditorDeaktivateBookings.CheckedChanged += UltraCheckEditorDeaktivateBookings_CheckedChanged;
                ultraNumericEditorMoneyFlowCount.ValueChanged += UltraNumericEditorMoneyFlowCount_ValueChanged;
                ultraComboMoneyFlowCountType.ValueChanged += UltraComboMoneyFlowCountType_ValueChanged;
                ultraComboMoneyFlowStartsAt.ValueChanged += UltraComboMoneyFlowStartsAt_ValueChanged;
                ultraCheckEditorIsAccountableDefault.CheckedChanged += this.ultraCheckEditorIsAccountableDefault_ValueChanged;
                ultraTextEditorNote.TextChanged += UltraTextEditorNote_TextChanged;
                ultraTextEditorDescription.TextChanged += OnEditorDescriptionTextChanged;
                ultraTextEditorShortcut.TextChanged += OnEditorShortcutTextChanged;
                ultraTextEditorNumber.TextChanged += OnEditorNumberTextChanged;
                comboBoxCustomerCategories1.SelectedCategoryChanged += OnComboBoxCustomerCategoriesSelectedCategoryChanged;
                ultraTextEditorCompany.TextChanged += OnTextBoxCompany_TextChanged;
                ultraTextEditorTitle.TextChanged += OnTextBoxTitle_TextChanged;
                ultraTextEditorName.TextChanged += OnTextBoxName_TextChanged;
                ultraTextEditorSurName.TextChanged += UltraTextEditorSurName_TextChanged;
                ultraTextEditorEmail.TextChanged += UltraTextEditorEmail_TextChanged;
                ultraTextEditorStreet.TextChanged += UltraTextEditorStreet_TextChanged;
                ultraTextEditorZip.TextChanged += UltraTextEditorZip_TextChanged;
                ultraTextEditorTelephone.TextChanged += UltraTextEditorTelephone_TextChanged;
                ultraTextEditorFax.TextChanged += UltraTextEditorFax_TextChanged;
                ultraTextEditorPlace.TextChanged += UltraTextEditorPlace_TextChanged;
                buttonApplyIsAccountableDefault.Click += this.buttonApplyIsAccountableDefaultIntern_Click;
                ultraOptionSetCustomerType.ValueChanged += OnOptionSetCustomerType_ValueChanged;
            }
            else
            {
                // The travel boxes are detached under the same four-flag test used when attaching
                // them.
                if (CacheManager.Instance.PrimeSettings.UseTravelCostsExport && CacheManager.Instance.PrimeSettings.UseTravelCosts &&
                    CacheManager.Instance.PrimeSettings.ModuleTravelCosts &&
                    CacheManager.Instance.PrimeSettings.ModuleTravelCostsExport)
                {
                    textBoxCustomerNumber.TextChanged -= TextBoxJobNumberTextChanged;
                    this.delayPropertiesControl.PropertyChanged -= this.DelayPropertiesControlPropertyChanged;
                    textBoxDebitorNumber.TextChanged -= TextBoxJobNumberTextChanged;
                }

                ultraNumericEditorPricePerHour.ValueChanged -= OnEditorPricePerHour_ValueChanged;
                ultraNumericEditorPricePerDay.ValueChanged -= OnEditorPricePerDayValueChanged;
                ultraNumericEditorPricePerMonth.ValueChanged -= UltraNumericEditorPricePerMonth_ValueChanged;
                ultraNumericEditorFreePersonDays.ValueChanged -= UltraNumericEditorFreePersonDays_ValueChanged;
                ultraNumericEditorFreePersonHours.ValueChanged -= UltraNumericEditorFreePersonHours_ValueChanged;
                ultraCheckEditorDeaktivateBookings.CheckedChanged -= UltraCheckEditorDeaktivateBookings_CheckedChanged;
                ultraNumericEditorMoneyFlowCount.ValueChanged -= UltraNumericEditorMoneyFlowCount_ValueChanged;
                ultraComboMoneyFlowCountType.ValueChanged -= UltraComboMoneyFlowCountType_ValueChanged;
                ultraComboMoneyFlowStartsAt.ValueChanged -= UltraComboMoneyFlowStartsAt_ValueChanged;
                ultraCheckEditorIsAccountableDefault.CheckedChanged -= this.ultraCheckEditorIsAccountableDefault_ValueChanged;
                ultraTextEditorNote.TextChanged -= UltraTextEditorNote_TextChanged;
                ultraTextEditorDescription.TextChanged -= OnEditorDescriptionTextChanged;
                ultraTextEditorShortcut.TextChanged -= OnEditorShortcutTextChanged;
                ultraTextEditorNumber.TextChanged -= OnEditorNumberTextChanged;
                comboBoxCustomerCategories1.SelectedCategoryChanged -= OnComboBoxCustomerCategoriesSelectedCategoryChanged;
                ultraTextEditorCompany.TextChanged -= OnTextBoxCompany_TextChanged;
                ultraTextEditorTitle.TextChanged -= OnTextBoxTitle_TextChanged;
                ultraTextEditorName.TextChanged -= OnTextBoxName_TextChanged;
                ultraTextEditorSurName.TextChanged -= UltraTextEditorSurName_TextChanged;
                ultraTextEditorEmail.TextChanged -= UltraTextEditorEmail_TextChanged;
                ultraTextEditorStreet.TextChanged -= UltraTextEditorStreet_TextChanged;
                ultraTextEditorZip.TextChanged -= UltraTextEditorZip_TextChanged;
                ultraTextEditorTelephone.TextChanged -= UltraTextEditorTelephone_TextChanged;
                ultraTextEditorFax.TextChanged -= UltraTextEditorFax_TextChanged;
                ultraTextEditorPlace.TextChanged -= UltraTextEditorPlace_TextChanged;
                ultraOptionSetCustomerType.ValueChanged -= OnOptionSetCustomerType_ValueChanged;
                buttonApplyIsAccountableDefault.Click -= this.buttonApplyIsAccountableDefaultIntern_Click;
            }
        }

        /// <summary>
        /// Overwrites, on the server, the accountable default of the customer's projects and tasks
        /// with the check box's current state.
        /// </summary>
        private void buttonApplyIsAccountableDefaultIntern_Click(object sender, System.EventArgs e)
        {
            // While one or more projects are locked, a warning is shown and the handler returns
            // without calling the service.
            var lockedProjects = WebServiceCache.ProjectService.GetLockedProjects();
            if (lockedProjects.Count > 0)
            {
                MessageBox.Show(this, @"Bitte entsperren Sie erst alle Projekte"
                    , @"Gesperrte Projekte", MessageBoxButtons.OK
                    , MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }

            // Asks for confirmation with No as the default button; only an explicit Yes sends the
            // update.
            if (MessageBox.Show(this, @"Möchten Sie wirklich die Vorgabe für Abrechenbar aller Projekte und Vorgänge überschreiben?"
                    , @"Abrechenbar Vorgabe", MessageBoxButtons.YesNo
                    , MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                // Unlike the other handlers, this one has no try/catch, so a failing service call
                // propagates out of the click event.
                WebServiceCache.CustomerService.UpdateIsAccountableDefaultByCustomer(this.controller.Customer.Id, this.ultraCheckEditorIsAccountableDefault.Checked);
            }
        }

        /// <summary>
        /// Ascii: Übernimmt die Kundendaten in die Steuerelemente
        /// 
        /// Code:
        /// applies the customer details to the controls
        /// </summary>
        private void ApplyDetails()
        {
            // Selects the option by its data value: "product" when IsProduct is set, otherwise
            // "customer". A change raises OnOptionSetCustomerType_ValueChanged, which rearranges
            // the layout through SetCustomerType.
            ultraOptionSetCustomerType.Value = (controller.Customer.IsProduct) ? "product" : "customer";

            ultraTextEditorDescription.Text = controller.Customer.Bezeichnung;
            
            // The category combo is initialised with the customer's category id, which is null
            // when none is set.
            comboBoxCustomerCategories1.Initialize(controller.Customer.CategorieId ?? default(int?));
            
            ultraTextEditorNumber.Text = controller.Customer.Number;
            // TextChanged fires only when the text actually changes. The handler is therefore
            // called directly, so the zero padding and the write to Number also happen when the
            // loaded value equals the current text.
            OnEditorNumberTextChanged(new object(), new EventArgs());

            ultraTextEditorShortcut.Text = controller.Customer.Kuerzel;
            // Called directly for the same reason, so the shortcut label turns red for an empty
            // shortcut even when the text did not change.
            OnEditorShortcutTextChanged(null, new EventArgs());
            
            ultraTextEditorCompany.Text = controller.Customer.Firma;
            ultraTextEditorTitle.Text = controller.Customer.Anrede;
            ultraTextEditorName.Text = controller.Customer.Vorname;
            ultraTextEditorSurName.Text = controller.Customer.Nachname;
            
            ultraTextEditorEmail.Text = controller.Customer.EMail;
            ultraTextEditorStreet.Text = controller.Customer.Strasse;
            ultraTextEditorZip.Text = controller.Customer.Plz;
            ultraTextEditorPlace.Text = controller.Customer.Ort;
            ultraTextEditorTelephone.Text = controller.Customer.Telefon;
            ultraTextEditorFax.Text = controller.Customer.Fax;
            
            ultraTextEditorNote.Text = controller.Customer.Notiz;
            
            ultraNumericEditorFreePersonHours.Value = controller.Customer.FreieMannstunden;
            ultraNumericEditorFreePersonDays.Value = controller.Customer.FreieManntage;
            ultraCheckEditorIsAccountableDefault.Checked = controller.Customer.IsAccountableDefault;

            // pricing
            ultraNumericEditorPricePerHour.Value = controller.Customer.Stundensatz;
            // The daily rate is never loaded from the customer. When the hourly assignment above
            // changes the editor, OnEditorPricePerHour_ValueChanged sets the daily editor to the
            // hourly rate times HoursPerDay; for example, 80 at 8 hours shows 640.
            ultraNumericEditorPricePerMonth.Value = controller.Customer.Monatssatz;
            // The check box shows the inverse of ImBrowserAktiv, so a customer active for bookings
            // leaves it unchecked.
            ultraCheckEditorDeaktivateBookings.Checked = !controller.Customer.ImBrowserAktiv;
            ultraNumericEditorMoneyFlowCount.Value = controller.Customer.ZahlungLagWert;
            ultraComboMoneyFlowCountType.Value = controller.Customer.ZahlungLagEinheit;
            ultraComboMoneyFlowStartsAt.Value = controller.Customer.ZahlungLagBezug;
            
            // login
            ultraLabelChangedAt.Text = controller.Customer.GeaendertAm;
            // The cache manager turns the creator and changer ids into display text, while the two
            // dates are shown as they are stored.
            ultraLabelChangedBy.Text = CacheManager.Instance.GetEmployeeDescription(controller.Customer.ChangedBy);
            ultraLabelCreatedAt.Text = controller.Customer.AngelegtAm;
            ultraLabelCreatedBy.Text = CacheManager.Instance.GetEmployeeDescription(controller.Customer.CreatedBy);

            // The accountable-default check box appears only with EntryService and UseAccounting.
            // The apply button also needs the current employee's permission, which is read only
            // when those two settings are true.
            ultraCheckEditorIsAccountableDefault.Visible = CacheManager.Instance.PrimeSettings.EntryService && CacheManager.Instance.PrimeSettings.UseAccounting;
            this.buttonApplyIsAccountableDefault.Visible = CacheManager.Instance.PrimeSettings.EntryService && CacheManager.Instance.PrimeSettings.UseAccounting && this.currentEmployee.CanSetGlobalIsAccountableDefault;

            // The delay control receives the same payment-lag unit, reference point and amount
            // that the hidden combos and count editor hold, and is laid out horizontally and
            // right-aligned.
            this.delayPropertiesControl.DelayUnit = this.controller.Customer.ZahlungLagEinheit;
            this.delayPropertiesControl.DelayRelationPoint = this.controller.Customer.ZahlungLagBezug;
            this.delayPropertiesControl.DelayAmount = this.controller.Customer.ZahlungLagWert;
            this.delayPropertiesControl.Orientation = System.Windows.Controls.Orientation.Horizontal;
            this.delayPropertiesControl.Alignment = System.Windows.HorizontalAlignment.Right;
        }

        /// <summary>
        /// Ascii: I nit the numerics.
        /// 
        /// Code:
        /// Initialisiert die numerischen Werte
        /// </summary>
        private void InitNumerics()
        {
            // Resets all six numeric editors, the daily rate included, to 0.
            this.ultraNumericEditorPricePerHour.Value = 0;
            this.ultraNumericEditorPricePerDay.Value = 0;
            this.ultraNumericEditorPricePerMonth.Value = 0;
            this.ultraNumericEditorFreePersonDays.Value = 0;
            this.ultraNumericEditorFreePersonHours.Value = 0;
            this.ultraNumericEditorMoneyFlowCount.Value = 0;
        }

        /// <summary>
        /// Ascii: Legt den Maximallänge
        /// 
        /// Code:
        /// places the maximum length
        /// </summary>
        private void SetMaxLength()
        {
            // Caps input lengths in characters. The number editor's limit of 6 and the travel
            // boxes' limit of 50 are set at construction instead.
            ultraTextEditorDescription.MaxLength = 50;
            ultraTextEditorShortcut.MaxLength = 20;
            ultraTextEditorCompany.MaxLength = 50;
            ultraTextEditorTitle.MaxLength = 50;
            ultraTextEditorName.MaxLength = 50;
            ultraTextEditorSurName.MaxLength = 50;
            ultraTextEditorZip.MaxLength = 10;
            ultraTextEditorPlace.MaxLength = 50;
            ultraTextEditorStreet.MaxLength = 50;
            ultraTextEditorEmail.MaxLength = 50;
            ultraTextEditorTelephone.MaxLength = 50;
            ultraTextEditorFax.MaxLength = 50;
        }

        /// <summary>
        /// Ascii: Setzt den Tabstil an
        /// 
        /// Code:
        /// sets the tab style
        /// </summary>
        private void SetTabStyle()
        {
            // The themed look is kept only when the user setting asks for themed tabs and themes
            // are enabled. Otherwise the tab control and all seven group boxes get the plain
            // control colour, and the themed client area becomes transparent.
            if ((!UserSettings.Default.UseThemedTabControls) || (!Globals.ThemesEnabled))
            {
                Color lightBackgroundColor = SystemColors.Control;
                ultraTabControlCustomer.BackColor = lightBackgroundColor;
                ultraTabControlCustomer.ClientAreaAppearance.ThemedElementAlpha = Alpha.Transparent;
                groupBoxContact.BackColor = lightBackgroundColor;
                groupBoxCosts.BackColor = lightBackgroundColor;
                groupBoxDetails.BackColor = lightBackgroundColor;
                groupBoxLogin.BackColor = lightBackgroundColor;
                groupBoxName.BackColor = lightBackgroundColor;
                groupBoxNote.BackColor = lightBackgroundColor;
                groupBoxType.BackColor = lightBackgroundColor;
            }
        }

        /// <summary>
        /// Ascii:
        /// Legt den Kundentyp an
        /// 
        /// Code:
        /// customer type
        /// </summary>
        private void SetCustomerType(bool setTo)
        {
            // true lays the control out for a customer and false for a product; errors go to
            // Globals.HandleException.
            try
            {
                // The category combo is filtered to customer or product categories. It is then
                // re-initialised with the current category id so its list matches the new filter.
                if (setTo)
                {
                    comboBoxCustomerCategories1.Filter = CustomerCategoryFilter.Customer;
                }
                else
                {
                    comboBoxCustomerCategories1.Filter = CustomerCategoryFilter.Product;
                }

                comboBoxCustomerCategories1.Initialize(controller.Customer.CategorieId);
                // Free person days and hours, the details group, and the street, zip, place and
                // fax fields are shown only for customers.
                ultraLabelFreePersonHours.Visible = setTo;
                ultraNumericEditorFreePersonHours.Visible = setTo;
                ultraLabelFreePersonDays.Visible = setTo;
                ultraNumericEditorFreePersonDays.Visible = setTo;

                groupBoxDetails.Visible = setTo;
                ultraLabelStreet.Visible = setTo;
                ultraTextEditorStreet.Visible = setTo;
                ultraLabelZip.Visible = setTo;
                ultraTextEditorZip.Visible = setTo;
                ultraLabelPlace.Visible = setTo;
                ultraTextEditorPlace.Visible = setTo;

                ultraLabelFax.Visible = setTo;
                ultraTextEditorFax.Visible = setTo;

                // The contact group sits under the details group for a customer and directly under
                // the name group for a product. For a product, with initial values, that is y 159
                // (158 + 1), or 131 once Fill has hidden the category row.
                groupBoxContact.Location = (setTo) ? new Point(1, (groupBoxDetails.Height + groupBoxDetails.Top)) : new Point(1, (groupBoxName.Height + groupBoxName.Top));
                // For a product, the telephone moves up into the emptied street row at y 46,
                // leaving only e-mail and telephone, and the group shrinks from 173 to 72 high.
                ultraTextEditorTelephone.Location = (setTo) ? new Point(85, 100) : new Point(85, 46);
                ultraLabelTelephone.Location = (setTo) ? new Point(11, 103) : new Point(11, 49);

                groupBoxContact.Size = (setTo) ? new Size(396, 173) : new Size(396, 72);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }
        }

        #region "Events"

        /// <summary>
        /// Copies changes from the hosted delay control into the customer's payment-lag fields;
        /// property names other than the three handled here are ignored.
        /// </summary>
        private void DelayPropertiesControlPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                // A change reported under DelayUnitIndex or DelayRelationPointIndex is stored as
                // the matching DelayUnit or DelayRelationPoint value, not as the index.
                case nameof(this.delayPropertiesControl.DelayUnitIndex):
                    this.controller.Customer.ZahlungLagEinheit = this.delayPropertiesControl.DelayUnit;
                    break;
                case nameof(this.delayPropertiesControl.DelayRelationPointIndex):
                    this.controller.Customer.ZahlungLagBezug = this.delayPropertiesControl.DelayRelationPoint;
                    break;
                case nameof(this.delayPropertiesControl.DelayAmount):
                    this.controller.Customer.ZahlungLagWert = this.delayPropertiesControl.DelayAmount;
                    break;
            }
        }

        private void OnOptionSetCustomerType_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // IsProduct is true only for the data value "product", and customer layout is
                // chosen only for "customer". A null value throws in ToString and ends in
                // HandleException.
                controller.Customer.IsProduct = ultraOptionSetCustomerType.Value.ToString() == "product";
                SetCustomerType((string)ultraOptionSetCustomerType.Value == "customer");
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }
        }

        /// <summary>
        /// Derives the daily rate from a typed hourly rate and stores the hourly rate on the
        /// customer.
        /// </summary>
        private void OnEditorPricePerHour_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // manualChange is false while the daily editor is updated, so
                // OnEditorPricePerDayValueChanged returns without writing back; the flag is then
                // set true again.
                if (manualChange)
                {
                    manualChange = false;
                    double pricePerHour;
                    // If the value's text does not parse, pricePerHour stays 0, so both the daily
                    // rate and Stundensatz become 0.
                    double.TryParse(ultraNumericEditorPricePerHour.Value.ToString(), out pricePerHour);
                    // For example, 80.00 per hour with HoursPerDay 8 sets the daily editor to
                    // 640.00.
                    ultraNumericEditorPricePerDay.Value = pricePerHour * (double)CacheManager.Instance.PrimeSettings.HoursPerDay;
                    controller.Customer.Stundensatz = (decimal)pricePerHour;
                    manualChange = true;
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }
        }

        /// <summary>
        /// Stores the description and colours its label red while the trimmed text is empty, even
        /// when it holds only spaces; otherwise the label returns to baseLabelColor.
        /// </summary>
        private void OnEditorDescriptionTextChanged(object sender, EventArgs e)
        {
            try
            {
                controller.Customer.Bezeichnung = ultraTextEditorDescription.Text;
                ultraLabelDescription.Appearance.ForeColor = (ultraTextEditorDescription.Text.Trim() == string.Empty)
                                                                 ? Color.Red
                                                                 : baseLabelColor;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }
        }

        /// <summary>
        /// Applies the same rule as the description: stores the shortcut and colours its label red
        /// when the trimmed text is empty.
        /// </summary>
        private void OnEditorShortcutTextChanged(object sender, EventArgs e)
        {
            try
            {
                controller.Customer.Kuerzel = ultraTextEditorShortcut.Text;
                ultraLabelShortcut.Appearance.ForeColor = (ultraTextEditorShortcut.Text.Trim() == string.Empty) ? Color.Red : baseLabelColor;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }
        }

        /// <summary>
        /// Writes the number to the customer, first filling an empty editor with zeros when
        /// auto-increasing numbers and auto numbers are both on.
        /// </summary>
        private void OnEditorNumberTextChanged(object sender, EventArgs e)
        {
            try
            {
				if (CacheManager.Instance.PrimeSettings.UseAutoIncreasingCustomerNumbers && 
                    CacheManager.Instance.PrimeSettings.UseAutoNumbers &&
					ultraTextEditorNumber.Text == string.Empty)
				{
					// PadLeft on an empty string yields PadCharIndex zeros; for example, 4 gives
					// "0000". Assigning that text raises TextChanged again, and the nested call
					// sees non-empty text and stores it.
					ultraTextEditorNumber.Text = string.Empty.PadLeft((int)this.controller.CustomerNumberDetailsData.PadCharIndex, '0');
				}
                controller.Customer.Number = ultraTextEditorNumber.Text;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }
        }

        /// <summary>
        /// Inverse of the hourly handler: it divides the daily rate by HoursPerDay (640 / 8 = 80)
        /// and stores the hourly editor's value as Stundensatz. Only the hourly rate is kept on the
        /// customer.
        /// </summary>
        private void OnEditorPricePerDayValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Skipped while the hourly handler is the one updating this editor.
                if (manualChange)
                {
                    manualChange = false;
                    double pricePerDay;
                    double.TryParse(ultraNumericEditorPricePerDay.Value.ToString(), out pricePerDay);
                    ultraNumericEditorPricePerHour.Value = pricePerDay / (double)CacheManager.Instance.PrimeSettings.HoursPerDay;
                    controller.Customer.Stundensatz = (decimal)(double)ultraNumericEditorPricePerHour.Value;
                    manualChange = true;
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }
        }

        private void OnComboBoxCustomerCategoriesSelectedCategoryChanged(object sender, EventArgs e)
        {
            try
            {
                // Reads Id from the selected category object; any failure goes to HandleException
                // and leaves CategorieId as it was.
                controller.Customer.CategorieId = comboBoxCustomerCategories1.SelectedCategory.Id;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }
        }

        /// <summary>
        /// This and the other plain text handlers below copy their editor's full text into one
        /// customer field on each change, without trimming or checks.
        /// </summary>
        private void OnTextBoxCompany_TextChanged(object sender, EventArgs e)
        {
            try
            {
                controller.Customer.Firma = ultraTextEditorCompany.Text;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }
        }

        private void OnTextBoxTitle_TextChanged(object sender, EventArgs e)
        {
            try
            {
                controller.Customer.Anrede = ultraTextEditorTitle.Text;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }
        }

        private void OnTextBoxName_TextChanged(object sender, EventArgs e)
        {
            try
            {
                controller.Customer.Vorname = ultraTextEditorName.Text;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }
        }

        private void UltraTextEditorSurName_TextChanged(object sender, EventArgs e)
        {
            try
            {
                controller.Customer.Nachname = ultraTextEditorSurName.Text;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }
        }

        private void UltraTextEditorEmail_TextChanged(object sender, EventArgs e)
        {
            try
            {
                controller.Customer.EMail = ultraTextEditorEmail.Text;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }
        }

        private void UltraTextEditorStreet_TextChanged(object sender, EventArgs e)
        {
            try
            {
                controller.Customer.Strasse = ultraTextEditorStreet.Text;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }
        }

        private void UltraTextEditorZip_TextChanged(object sender, EventArgs e)
        {
            try
            {
                controller.Customer.Plz = ultraTextEditorZip.Text;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }
        }


        /// <summary>
        /// Changes only this customer's own default flag; pushing it to projects and tasks happens
        /// through the apply button.
        /// </summary>
        private void ultraCheckEditorIsAccountableDefault_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                controller.Customer.IsAccountableDefault = this.ultraCheckEditorIsAccountableDefault.Checked;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }
        }

        private void UltraTextEditorPlace_TextChanged(object sender, EventArgs e)
        {
            try
            {
                controller.Customer.Ort = ultraTextEditorPlace.Text;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }
        }

        private void UltraTextEditorTelephone_TextChanged(object sender, EventArgs e)
        {
            try
            {
                controller.Customer.Telefon = ultraTextEditorTelephone.Text;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }
        }

        private void UltraTextEditorFax_TextChanged(object sender, EventArgs e)
        {
            try
            {
                controller.Customer.Fax = ultraTextEditorFax.Text;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }
        }

        private void UltraNumericEditorPricePerMonth_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                decimal monthValue;
                // The monthly rate is parsed as decimal, and a failed parse stores 0.
                decimal.TryParse(ultraNumericEditorPricePerMonth.Value.ToString(), out monthValue);
                controller.Customer.Monatssatz = monthValue;

            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }
        }

        private void UltraNumericEditorFreePersonDays_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                int freeDays;
                // Free days and hours are parsed as int, and a failed parse stores 0. The editors
                // accept whole numbers from -99999 to 99999.
                int.TryParse(ultraNumericEditorFreePersonDays.Value.ToString(), out freeDays);
                controller.Customer.FreieManntage = freeDays;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }
        }

        private void UltraNumericEditorFreePersonHours_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                int freeHours;
                int.TryParse(ultraNumericEditorFreePersonHours.Value.ToString(), out freeHours);
                controller.Customer.FreieMannstunden = freeHours;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }
        }

        private void UltraNumericEditorMoneyFlowCount_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                int moneyFlowCount;
                int.TryParse(ultraNumericEditorMoneyFlowCount.Value.ToString(), out moneyFlowCount);
                // DelayPropertiesControlPropertyChanged also writes ZahlungLagWert.
                controller.Customer.ZahlungLagWert = moneyFlowCount;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }
        }

        private void UltraComboMoneyFlowCountType_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Value?.ToString() stores null when the combo has no value instead of throwing.
                controller.Customer.ZahlungLagEinheit = ultraComboMoneyFlowCountType.Value?.ToString();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }
        }

        private void UltraComboMoneyFlowStartsAt_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                controller.Customer.ZahlungLagBezug = ultraComboMoneyFlowStartsAt.Value?.ToString();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }
        }

        private void UltraTextEditorNote_TextChanged(object sender, EventArgs e)
        {
            try
            {
                controller.Customer.Notiz = ultraTextEditorNote.Text;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }
        }

        private void UltraCheckEditorDeaktivateBookings_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The meaning is inverted: checking the box sets ImBrowserAktiv to false.
                controller.Customer.ImBrowserAktiv = !ultraCheckEditorDeaktivateBookings.Checked;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }
        }

        #endregion
    }
}
