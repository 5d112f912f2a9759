/*
 * Provides an editable grid for one list of cost reference entries: cost accounts, centres, types
 * or units. Init defines a Description column limited to 50 characters, a Number column and a
 * per-row delete button, then sorts by Description. Each SetDataSource overload stores the
 * singular and plural nouns for its entry type before attaching the list. The delete button
 * selects the active record and runs the delete command, which raises RecordsDeleting, and that
 * handler builds its confirmation from the stored nouns.
 */
using Infragistics.Windows.Controls;
using Infragistics.Windows.DataPresenter;
using Infragistics.Windows.DataPresenter.Events;
using Infragistics.Windows.Editors;
using Prime.BindableData;
using Prime.Entities;
using System;
using System.Windows;
using System.Xml.Linq;
using System.ComponentModel;

namespace Prime.Client.Controls.Grids
{
    public class CostReferenceDataGrid : GridControlBase
    {
        #region Initialization

        public void Init()
        {
            InitializeLayout();
            DoLimitLayoutChange = true;
            ApplyCurrentTemplate();
            // Fields are not generated automatically, so only the fields added below appear.
            this.AutoGenerateFields = false;
            this.AllowAddNew = true;
            this.AllowDelete = true;
            this.AllowEdit = true;

            Field field = AddField("Description", "Bezeichnung", typeof(string));
            field.EditorStyle.Setters.Add(
                    new Setter(Infragistics.Windows.Editors.ValueEditor.ValueConstraintProperty,
                      new ValueConstraint
                      {
                          MaxLength = 50
                      }));
            AddField("Number", "Nummer", typeof(int));

            // Each row gets a button that calls DeleteCurrentHolidaySetting.
            AddButton("Delete", "DEL", "X", DeleteCurrentHolidaySetting, "löschen");

            SetSorting("Description", ListSortDirection.Ascending);

            this.ShowRecordSelectors = false;
            // Extended selection lets several records be selected at once, and all of them are
            // deleted together by the command.
            this.SelectionTypeRecord = SelectionType.Extended;
            this.SelectionTypeField = SelectionType.Extended;
            this.SelectionTypeCell = SelectionType.Extended;

            RecordsDeleting += new EventHandler<Infragistics.Windows.DataPresenter.Events.RecordsDeletingEventArgs>(GridRecordsDeleting);

            RegisterEvents(true);
        }

        private void DeleteCurrentHolidaySetting(object sender, RoutedEventArgs e)
        {
            try
            {
                // DeleteSelectedDataRecords acts only on selected records, so the active row is
                // marked as selected first. Without this step, a click on an unselected row would
                // not delete that row.
                if (ActiveRecord != null)
                {
                    ActiveRecord.IsSelected = true;
                }
                ExecuteCommand(Infragistics.Windows.DataPresenter.DataPresenterCommands.DeleteSelectedDataRecords);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        #endregion Initialization

        #region Data Handling

        /// <summary>
        /// Each overload differs only in its nouns; for example, a CostCentre list stores "diese
        /// Kostenstelle" and "diese Kostenstellen". UpdateLayout then forces a WPF layout pass.
        /// </summary>
        public void SetDataSource(BindingList<CostAccount> dataSource)
        {
            TypeDescription = "dieses Sachkonto";
            TypeDescriptionPlural = "diese Sachkonten";
            AttachDataSource(dataSource, true);
            this.UpdateLayout();
        }

        public void SetDataSource(BindingList<CostCentre> dataSource)
        {
            TypeDescription = "diese Kostenstelle";
            TypeDescriptionPlural = "diese Kostenstellen";
            AttachDataSource(dataSource, true);
            this.UpdateLayout();
        }

        public void SetDataSource(BindingList<CostType> dataSource)
        {
            TypeDescription = "diese Kostenart";
            TypeDescriptionPlural = "diese Kostenarten";
            AttachDataSource(dataSource, true);
            this.UpdateLayout();
        }

        public void SetDataSource(BindingList<CostUnit> dataSource)
        {
            TypeDescription = "diesen Kostenträger";
            TypeDescriptionPlural = "diese Kostenträger";
            AttachDataSource(dataSource, true);
            this.UpdateLayout();
        }

        /// <summary>
        /// These nouns stay null until a SetDataSource overload runs, and C# concatenates a null
        /// string as empty text.
        /// </summary>
        private string TypeDescription { get; set; }
        private string TypeDescriptionPlural { get; set; }
        #endregion Data Handling
        #region Eventhandling


        private void GridRecordsDeleting(object sender, Infragistics.Windows.DataPresenter.Events.RecordsDeletingEventArgs e)
        {
            e.DisplayPromptMessage = false;
            // Four records of a CostType list give the count followed by the plural noun, "4 diese
            // Kostenarten". A No answer cancels the deletion.
            e.Cancel = (MessageBox.Show("Möchten Sie " + (e.Records.Count == 1 ? TypeDescription : e.Records.Count + " " + TypeDescriptionPlural) + " wirklich löschen?", "Löschen bestätigen!", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.No);
        }

        #endregion
    }
}
