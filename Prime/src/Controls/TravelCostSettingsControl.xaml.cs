/*
 * Hosts the editor for travel-cost master data: three Infragistics grids for countries, vehicles
 * and cost categories, plus a text box for the travel-cost sender email. Initialize must run
 * first. It sets up the grids, stores the controller, defines the columns, wires the handlers and
 * then calls SetDataSource to bind the controller's collections. The controller is shared state
 * throughout. Edit handlers check names against its bindable collections, and delete handlers mark
 * entities deleted in its entity dictionaries and then notify it. Exceptions in these paths go to
 * Globals.HandleException instead of propagating out of the UI event.
 */
using Infragistics.Windows.DataPresenter;
using Infragistics.Windows.DataPresenter.Events;
using Infragistics.Windows.Editors;
using Prime.Client.Controller;
using Prime.Client.Entities;
using Prime.Client.Resources.ResourceHelper;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace Prime.Client.Controls
{
    public partial class TravelCostSettingsControl : UserControl
    {
        /// <summary>
        /// Set only by Initialize. Every handler and SetDataSource dereference it, so none of them
        /// may run before Initialize has been called.
        /// </summary>
        private TravelCostSettingsController Controller { get; set; }

        public TravelCostSettingsControl() => InitializeComponent();

        /// <summary>
        /// The order matters here. Controller is assigned before SetDataSource, which reads its
        /// collections. Columns are added before the data is attached. The sender-mail handler is
        /// subscribed only after the initial text is loaded.
        /// </summary>
        public void Initialize(TravelCostSettingsController controller)
        {
            // Kategorien-Grid initialisieren
            categoryGrid.InitializeLayout();
            categoryGrid.DoLimitLayoutChange = true;
            categoryGrid.ApplyCurrentTemplate();
            // Each grid allows adding, deleting, editing, resizing and sorting, but has no record
            // filtering and no group-by box. The three blocks are identical so the grids behave
            // alike.
            categoryGrid.AllowAddNew = true;
            categoryGrid.AllowDelete = true;
            categoryGrid.AllowEdit = true;
            categoryGrid.AllowResize = true;
            categoryGrid.AllowSort = true;
            categoryGrid.AllowRecordFiltering = false;
            categoryGrid.ShowGroupBox = false;

            // Länder-Grid initialisieren
            countryGrid.InitializeLayout();
            countryGrid.DoLimitLayoutChange = true;
            countryGrid.ApplyCurrentTemplate();
            countryGrid.AllowAddNew = true;
            countryGrid.AllowDelete = true;
            countryGrid.AllowEdit = true;
            countryGrid.AllowResize = true;
            countryGrid.AllowSort = true;
            countryGrid.AllowRecordFiltering = false;
            countryGrid.ShowGroupBox = false;

            // Fahrzeug-Grid initialisieren
            vehicleGrid.InitializeLayout();
            vehicleGrid.DoLimitLayoutChange = true;
            vehicleGrid.ApplyCurrentTemplate();
            vehicleGrid.AllowAddNew = true;
            vehicleGrid.AllowDelete = true;
            vehicleGrid.AllowEdit = true;
            vehicleGrid.AllowResize = true;
            vehicleGrid.AllowSort = true;
            vehicleGrid.AllowRecordFiltering = false;
            vehicleGrid.ShowGroupBox = false;

            // Needed before SetDataSource at the end of this method, and before any of the
            // handlers subscribed below can fire.
            Controller = controller;

            // Spaltendefinitionen für das Länder-Grid
            Field field = countryGrid.AddField("IsDefault", "Standard", typeof(bool), null, true);
            // Only the country grid gets SelectRecord on the default-flag column, so a click there
            // selects the whole row.
            field.Settings.CellClickAction = CellClickAction.SelectRecord;

            field = countryGrid.AddField("Name", "Bezeichnung", typeof(string));
            // A new Style is created based on the shared TextEditorStyle resource. The setters
            // added next therefore change only this column and leave the shared resource
            // untouched.
            field.Settings.EditorStyle = new System.Windows.Style(typeof(XamTextEditor), ResourceHelper.GetResource("TextEditorStyle", Resources) as System.Windows.Style);
            // Country names are capped at 100 characters. When the cell is empty, the null text is
            // shown as a placeholder in the add-new row.
            field.Settings.EditorStyle.Setters.Add(new System.Windows.Setter(ValueEditor.ValueConstraintProperty, new ValueConstraint() { MaxLength = 100 }));
            field.Settings.EditorStyle.Setters.Add(new System.Windows.Setter(TextEditorBase.NullTextProperty, "<Neues Land>"));

            // The three daily allowance columns are non-nullable decimals. The numeric columns
            // reuse the shared NumericEditorStyle directly, since no setters are added to it.
            field = countryGrid.AddField("Costs24", "24 St.", typeof(decimal));
            field.Settings.EditorStyle = ResourceHelper.GetResource("NumericEditorStyle", Resources) as System.Windows.Style;

            field = countryGrid.AddField("Costs14", "14 - 24 St.", typeof(decimal));
            field.Settings.EditorStyle = ResourceHelper.GetResource("NumericEditorStyle", Resources) as System.Windows.Style;

            field = countryGrid.AddField("Costs8", "8 - 14 St", typeof(decimal));
            field.Settings.EditorStyle = ResourceHelper.GetResource("NumericEditorStyle", Resources) as System.Windows.Style;

            // Accommodation is the only nullable country cost, so it may be left without a value.
            // CountryGridEditModeEnding still writes 0 into an empty editor for this field.
            field = countryGrid.AddField("AccomodationCosts", "Übernachtung", typeof(decimal?));
            field.Settings.EditorStyle = ResourceHelper.GetResource("NumericEditorStyle", Resources) as System.Windows.Style;

            // Sorts the grid ascending by name. The same sort is applied to the vehicle and
            // category grids.
            countryGrid.SetSorting("Name", ListSortDirection.Ascending, false);

            // This button column calls the grid's DeleteSelectedRecords, which raises
            // RecordsDeleting and so leads into CountryRecordsDeleting.
            Field countryDeleteField = countryGrid.AddButton("Delete", "DEL", "X", countryGrid.DeleteSelectedRecords, "Land löschen");
            // The button is enabled only when the row's item reports Deletable. The delete handler
            // checks the same flag again, because a multi-row selection can still contain rows
            // that are not deletable.
            countryDeleteField.Settings.CellValuePresenterStyle.Setters.Add(new System.Windows.Setter(IsEnabledProperty, new System.Windows.Data.Binding("DataItem.Deletable")));

            // Spaltendefinitionen für das Fahrzeug-Grid
            field = vehicleGrid.AddField("IsDefault", "Standard", typeof(bool), null, true);

            field = vehicleGrid.AddField("Name", "Bezeichnung", typeof(string));
            field.Settings.EditorStyle = new System.Windows.Style(typeof(XamTextEditor), ResourceHelper.GetResource("TextEditorStyle", Resources) as System.Windows.Style);
            field.Settings.EditorStyle.Setters.Add(new System.Windows.Setter(TextEditorBase.NullTextProperty, "<Neues Fahrzeug>"));
            // Vehicle names are capped at 50 characters, while country and category names allow
            // 100.
            field.Settings.EditorStyle.Setters.Add(new System.Windows.Setter(ValueEditor.ValueConstraintProperty, new ValueConstraint() { MaxLength = 50 }));

            field = vehicleGrid.AddField("PricePerKilometer", "Kilometersatz", typeof(decimal));
            field.Settings.EditorStyle = ResourceHelper.GetResource("NumericEditorStyle", Resources) as System.Windows.Style;

            // The per-kilometre rate is required, but the passenger rate is nullable.
            field = vehicleGrid.AddField("PricePerPassenger", "Mitfahrersatz", typeof(decimal?));
            field.Settings.EditorStyle = ResourceHelper.GetResource("NumericEditorStyle", Resources) as System.Windows.Style;

            vehicleGrid.SetSorting("Name", ListSortDirection.Ascending, false);

            Field vehicleDeleteField = vehicleGrid.AddButton("Delete", "DEL", "X", vehicleGrid.DeleteSelectedRecords, "Fahrzeug löschen");
            vehicleDeleteField.Settings.CellValuePresenterStyle.Setters.Add(new System.Windows.Setter(IsEnabledProperty, new System.Windows.Data.Binding("DataItem.Deletable")));

            // Spaltendefinitionen für das Kategorien-Grid
            field = categoryGrid.AddField("IsDefault", "Standard", typeof(bool), null, true);

            field = categoryGrid.AddField("Name", "Bezeichnung", typeof(string));
            field.Settings.EditorStyle = new System.Windows.Style(typeof(XamTextEditor), ResourceHelper.GetResource("TextEditorStyle", Resources) as System.Windows.Style);
            field.Settings.EditorStyle.Setters.Add(new System.Windows.Setter(TextEditorBase.NullTextProperty, "<Neue Kategorie>"));
            field.Settings.EditorStyle.Setters.Add(new System.Windows.Setter(ValueEditor.ValueConstraintProperty, new ValueConstraint() { MaxLength = 100 }));

            // The foreign-name column has the same 100-character limit as the name. It gets no
            // placeholder and is not checked for duplicates in CategoryGridEditModeEnding.
            field = categoryGrid.AddField("ForeignName", "Fremdname", typeof(string));
            field.Settings.EditorStyle = new System.Windows.Style(typeof(XamTextEditor), ResourceHelper.GetResource("TextEditorStyle", Resources) as System.Windows.Style);
            field.Settings.EditorStyle.Setters.Add(new System.Windows.Setter(ValueEditor.ValueConstraintProperty, new ValueConstraint() { MaxLength = 100 }));

            // Both combo columns take their style from ReferenceComboBoxes for a static type: a
            // nullable decimal for VAT and an int for the category type.
            categoryGrid.AddCombo("Vat", "MWST", typeof(decimal?), Controls.ComboBox.ReferenceComboBoxes.GetComboBoxStyle(Common.StaticTypes.TravelVat));
            categoryGrid.AddCombo("Type", "Typ", typeof(int), Controls.ComboBox.ReferenceComboBoxes.GetComboBoxStyle(Common.StaticTypes.TravelCostCategoryType));

            Field categoryDeleteField = categoryGrid.AddButton("Delete", "DEL", "X", categoryGrid.DeleteSelectedRecords, "Kategorie löschen");
            categoryDeleteField.Settings.CellValuePresenterStyle.Setters.Add(new System.Windows.Setter(IsEnabledProperty, new System.Windows.Data.Binding("DataItem.Deletable")));

            categoryGrid.SetSorting("Name", ListSortDirection.Ascending, false);

            // Ereignisabonnements
            countryGrid.RecordsDeleting += CountryRecordsDeleting;
            categoryGrid.RecordsDeleting += CategoryRecordsDeleting;
            vehicleGrid.RecordsDeleting += VehicleRecordsDeleting;
            countryGrid.EditModeEnding += CountryGridEditModeEnding;
            categoryGrid.EditModeEnding += CategoryGridEditModeEnding;
            vehicleGrid.EditModeEnding += VehicleGridEditModeEnding;
            countryGrid.CellChanged += GridCellChanged;
            vehicleGrid.CellChanged += GridCellChanged;
            categoryGrid.CellChanged += GridCellChanged;

            // Grids registrieren
            countryGrid.RegisterEvents(true);
            vehicleGrid.RegisterEvents(true);
            categoryGrid.RegisterEvents(true);

            // Only the category grid handles EditModeStarting.
            categoryGrid.EditModeStarting += GridEditModeStarting;

            SetDataSource();

            // Subscribed after SetDataSource has set TravelSenderMail.Text. Loading the stored
            // address therefore does not immediately echo it back through SetSenderMail.
            TravelSenderMail.TextChanged += TravelSenderMailTextChanged;
        }

        /// <summary>
        /// Sends every keystroke to the controller. No validation is done here.
        /// </summary>
        private void TravelSenderMailTextChanged(object sender, TextChangedEventArgs e) => Controller.SetSenderMail(TravelSenderMail.Text);

        /// <summary>
        /// Applies only to category rows. If the default-flag cell of a category that is visible
        /// and for which GetIsEdtiable returns true enters edit mode, it is ended at once.
        /// </summary>
        private void GridEditModeStarting(object sender, EditModeStartingEventArgs e)
        {
            // Check if the edit mode starting is for the "IsDefault" field
            if (e.Cell.Field.Name == "IsDefault" && e.Cell != null && e.Cell.Record != null && e.Cell.Record.DataItem is BindableTravelCostCategory && ((BindableTravelCostCategory)e.Cell.Record.DataItem).IsVisible && ((BindableTravelCostCategory)e.Cell.Record.DataItem).GetIsEdtiable())
                e.Cell.EndEditMode();
        }

        private void GridCellChanged(object sender, CellChangedEventArgs e)
        {
            // A change to the default flag is committed immediately. Ending edit mode and calling
            // Update pushes the new value into the bound item right away, instead of waiting until
            // the user leaves the row. The row is then selected.
            if (e.Cell != null && e.Cell.Field != null && e.Cell.Field.Name == "IsDefault")
            {
                e.Cell.EndEditMode();
                e.Cell.Record.Update();
                e.Cell.Record.IsSelected = true; // Ensure the record is selected
            }
        }

        /// <summary>
        /// Binds the controller's Countries, Vehicles and Categories to their grids, autosizes the
        /// columns and loads the stored sender email. A failure at any step is passed to
        /// Globals.HandleException, and the steps after it are skipped.
        /// </summary>
        public void SetDataSource()
        {
            try
            {
                countryGrid.AttachDataSource(Controller.Countries, true);
                vehicleGrid.AttachDataSource(Controller.Vehicles, true);
                categoryGrid.AttachDataSource(Controller.Categories, true);

                countryGrid.PerformAutoSize();
                vehicleGrid.PerformAutoSize();
                categoryGrid.PerformAutoSize();

                TravelSenderMail.Text = Controller.settings.TravelCostSenderEmail;
            }
            catch (Exception exc)
            {
                Globals.HandleException(exc);
            }
        }

        private void CountryGridEditModeEnding(object sender, EditModeEndingEventArgs e)
        {
            try
            {
                // Edits that are already being discarded are not validated.
                if (!e.AcceptChanges)
                    return;
                switch (e.Cell.Field.Name)
                {
                    case "Name":
                        // The name is invalid if it is empty or null. The check against other
                        // names runs only when the name is non-empty.
                        bool validString = e.Editor.Value != null && e.Editor.Value.ToString() != string.Empty;
                        bool valid = validString;
                        if (valid)
                        {
                            var country = (BindableTravelCostCountry)e.Cell.Record.DataItem;
                            foreach (var item in Controller.Countries)
                            {
                                // The duplicate check ignores case and skips the row being edited
                                // by comparing IDs. For example, typing "frankreich" while another
                                // country row holds "Frankreich" marks the name as a duplicate,
                                // but retyping a row's own name is accepted.
                                if (item.GetCountryId() != country.GetCountryId() && item.Name.ToLower() == e.Editor.Value.ToString().ToLower())
                                {
                                    valid = false;
                                    break;
                                }
                            }
                        }
                        // Both failures discard the new value. An empty name just ends the edit. A
                        // duplicate also sets Cancel and Handled, so the cell stays in edit mode
                        // and the user can correct the text.
                        if (!valid)
                        {
                            MessageBox.Show(!validString ? "Es dürfen keine Leere Namen vergeben werden!" : "Es dürfen keine doppelten Namen vergeben werden.", "Fehlerhafte Eingabe!", MessageBoxButton.OK, MessageBoxImage.Hand, MessageBoxResult.OK);
                            e.AcceptChanges = false;
                            if (validString)
                            {
                                e.Cancel = true;
                                e.Handled = true;
                            }
                        }
                        return;

                    case "Costs24":
                    case "Costs14":
                    case "Costs8":
                    case "AccomodationCosts":
                    case "PricePerKilometer":
                    case "PricePerPassenger":
                        // For the cost columns, an editor left without a value is set to 0 before
                        // the edit completes, so the cell does not stay blank.
                        if ((e.Editor.Value ?? string.Empty) == string.Empty) e.Editor.Value = 0;
                        return;
                }
            }
            catch (Exception exc)
            {
                Globals.HandleException(exc);
            }
        }

        private void CategoryGridEditModeEnding(object sender, EditModeEndingEventArgs e)
        {
            try
            {
                if (!e.AcceptChanges)
                    return;
                switch (e.Cell.Field.Name)
                {
                    case "Name":
                        // The rules here match the country handler, but duplicates are searched in
                        // Controller.Categories and rows are told apart by GetCategoryId.
                        bool validString = e.Editor.Value != null && e.Editor.Value.ToString() != string.Empty;
                        bool valid = validString;
                        if (valid)
                        {
                            var category = (BindableTravelCostCategory)e.Cell.Record.DataItem;
                            foreach (var item in Controller.Categories)
                            {
                                if (item.GetCategoryId() != category.GetCategoryId() && item.Name.ToLower() == e.Editor.Value.ToString().ToLower())
                                {
                                    valid = false;
                                    break;
                                }
                            }
                        }
                        if (!valid)
                        {
                            MessageBox.Show(!validString ? "Es dürfen keine Leere Namen vergeben werden!" : "Es dürfen keine doppelten Namen vergeben werden.", "Fehlerhafte Eingabe!", MessageBoxButton.OK, MessageBoxImage.Hand, MessageBoxResult.OK);
                            e.AcceptChanges = false;
                            if (validString)
                            {
                                e.Cancel = true;
                                e.Handled = true;
                            }
                        }
                        return;

                    case "Costs24":
                    case "Costs14":
                    case "Costs8":
                    case "AccomodationCosts":
                    case "PricePerKilometer":
                    case "PricePerPassenger":
                        // The category grid defines none of these cost fields, so for this grid
                        // only the Name case above does anything.
                        if ((e.Editor.Value ?? string.Empty) == string.Empty) e.Editor.Value = 0;
                        return;
                }
            }
            catch (Exception exc)
            {
                Globals.HandleException(exc);
            }
        }

        private void VehicleGridEditModeEnding(object sender, EditModeEndingEventArgs e)
        {
            try
            {
                if (!e.AcceptChanges)
                    return;
                switch (e.Cell.Field.Name)
                {
                    case "Name":
                        // Vehicle names follow the same empty and case-insensitive duplicate
                        // rules, checked against Controller.Vehicles and keyed by GetVehicleId.
                        bool validString = e.Editor.Value != null && e.Editor.Value.ToString() != string.Empty;
                        bool valid = validString;
                        if (valid)
                        {
                            var vehicle = (BindableTravelCostVehicle)e.Cell.Record.DataItem;
                            foreach (var item in Controller.Vehicles)
                            {
                                if (item.GetVehicleId() != vehicle.GetVehicleId() && item.Name.ToLower() == e.Editor.Value.ToString().ToLower())
                                {
                                    valid = false;
                                    break;
                                }
                            }
                        }
                        if (!valid)
                        {
                            MessageBox.Show(!validString ? "Es dürfen keine Leere Namen vergeben werden!" : "Es dürfen keine doppelten Namen vergeben werden.", "Fehlerhafte Eingabe!", MessageBoxButton.OK, MessageBoxImage.Hand, MessageBoxResult.OK);
                            e.AcceptChanges = false;
                            if (validString)
                            {
                                e.Cancel = true;
                                e.Handled = true;
                            }
                        }
                        return;

                    case "Costs24":
                    case "Costs14":
                    case "Costs8":
                    case "AccomodationCosts":
                    case "PricePerKilometer":
                    case "PricePerPassenger":
                        // This applies to PricePerKilometer and PricePerPassenger in the vehicle
                        // grid: an empty editor is written as 0.
                        if ((e.Editor.Value ?? string.Empty) == string.Empty) e.Editor.Value = 0;
                        return;
                }
            }
            catch (Exception exc)
            {
                Globals.HandleException(exc);
            }
        }

        private void CountryRecordsDeleting(object sender, RecordsDeletingEventArgs e)
        {
            try
            {
                // The grid's own prompt is turned off, so this dialog is the only confirmation.
                // Answering No cancels the delete.
                e.DisplayPromptMessage = false;
                // The text depends on the count. One record uses the singular wording; for more,
                // the number is inserted before the plural noun.
                e.Cancel = MessageBox.Show("Möchten Sie diese" + (e.Records.Count == 1 ? "s Land" : e.Records.Count.ToString() + " Länder") + " löschen?", "Löschen bestätigen!", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.No;
                if (!e.Cancel)
                {
                    bool needUpdateDefault = false;
                    // Only records whose items are Deletable are processed. Each is looked up in
                    // the controller's entity dictionaries by its ID and marked deleted.
                    foreach (Record record in e.Records)
                        if (((BindableTravelCostCountry)((DataRecord)record).DataItem).Deletable)
                        {
                            // The default flag is read before the entity is marked deleted, so the
                            // code knows the default is being removed.
                            if (Controller.CountryEntities[((BindableTravelCostCountry)((DataRecord)record).DataItem).GetCountryId()].IsDefault) needUpdateDefault = true;
                            Controller.CountryEntities[((BindableTravelCostCountry)((DataRecord)record).DataItem).GetCountryId()].SetIsDeleted();
                            // A country also owns three business-trip entities, one each for the
                            // 24-hour, 14-hour and 8-hour rates. All three are marked deleted
                            // together with the country.
                            Controller.BusinessTripEntities[((BindableTravelCostCountry)((DataRecord)record).DataItem).GetBusinessTrip24Id()].SetIsDeleted();
                            Controller.BusinessTripEntities[((BindableTravelCostCountry)((DataRecord)record).DataItem).GetBusinessTrip14Id()].SetIsDeleted();
                            Controller.BusinessTripEntities[((BindableTravelCostCountry)((DataRecord)record).DataItem).GetBusinessTrip8Id()].SetIsDeleted();
                        }
                    if (needUpdateDefault)
                    {
                        // If the default was deleted, the first item that Controller.Countries
                        // yields becomes the new default.
                        foreach (var item in Controller.Countries)
                        {
                            item.IsDefault = true;
                            break;
                        }
                    }
                    // Tells the controller with the property name "deleted" that records were
                    // removed. This happens only after confirmation.
                    Controller.TravelCostSettingsControllerPropertyChanged(this, new PropertyChangedEventArgs("deleted"));
                }
            }
            catch (Exception exc)
            {
                Globals.HandleException(exc);
            }
        }

        private void CategoryRecordsDeleting(object sender, RecordsDeletingEventArgs e)
        {
            try
            {
                e.DisplayPromptMessage = false;
                // This prompt builds its wording with a separate word before the noun. Otherwise
                // it follows the country handler: No cancels the delete.
                e.Cancel = MessageBox.Show("Möchten Sie diese " + (e.Records.Count == 1 ? "Kategorie" : e.Records.Count.ToString() + " Kategorien") + " löschen?", "Löschen bestätigen!", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.No;
                bool needUpdateDefault = false;
                if (!e.Cancel)
                {
                    foreach (Record record in e.Records)
                        if (((BindableTravelCostCategory)((DataRecord)record).DataItem).Deletable)
                        {
                            // Categories have no dependent entities, so only the category entity
                            // is marked deleted. As with countries, the default flag is checked
                            // before marking.
                            if (Controller.CategoryEntities[((BindableTravelCostCategory)((DataRecord)record).DataItem).GetCategoryId()].IsDefault) needUpdateDefault = true;
                            Controller.CategoryEntities[((BindableTravelCostCategory)((DataRecord)record).DataItem).GetCategoryId()].SetIsDeleted();
                        }
                    // Here the controller is notified before the default is reassigned, while the
                    // country and vehicle handlers do it the other way round.
                    Controller.TravelCostSettingsControllerPropertyChanged(this, new PropertyChangedEventArgs("deleted"));
                }
                // This sits outside the confirmation block, but needUpdateDefault can only become
                // true inside it.
                if (needUpdateDefault)
                {
                    foreach (var item in Controller.Categories)
                    {
                        // Unlike countries and vehicles, the new default category must be visible
                        // and GetIsEdtiable must return true. If no category qualifies, none
                        // becomes the default.
                        if (item.IsVisible && item.GetIsEdtiable())
                        {
                            item.IsDefault = true;
                            break;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Globals.HandleException(exc);
            }
        }

        private void VehicleRecordsDeleting(object sender, RecordsDeletingEventArgs e)
        {
            try
            {
                e.DisplayPromptMessage = false;
                // Same pattern as countries: no built-in prompt, and a No answer cancels the
                // delete.
                e.Cancel = MessageBox.Show("Möchten Sie diese" + (e.Records.Count == 1 ? "s Fahrzeug" : e.Records.Count.ToString() + " Fahrzeuge") + " löschen?", "Löschen bestätigen!", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.No;
                bool needUpdateDefault = false;
                if (!e.Cancel)
                {
                    foreach (Record record in e.Records)
                        if (((BindableTravelCostVehicle)((DataRecord)record).DataItem).Deletable)
                        {
                            // Vehicles have no dependent entities, so only the vehicle entity is
                            // marked deleted. The default flag is read first.
                            if (Controller.VehicleEntities[((BindableTravelCostVehicle)((DataRecord)record).DataItem).GetVehicleId()].IsDefault) needUpdateDefault = true;
                            Controller.VehicleEntities[((BindableTravelCostVehicle)((DataRecord)record).DataItem).GetVehicleId()].SetIsDeleted();
                        }
                    if (needUpdateDefault)
                    {
                        // As with countries, the first vehicle in Controller.Vehicles becomes the
                        // default. It has no visibility or editability check.
                        foreach (var item in Controller.Vehicles)
                        {
                            item.IsDefault = true;
                            break;
                        }
                    }
                    Controller.TravelCostSettingsControllerPropertyChanged(this, new PropertyChangedEventArgs("deleted"));
                }
            }
            catch (Exception exc)
            {
                Globals.HandleException(exc);
            }
        }
    }
}
