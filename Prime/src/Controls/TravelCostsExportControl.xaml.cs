/*
 * Lets the user pick a date range, a travel state filter, cancellation and deleted-employee
 * options and a target file, then exports travel cost data for the branch, department, employee or
 * all trips chosen by the structure passed in. Initialize fills the editors and restores the last
 * file name. ExportDienstreisen validates the file, copies the control values into properties and
 * runs Export on a separate thread. It then pumps the dispatcher until Export signals completion
 * through SavingFinished. Export calls the web service and appends the returned text to the file,
 * sending errors and the completion signal back through the Dispatcher.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.IO;
using System.Threading;
using Prime.Common;
using Prime.Common.TravelCosts;
using Infragistics.Windows.DataPresenter;
using Prime.Client.WebService;
using Prime.Client.Windows;
using Infragistics.Windows.Editors;
using CheckBox = System.Windows.Controls.CheckBox;
using Button = System.Windows.Controls.Button;

namespace Prime.Client.Controls
{
    /// <summary>
    /// Interaction logic for TravelCostManualExportControl.xaml
    /// </summary>
    public partial class TravelCostManualExportControl : UserControl
    {
        #region public/private properties

        /// <summary>
        /// Shown as the header detail and inside Header, unchanged from the constructor argument.
        /// </summary>
        private readonly string nameDescription;
        /// <summary>
        /// Never null after construction; its SelectionType decides both the header text and which
        /// id Export sends to the service.
        /// </summary>
        private PrimeStructureDescription primeStructure;

        #endregion //public/private properties

        #region protected properties

        /// <summary>
        /// These export parameters are filled from the controls on the UI thread before the export
        /// thread starts, so Export never reads WPF controls, which may only be accessed from their
        /// own thread.
        /// </summary>
        protected DateTime DateFrom { get; set; }
        protected string FileName { get; set; }

        protected DateTime DateTo { get; set; }

        /// <summary>
        /// True only when the "all states" radio button is checked.
        /// </summary>
        protected bool WithStornoReise { get; set; }

        protected bool WithStornoBuchungen { get; set; }

        public bool WithDeletedEmployees { get; set; }

        /// <summary>
        /// Either -1, meaning no state filter, or the Id (1 to 8) of the state selected in the
        /// combo box.
        /// </summary>
        protected int CurrentStatus { get; set; }

        //Thread signalling
        private bool Finished { get; set; }

        #endregion // protected properties

        #region public events

        /// <summary>
        /// Raised on every change of the file name text, so a host can update its buttons.
        /// </summary>
        public EventHandler UpdateDialogButtonsEvent { get; set; }

        #endregion // public events

        #region constructors

        public TravelCostManualExportControl(PrimeStructureDescription structure, string nameDescription)
        {
            // A missing structure becomes SelectionType None, which GetTypeName and Export both
            // treat through their default branch as "all trips".
            if (structure == null)
            {
                structure = new PrimeStructureDescription();
                structure.SelectionType = PrimeSelectionType.None;
            }
            primeStructure = structure;
            this.nameDescription = nameDescription;
            InitializeComponent();
        }

        #endregion // constructors

        #region properties

        public string Header
        {
            // For a None selection named "X" this gives "Alle Dienstreisen: 'X'".
            get { return GetTypeName() + ": '" + nameDescription + "'"; }
        }

        public void Initialize()
        {
            try
            {
                HeaderLabel.Content = GetTypeName();
                HeaderDetail.Content = nameDescription;

                // Both dates start at today; they are only used when the full time range option is
                // not chosen.
                DateTimeEditorDateFrom.DateValue = DateTime.Now;
                DateTimeEditorDateTo.DateValue = DateTime.Now;



                var states = new List<StatesDescription>();

                // State ids run from 1 to 8; each display name comes from TravelState.GetState for
                // that id.
                for (var i = 1; i <= 8; i += 1)
                {
                    states.Add(new StatesDescription { Id = i, Name = TravelState.GetState(i) });
                }
                ComboEditorState.ItemsSource = states;
                ComboEditorState.DisplayMemberPath = "Name";
                ComboEditorState.ValuePath = "Id";
                var count = 0;
                var selected = 0;
                // Preselects the entry named "Bewilligt"; if no name matches, selected stays 0 and
                // the first state is chosen.
                foreach (var x in states)
                {
                    if (x.Name == "Bewilligt")
                    {
					selected = count; 
					break;
                    }
                    count++;
                }
                ComboEditorState.SelectedIndex = selected;

                // The handler is attached before the saved name is assigned, so restoring a name
                // that differs from the current text already raises UpdateDialogButtonsEvent.
                TextBoxFileName.TextChanged += TextBoxFileNameTextChanged;
                TextBoxFileName.Text = Properties.UserSettings.Default.LastTravelCostExportFileName;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }
        }

        private void TextBoxFileNameTextChanged(object sender, TextChangedEventArgs e)
        {
            if (UpdateDialogButtonsEvent != null)
            {
                UpdateDialogButtonsEvent(this, new EventArgs());
            }
        }

        private void ButtonSelectFileClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // CheckFileExists is false so the user can type a new file name for the export.
                var openFileDialog = new System.Windows.Forms.OpenFileDialog()
                {
                    Title = "Export Datei auswählen",
                    CheckFileExists = false
                };
                // The dialog starts in the current file's folder only when that path passes
                // validation.
                if (ValidateFileName())
                {
                    openFileDialog.InitialDirectory = new FileInfo(TextBoxFileName.Text).DirectoryName;
                }
                var dialogResult = openFileDialog.ShowDialog();
                if (dialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    TextBoxFileName.Text = openFileDialog.FileName;
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }
        }

        /// <summary>
        /// Returns false for empty text, for a path that FileInfo or DirectoryName throws on, or
        /// when the folder does not exist; the file itself need not exist.
        /// </summary>
        public bool ValidateFileName()
        {
            if (TextBoxFileName.Text == string.Empty)
            {
                return false;
            }
            try
            {
                var fileInfo = new FileInfo(TextBoxFileName.Text);
                if (!Directory.Exists(fileInfo.DirectoryName))
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;


        }

        /// <summary>
        /// Any selection other than branch, department or employee, including None, gives "Alle
        /// Dienstreisen".
        /// </summary>
        private string GetTypeName()
        {
            switch (primeStructure.SelectionType)
            {
                case PrimeSelectionType.Branch:
                    return "Filiale: ";
                case PrimeSelectionType.Department:
                    return "Abteilung: ";
                case PrimeSelectionType.Employee:
                    return "Mitarbeiter: ";
                default:
                    return "Alle Dienstreisen";
            }
        }

        #endregion // properties

        #region public methods

        /// <summary>
        /// Returns false on an invalid file name, on Cancel or on an exception on this thread.
        /// Errors inside Export are reported through BackgroundWorkerError and still end with true.
        /// </summary>
        public bool ExportDienstreisen()
        {
            try
            {

                if (!ValidateFileName())
                {
                    return false;
                }
                // Yes deletes the file first; No keeps it, so Export appends the new data after
                // its contents; Cancel, also the default answer, aborts.
                if (File.Exists(TextBoxFileName.Text))
                {
                    var deleteResult = MessageBox.Show("Die Datei '" + TextBoxFileName.Text +
                       "' exisitiert bereits!" + Environment.NewLine + "Möchten Sie diese vor dem exportieren löschen?"
                       , "Löschen?", MessageBoxButton.YesNoCancel, MessageBoxImage.Question, MessageBoxResult.Cancel);
                    if (deleteResult == MessageBoxResult.Yes)
                    {

                        File.Delete(TextBoxFileName.Text);
                    }
                    else if (deleteResult == MessageBoxResult.Cancel)
                    {
                        return false;
                    }


                }
                // With the full range option checked, its state unknown, or a date empty, the
                // bounds fall back to DateTime.MinValue and MaxValue, leaving that side of the
                // range open.
                DateFrom = (!RadioButtonFullTimeRange.IsChecked.HasValue || RadioButtonFullTimeRange.IsChecked.Value || !DateTimeEditorDateFrom.DateValue.HasValue) ?
                    DateTime.MinValue : DateTimeEditorDateFrom.DateValue.Value;

                DateTo =
                    (!RadioButtonFullTimeRange.IsChecked.HasValue || RadioButtonFullTimeRange.IsChecked.Value || !DateTimeEditorDateTo.DateValue.HasValue) ?
                    DateTime.MaxValue : DateTimeEditorDateTo.DateValue.Value;
                WithStornoReise = RadioButtonAllStates.IsChecked.HasValue && RadioButtonAllStates.IsChecked.Value;
                WithStornoBuchungen = CheckboxExportPayment.IsChecked.HasValue && CheckboxExportPayment.IsChecked.Value;
                WithDeletedEmployees = CheckboxExportDeletedEmployee.IsChecked.HasValue && CheckboxExportDeletedEmployee.IsChecked.Value;


                // Stays -1 unless the custom states radio button is checked; the combo Value is
                // the selected item's Id because ValuePath is "Id".
                CurrentStatus = -1;
                if (RadioButtonCustomStates.IsChecked.HasValue)
                {
                    if (RadioButtonCustomStates.IsChecked.Value)
                    {
                        CurrentStatus = Convert.ToInt32(ComboEditorState.Value);
                    }
                }
                FileName = TextBoxFileName.Text;
                // Reset before the thread starts so a flag left set by an earlier export cannot
                // end the wait loop at once.
                Finished = false;
                var thread = new Thread(Export);
                // SavingFinished is passed as the thread argument; Export invokes it on the
                // dispatcher in its finally block, so the wait loop below ends even after a
                // failure.
                thread.Start(new Action(SavingFinished));
                // Blocks the caller until the export is done while still letting the UI process
                // input and rendering about every 100 ms.
                while (!Finished)
                {
                    DoEvents();

                }
                // Remembered only after the wait loop ends; the settings are not saved here.
                Properties.UserSettings.Default.LastTravelCostExportFileName = TextBoxFileName.Text;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
                return false;
            }
            return true;
        }

        private void SavingFinished()
        {
            Finished = true;
        }

        /// <summary>
        /// Sleeps 100 ms, then synchronously invokes an empty delegate at SystemIdle priority, so
        /// the call returns only after the dispatcher has handled its queued work of higher
        /// priority.
        /// </summary>
        public void DoEvents()
        {
            Thread.Sleep(100);
            Dispatcher.Invoke(DispatcherPriority.SystemIdle, new ThreadStart(delegate { }));
        }

        /// <summary>
        /// Runs on the UI thread through the Dispatcher, wrapped in BaseWindow.ThreadErrorDelegate.
        /// </summary>
        private static void BackgroundWorkerError(Exception ex)
        {
            Globals.HandleException(ex, "", false);
        }

        #endregion // public methods

        //Separate thread to export the big amounts of data
        protected void Export(object finishDelegate)
        {
            // Reads only the properties filled by ExportDienstreisen and primeStructure, never the
            // controls.
            try
            {
                string result = null;
                // The default case covers PrimeSelectionType.None (all trips). Each other case passes only the
                // id for its own level and leaves the other two null.
                switch (primeStructure.SelectionType)
                {
                    default:
                        result = WebServiceCache.TravelCostsService.ExportTravels(DateFrom, DateTo, WithStornoReise, WithStornoBuchungen, WithDeletedEmployees, CurrentStatus, null,
                           null, null);
                        break;
                    case PrimeSelectionType.Branch:
                        result = WebServiceCache.TravelCostsService.ExportTravels(DateFrom, DateTo, WithStornoReise, WithStornoBuchungen, WithDeletedEmployees, CurrentStatus,
                           primeStructure.BranchId,
                           null, null);
                        break;
                    case PrimeSelectionType.Department:
                        result = WebServiceCache.TravelCostsService.ExportTravels(DateFrom, DateTo, WithStornoReise, WithStornoBuchungen, WithDeletedEmployees, CurrentStatus,
                           null,
                            primeStructure.DepartmentId, null);
                        break;
                    case PrimeSelectionType.Employee:
                        result = WebServiceCache.TravelCostsService.ExportTravels(DateFrom, DateTo, WithStornoReise, WithStornoBuchungen, WithDeletedEmployees, CurrentStatus,
                            null,
                            null, primeStructure.EmployeeId);
                        break;
                }
                // A null result writes nothing. Otherwise FileMode.Append creates a missing file
                // or adds to an existing one, and FileShare.None keeps others from opening it
                // meanwhile.
                if (result != null)
                {
                    var fs = new FileStream(FileName, FileMode.Append, FileAccess.Write, FileShare.None);
                    TextWriter fr = new StreamWriter(fs);
                    fr.Write(result);
                    fr.Flush();
                    fr.Close();
                    fs.Close();
                }
            }

            catch (Exception ex)
            {
                // Service and file errors are sent to the UI thread for reporting instead of
                // ending the thread.
                Dispatcher.Invoke(new BaseWindow.ThreadErrorDelegate(BackgroundWorkerError), ex);
            }
            finally
            {
                // Always runs, so Finished is set in every case; Invoke waits until the UI thread
                // has run the callback.
                Dispatcher.Invoke((Delegate)finishDelegate);
            }
        }

        /// <summary>
        /// Item type of the state combo box: Name is displayed and Id becomes the value stored in
        /// CurrentStatus.
        /// </summary>
        public class StatesDescription
        {
            public int Id { get; set; }

            public string Name { get; set; }
        }
    }


}
