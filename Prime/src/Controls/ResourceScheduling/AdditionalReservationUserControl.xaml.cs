/*
 * Shows a resource record's additional reservations in a XamDataGrid with a hand-built two-row
 * field layout, and lets the user edit them there. The constructor stores the saveAsReservation
 * flag, builds the layout through InitGrid, and then binds the record's own reservation list.
 * InitGrid places each field by row and column through AddField or AddUnboundField, after
 * CreateStatusItems has turned the Status editor into a combo. The flag decides which fields are
 * editable. The InitializeRecord handler fills the Employee cell of each record from the employee
 * cache.
 */
using System;
using System.ComponentModel;
using Infragistics.Windows.DataPresenter;
using Infragistics.Windows.DataPresenter.Events;
using Prime.Client.Caching;
using Prime.Client.Entities.ResourceScheduling;
using System.Windows;
using System.Windows.Controls;
using Prime.Client.Entities.ResourceScheduling.View;
using Prime.Common;
using Prime.DataObjects;
using Field = Infragistics.Windows.DataPresenter.Field;

namespace Prime.Client.Controls.ResourceScheduling {
  /// <summary>
  /// Interaction logic for AdditionalReservationUserControl.xaml
  /// </summary>
  public partial class AdditionalReservationUserControl {

    private readonly bool saveAsReservation;
    private readonly BindingList<AdditionalReservation> list = new BindingList<AdditionalReservation>();

    /// <summary>
    /// The list field is replaced by the record's AdditionalReservations, so rows edited or added
    /// in the grid land in that collection. Binding comes after InitGrid so that the field layout
    /// and the InitializeRecord handler exist before the first record is created.
    /// </summary>
    public AdditionalReservationUserControl(ResourceRecord resourceRecord, bool saveAsReservation) {
      InitializeComponent();
      this.DataContext = null;
      this.saveAsReservation = saveAsReservation;
      InitGrid();
      this.list = resourceRecord.AdditionalReservations;
      xamDataGrid1.DataSource = this.list;
    }

    private void InitGrid() {
      var fl = new FieldLayout();
      fl.Settings.AutoArrangeCells = AutoArrangeCells.Never;
      fl.Settings.HighlightAlternateRecords = true;
      fl.Settings.LabelLocation = LabelLocation.Default;
      fl.Settings.AllowAddNew = true;
      fl.Settings.AddNewRecordLocation = AddNewRecordLocation.OnTopFixed;
      fl.Settings.AutoGenerateFields = false;
      xamDataGrid1.FieldLayouts.Add(fl);
      xamDataGrid1.DefaultFieldLayout = fl;

      xamDataGrid1.DefaultFieldLayout.Settings.RecordSelectorLocation = RecordSelectorLocation.None;

      // This must run before the Status field is added, because AddField looks up StatusFieldStyle
      // and would otherwise get the plain style without the combo items.
      CreateStatusItems();

      xamDataGrid1.InitializeRecord += OnDataGridInitializeRecord;

      // Row 0 holds Employee, DateFrom, DateTo, Time, Status, EditedFrom and EditedAt in columns 0
      // to 6. Row 1 holds Notice over columns 0 to 3 and Notice2 over columns 4 to 6. When
      // saveAsReservation is true, the dates, Time and Notice are editable and Status and Notice2
      // are read-only; when it is false, the reverse holds.
      AddUnboundField("Employee", 0, 0);
      var field = AddField("DateFrom", saveAsReservation, 0, 1);
      // EditAsType is set after AddField because AddField always sets it to string.
      field.Settings.EditAsType = typeof(DateTime);
      field = AddField("DateTo", saveAsReservation, 0, 2);
      field.Settings.EditAsType = typeof(DateTime);
      field = AddField("Time", saveAsReservation, 0, 3);
      field.Settings.EditAsType = typeof(decimal);
      field = AddField("Notice", saveAsReservation, 1, 0, 1, 4, "NoticeFieldStyle");
      field.Settings.CellContentAlignment = CellContentAlignment.LabelAboveValueAlignCenter;
      AddField("Status", !saveAsReservation, 0, 4, 1, 1, "StatusFieldStyle");
      AddUnboundField("EditedFrom", 0, 5);
      AddUnboundField("EditedAt", 0, 6);
      field = AddField("Notice2", !saveAsReservation, 1, 4, 1, 3, "NoticeFieldStyle");
      field.Settings.CellContentAlignment = CellContentAlignment.LabelAboveValueAlignCenter;

    }

    /// <summary>
    /// Makes the Status field a combo of the reservation states: 0 settled, 1 open (orange in the
    /// plan), 2 rejected (red in the plan), keeping the look of StatusFieldStyle.
    /// </summary>
    private void CreateStatusItems() {
      var provider = new Infragistics.Windows.Editors.ComboBoxItemsProvider {
        ItemsSource = new[] {
          new System.Collections.Generic.KeyValuePair<byte, string>(0, "Erledigt"),
          new System.Collections.Generic.KeyValuePair<byte, string>(1, "Offen"),
          new System.Collections.Generic.KeyValuePair<byte, string>(2, "Abgelehnt")
        },
        DisplayMemberPath = "Value",
        ValuePath = "Key"
      };
      // The new style is based on the existing StatusFieldStyle and stored under the same key in
      // this control's resources, so later FindResource calls for that key return the combo
      // version.
      var style = new Style(typeof(Infragistics.Windows.Editors.XamComboEditor), (Style) this.FindResource("StatusFieldStyle"));
      style.Setters.Add(new Setter(Infragistics.Windows.Editors.XamComboEditor.ItemsProviderProperty, provider));
      this.Resources["StatusFieldStyle"] = style;
    }

    /// <summary>
    /// Edits the field as string unless the caller changes EditAsType afterwards; editorStyle must
    /// name a resource that FindResource can resolve.
    /// </summary>
    private Field AddField(string name, bool allowEdit, int row, int col, int rowSpan = 1, int colSpan = 1, string editorStyle = null) {
      var field = new Field(name) {
        Row = row,
        Column = col,
        RowSpan = rowSpan,
        ColumnSpan = colSpan
      };
      field.Settings.AllowEdit = allowEdit;
      field.Settings.EditAsType = typeof(string);
      if (editorStyle != null) {
        field.Settings.EditorStyle = (Style) this.FindResource(editorStyle);
      }
      xamDataGrid1.DefaultFieldLayout.Fields.Add(field);
      return field;
    }

    private void AddUnboundField(string name, int row, int col) {
      var field = new Field {
        Name = name,
        Row = row,
        Column = col
      };
      field.Settings.AllowEdit = false;
      field.Settings.EditAsType = typeof(string);
      xamDataGrid1.DefaultFieldLayout.Fields.Add(field);
    }

    /// <summary>
    /// Records without a data item are skipped. An EmployeeId of 0 or less, or one the cache does
    /// not return, leaves the Employee cell as an empty string.
    /// </summary>
    private static void OnDataGridInitializeRecord(object sender, InitializeRecordEventArgs e) {
      if (e.Record is DataRecord) {
        var record = (DataRecord) e.Record;
        var item = (AdditionalReservation) record.DataItem;
        if (item == null) {
          return;
        }
        string employeeName = string.Empty;
        if (item.EmployeeId > 0) {
          var employee = CacheManager.Instance.EmployeeCache.Get(item.EmployeeId);
          if (employee != null) {
            employeeName = employee.ToString();
          }
        }
        record.Cells["Employee"].Value = employeeName;
      }
    }
  }
}
