/*
 * Helpers for a time-record summary report form that shows per-employee data in a grid. They
 * decide whether a column or summary option is active and build semicolon-delimited strings of
 * filters and of column and summary positions. StartWaiting covers the grid with a snapshot while
 * data loads, and EndWaiting later removes it and re-sorts when the position strings differ from
 * values taken earlier. AddField, GetColSpan and SetCellLayout build unbound grid fields whose
 * cell look binds to indexed properties of each data item, and ExcelExport prepares padded titles
 * for Export. Every method passes exceptions to Globals.HandleException, closes the form and
 * returns a default value.
 */
using Infragistics.Documents.Excel;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using Infragistics.Windows.DataPresenter;
using Prime.CacheInterfaces;
using Prime.Client.Caching;
using Prime.Client.Controls;
using Prime.Client.Controls.Grids;
using Prime.Client.Entities;
using Prime.Client.Properties;
using Prime.ClientInterfaces;
using Prime.Controller;
using Prime.DataObjects;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;

#pragma warning disable CS0618 
namespace Prime.Client.Forms.Reporting
{
	public partial class FormTimeRecordSummary :
    BaseReport,
    ITemplateEditorControl<ExcelTimeRecordSummaryMonthReportTemplateData>,
    ITemplateEditorControl<ExcelTimeRecordSummaryYearReportTemplateData>,
    ITemplateEditorControl<ExcelTimeRecordSummaryEmployeeReportTemplateData>
  {
    #region Methods
    /// <summary>
    /// True when the key is checked and its node is visible in the Columns tree, or when key plus
    /// "Summary" is checked and visible in the Summaries tree. Because &amp;&amp; binds tighter
    /// than ||, GetNodeByKey is only reached for a tree where the key is checked.
    /// </summary>
    private bool CheckIsActive(string key)
    {
      return Columns.IsChecked(key) && Columns.GetNodeByKey(key).Visible
        || Summaries.IsChecked(key + "Summary") && Summaries.GetNodeByKey(key + "Summary").Visible;
    }

    /// <summary>
    /// Appends each entry followed by ";", adding the year list only in the "year" view. For
    /// example ["a","b"] and ["c"] give "a;b;c;" in the year view and "a;b;" in any other view. Two
    /// empty lists give an empty string.
    /// </summary>
    private string GetCurrentFilter(List<string> tempFilter, List<string> tempFilterYear)
    {
      try
      {
        string filter = string.Empty;

        foreach (string s in tempFilter)
        {
          filter += s + ";";
        }
        if (MyController.ViewState == "year")
        {
          foreach (string s in tempFilterYear)
          {
            filter += s + ";";
          }
        }

        return filter;
      }
      catch (Exception ex)
      {
        // After reporting the error and closing the form, control falls through to return an empty
        // string.
        Globals.HandleException(ex); Close();
      }
      return string.Empty;
    }

    /// <summary>
    /// Builds "name;position;:" for each checked column of the current view, in checked order. A
    /// column "WorkTime" at position 3 adds "WorkTime;3;:". Checked names not present in
    /// MyController.Columns are skipped. EndWaiting compares this string with a value taken earlier
    /// to detect a change in column order.
    /// </summary>
    private string GetColumnPositionsString()
    {
      try
      {
        string result = string.Empty;

        foreach (string s in MyController.CheckedColumns[MyController.ViewState])
        {
          if (MyController.Columns.ContainsKey(s))
          {
            result += s + ";" + MyController.Columns[s].Position.ToString() + ";:";
          }
        }
        return result;
      }
      catch (Exception ex)
      {
        Globals.HandleException(ex); Close();
      }
      return string.Empty;
    }

    /// <summary>
    /// Same format as GetColumnPositionsString, but each checked summary is looked up in
    /// MyController.Columns under its name plus "Summary". A summary "WorkTime" at position 7 adds
    /// "WorkTimeSummary;7;:".
    /// </summary>
    private string GetSummaryPositionsString()
    {
      try
      {
        string result = string.Empty;

        foreach (string s in MyController.CheckedSummaries[MyController.ViewState])
        {
          if (MyController.Columns.ContainsKey(s + "Summary"))
          {
            result += s + "Summary;" + MyController.Columns[s + "Summary"].Position.ToString() + ";:";
          }
        }
        return result;
      }
      catch (Exception ex)
      {
        Globals.HandleException(ex); Close();
      }
      return string.Empty;
    }

    /// <summary>
    /// Node event handler that resets the employee tree visibility and then rebuilds the grid. The
    /// last three flags all follow the "ShowInActive" option.
    /// </summary>
    private void UpdateOptions(object sender, NodeEventArgs e)
    {
      try
      {
        // The SetVisibility call is bracketed by RegisterEvents(false) and RegisterEvents(true).
        // UpdateGrid runs only after the events are registered again.
        RegisterEvents(false);
        EmployeeTree.SetVisibility(
          false,
          false,
          true,
          true,
          true,
          MyController.OptionActive("ShowInActive"),
          MyController.OptionActive("ShowInActive"),
          MyController.OptionActive("ShowInActive")
        );
        RegisterEvents(true);
        UpdateGrid(false); 
      }
      catch (Exception ex)
      {
        Globals.HandleException(ex); Close();
      }
    }

    /// <summary>
    /// Draws the current ElementHost into a bitmap and lays loadingPicture over it with the same
    /// parent, location and size. The grid area then shows a still image while it is rebuilt
    /// underneath.
    /// </summary>
    private void StartWaiting(string statusMessage)
    {
      try
      {
        System.Drawing.Bitmap snapshot = new System.Drawing.Bitmap(this.ElementHost.Width, this.ElementHost.Height);
        this.ElementHost.DrawToBitmap(snapshot, new System.Drawing.Rectangle(0, 0, snapshot.Width, snapshot.Height));
        this.loadingPicture.Parent = this.ElementHost.Parent;
        this.loadingPicture.Location = this.ElementHost.Location;
        this.loadingPicture.Size = this.ElementHost.Size;
        this.loadingPicture.Image = snapshot;
        this.loadingPicture.BringToFront();
        this.loadingPicture.Visible = true;
        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
        this.UseWaitCursor = true;
        // The generic loading message is shown first and is replaced by statusMessage only when
        // that is not empty. Each DoEvents lets the overlay and status text paint before the
        // caller's blocking work starts.
        SetStatusMessage(Properties.Resources.StatusMessageLoadingData);
        System.Windows.Forms.Application.DoEvents();
        if (statusMessage != string.Empty)
        {
          SetStatusMessage(statusMessage);
          System.Windows.Forms.Application.DoEvents();
        }
      }
      catch (Exception ex)
      {
        Globals.HandleException(ex); Close();
      }
    }

    /// <summary>
    /// Counterpart of StartWaiting: undoes the overlay and wait cursor, optionally calls MakeReady,
    /// and re-sorts the grid. Callers pass the column and summary position strings taken before
    /// their changes. Nothing happens while isInitializing is set.
    /// </summary>
    private void EndWaiting(bool makeReady, bool forceMakeReady, string oldSummarySort, string oldColumnSort)
    {
      try
      {
        if (this.isInitializing)
        {
          return;
        }
        // Dispatcher.Invoke runs the delegate synchronously at SystemIdle priority, so it runs
        // after pending higher-priority dispatcher work such as grid layout and rendering. The
        // method returns only after the delegate has finished.
        Grid.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.SystemIdle, (System.Threading.ThreadStart)delegate
          {
            try
            {
              if (forceMakeReady || makeReady)
              {
                MakeReady();
              }

              // the main form
              this.SetStatusProgress(false, 100, 100);
              this.SetStatusMessage(Properties.Resources.StatusMessageReady);
              this.ShowLoading = false;
              System.Windows.Forms.Application.DoEvents();

              // RefreshSort runs when forceMakeReady is set, when column positions changed in the
              // year view, or when summary positions changed in any view. For example, in the
              // month view a changed column order with unchanged summaries does not re-sort.
              if ((forceMakeReady
                    || (MyController.ViewState == "year"
                         && oldColumnSort != this.GetColumnPositionsString())
                    || oldSummarySort != this.GetSummaryPositionsString()))
              {
                Grid.RefreshSort();
              }
              // The overlay is shrunk, sent back and hidden only after MakeReady and the re-sort,
              // so the user never sees the grid half rebuilt.
              this.loadingPicture.Size = new System.Drawing.Size(0, 0);
              this.loadingPicture.SendToBack();
              this.loadingPicture.Visible = false;
              this.UseWaitCursor = false;
              this.Cursor = System.Windows.Forms.Cursors.Default;
              System.Windows.Forms.Application.DoEvents();
              this.UpdateDialogButtons();
            }
            catch (Exception ex)
            {
              Globals.HandleException(ex); Close();
            }
          });
      }
      catch (Exception ex)
      {
        Globals.HandleException(ex); Close();
      }
    }

    /// <summary>
    /// Field names are key followed by the employee id, but binding indexes use the employee id
    /// followed by the key. For key "WorkTime" and employee 42, the field is "WorkTime42" and every
    /// binding reads "[42WorkTime]". Fields is the cache that keeps one field per name.
    /// </summary>
    private void AddField(string key, int employee, string sum, bool header, int column)
    {
      try
      {
        // A f is created only once for each key and employee pair. Later calls only move it to
        // the new column and recompute its span. The f settings and bindings set here are
        // never rebuilt.
        if (!Fields.ContainsKey(key + employee.ToString()))
        {
          Field f = Grid.AddUnboundField(key + employee.ToString(), sum, typeof(string), true, false);
          // The employee id is kept in the field's Tag.
          f.Tag = employee;
          // Cell values bind through the indexer "Data[employee+key]". The ordering is employee id
          // first, then the key, which is the reverse of the f name. The data item must expose
          // indexed entries built the same way.
          f.AlternateBinding = new System.Windows.Data.Binding("Data[" + employee.ToString() + key + "]") { Mode = System.Windows.Data.BindingMode.OneWay };
          f.Settings.AllowEdit = false;
          f.Settings.Width = FieldLength.Auto;
          f.Settings.AutoSizeScope = FieldAutoSizeScope.ViewableRecords;
          f.Settings.AutoSizeOptions = FieldAutoSizeOptions.DataCells;
          f.FixedLocation = FixedFieldLocation.Scrolling;
          f.Settings.AllowFixing = AllowFieldFixing.No;

          // Tooltip, border brushes, foreground, alignment, boldness, border thickness and
          // visibility each bind to a data-item indexer sharing the same index string. The indexer
          // names must match the data item as written, including "HolizontalAlignment".
          f.Settings.CellValuePresenterStyle = new Style(typeof(CellValuePresenter));
          f.Settings.CellValuePresenterStyle.Setters.Add(new Setter(CellValuePresenter.ToolTipProperty, new System.Windows.Data.Binding("DataItem.ToolTip["
                                                                                                                        + employee.ToString()
                                                                                                                        + key
                                                                                                                        + "]")));
          f.Settings.CellValuePresenterStyle.Setters.Add(new Setter(CellValuePresenter.BorderBrushProperty, new System.Windows.Data.Binding("DataItem.BorderColor["
                                                                                                                               + employee.ToString()
                                                                                                                               + key
                                                                                                                               + "]")));
          f.Settings.CellValuePresenterStyle.Setters.Add(new Setter(CellValuePresenter.BorderActiveBrushProperty, new System.Windows.Data.Binding("DataItem.BorderColor["
                                                                                                                               + employee.ToString()
                                                                                                                               + key
                                                                                                                               + "]")));
          f.Settings.CellValuePresenterStyle.Setters.Add(new Setter(CellValuePresenter.BorderActiveBrushProperty, new System.Windows.Data.Binding("DataItem.BorderColor["
                                                                                                                                 + employee.ToString()
                                                                                                                                 + key
                                                                                                                                 + "]")));
          f.Settings.CellValuePresenterStyle.Setters.Add(new Setter(CellValuePresenter.BorderFieldSelectedBrushProperty, new System.Windows.Data.Binding("DataItem.BorderColor["
                                                                                                                                      + employee.ToString()
                                                                                                                                      + key
                                                                                                                                      + "]")));
          f.Settings.CellValuePresenterStyle.Setters.Add(new Setter(CellValuePresenter.BorderHoverBrushProperty, new System.Windows.Data.Binding("DataItem.BorderColor["
                                                                                                                               + employee.ToString()
                                                                                                                               + key
                                                                                                                               + "]")));
          f.Settings.CellValuePresenterStyle.Setters.Add(new Setter(CellValuePresenter.BorderPrimaryBrushProperty, new System.Windows.Data.Binding("DataItem.BorderColor["
                                                                                                                                 + employee.ToString()
                                                                                                                                 + key
                                                                                                                                 + "]")));
          f.Settings.CellValuePresenterStyle.Setters.Add(new Setter(CellValuePresenter.BorderSelectedBrushProperty, new System.Windows.Data.Binding("DataItem.BorderColor["
                                                                                                                                 + employee.ToString()
                                                                                                                                 + key
                                                                                                                                 + "]")));
          f.Settings.CellValuePresenterStyle.Setters.Add(new Setter(CellValuePresenter.ForegroundProperty, new System.Windows.Data.Binding("DataItem.ForeColor["
                                                                                                                                  + employee.ToString()
                                                                                                                                  + key
                                                                                                                                  + "]")));
          f.Settings.CellValuePresenterStyle.Setters.Add(new Setter(CellValuePresenter.HorizontalContentAlignmentProperty, new System.Windows.Data.Binding("DataItem.HolizontalAlignment["
                                                                                                                                            + employee.ToString()
                                                                                                                                            + key
                                                                                                                                            + "]")));
          f.Settings.CellValuePresenterStyle.Setters.Add(new Setter(CellValuePresenter.HorizontalContentAlignmentProperty, new System.Windows.Data.Binding("DataItem.HolizontalAlignment["
                                                                                                                                            + employee.ToString()
                                                                                                                                            + key
                                                                                                                                            + "]")));
          // Background bindings for all states come from SetCellLayout, which also adds the blue
          // active and selected borders and the foreground-style setters to this style.
          SetCellLayout("DataItem.BackColor["
                         + employee.ToString()
                         + key
                         + "]", f.Settings.CellValuePresenterStyle);
          f.Settings.CellValuePresenterStyle.Setters.Add(new Setter(CellValuePresenter.FontWeightProperty,
                                                                    new System.Windows.Data.Binding("DataItem.Bold["
                                                                                                    + employee.ToString()
                                                                                                    + key
                                                                                                    + "]")));
          f.Settings.CellValuePresenterStyle.Setters.Add(new Setter(CellValuePresenter.BorderThicknessProperty, new System.Windows.Data.Binding("DataItem.BorderThickness["
                                                                                                                               + employee.ToString()
                                                                                                                               + key
                                                                                                                               + "]")));
          // With header set, visibility binds to the "Visibility2" indexer instead of
          // "Visibility". The same path is bound again on the CellPresenter style below, so both
          // the value presenter and its cell follow it.
          f.Settings.CellValuePresenterStyle.Setters.Add(new Setter(CellValuePresenter.VisibilityProperty, new System.Windows.Data.Binding("DataItem.Visibility"
                                                                                                                               + (header ? "2" : string.Empty)
                                                                                                                               + "["
                                                                                                                               + employee.ToString()
                                                                                                                               + key
                                                                                                                               + "]")));
          // A right mouse button press on any cell of this field is routed to GridMouseDown.
          f.Settings.CellValuePresenterStyle.Setters.Add(new EventSetter(UIElement.MouseRightButtonDownEvent, new MouseButtonEventHandler(GridMouseDown)));

          f.Settings.CellPresenterStyle = new Style(typeof(CellPresenter));
          f.Settings.CellPresenterStyle.Setters.Add(new Setter(CellPresenter.VisibilityProperty, new System.Windows.Data.Binding("DataItem.Visibility"
                                                                                                                    + (header ? "2" : string.Empty)
                                                                                                                    + "["
                                                                                                                    + employee.ToString()
                                                                                                                    + key
                                                                                                                    + "]")));

          // Placement is set on every call. GetColSpan gives the width, so header fields can
          // stretch across several employee columns.
          f.FixedLocation = FixedFieldLocation.Scrolling;
          f.Column = column;
          f.ColumnSpan = this.GetColSpan(employee, key);
          this.Fields.Add(key + employee.ToString(), f);
        }
        else
        {
          // For an existing field, only its column and span are updated, because checked employees
          // or columns may have changed since it was created.
          this.Fields[key + employee.ToString()].Column = column;
          this.Fields[key + employee.ToString()].ColumnSpan = this.GetColSpan(employee, key);
        }
      }
      catch (Exception ex)
      {
        Globals.HandleException(ex); Close();
      }
    }

    /// <summary>
    /// Returns 0 for a key that is none of the three header fields, and also when an error is
    /// caught.
    /// </summary>
    private int GetColSpan(int employee, string key)
    {
      // this method calculates the number of property cells which should be put to one column
      try
      {
        // Outside the year view, each employee gets the number of checked columns minus 3. In the
        // year view each gets 1. For example, 7 checked columns in the month view give 4 per
        // employee.
        int spanPerEmployee = MyController.ViewState != "year" ? MyController.CheckedColumns[MyController.ViewState].Count - 3 : 1; // Exception by year
        // In the employee view the branch and department rows are not computed, so those keys fall
        // through and return 0.
        if (MyController.ViewState != "employee") //Exception by Employee
        {
          // The branch span covers every checked employee whose department belongs to the same
          // branch as this employee, the employee included if checked. With 4 per employee and 3
          // such employees, the span is 12. Each lookup goes through the employee and department
          // caches.
          if (key == BranchHeaderField) // the row of branches
          {
            EmployeeData employeeData = CacheManager.Instance.EmployeeCache.Get(employee);
            DepartmentData department = CacheManager.Instance.DepartmentCache.Get(employeeData.DepartmentId);
            int branchId = department.BranchId;
            int employeeCount = 0;
            foreach (int checkedId in this.EmployeeTree.CheckedEmployees)
            {
              EmployeeData checkedEmployee = CacheManager.Instance.EmployeeCache.Get(checkedId);
              DepartmentData checkedDepartment = CacheManager.Instance.DepartmentCache.Get(checkedEmployee.DepartmentId);
              if (checkedDepartment.BranchId == branchId)
              {
                employeeCount++;
              }
            }
            return spanPerEmployee * employeeCount;
          }
          // The department span counts checked employees with the same DepartmentId. With 4 per
          // employee and 2 matches, the span is 8.
          if (key == DepartmentHeaderField) // the row of departments
          {
            EmployeeData employeeData = CacheManager.Instance.EmployeeCache.Get(employee);
            int departmentId = employeeData.DepartmentId;
            int employeeCount = 0;
            foreach (int checkedId in this.EmployeeTree.CheckedEmployees)
            {
              EmployeeData checkedEmployee = CacheManager.Instance.EmployeeCache.Get(checkedId);
              if (checkedEmployee.DepartmentId == departmentId)
              {
                employeeCount++;
              }
            }
            return spanPerEmployee * employeeCount;
          }
        }
        // An employee header spans one employee's block of property cells.
        if (key == EmployeeHeaderField) // The head row of employees
        {
          return spanPerEmployee;
        }
      }
      catch (Exception ex)
      {
        Globals.HandleException(ex); Close();
      }
      return 0;
    }

    /// <summary>
    /// Binds the normal, active, selected and hover backgrounds to the same data-item path. A cell
    /// therefore keeps its data-driven colour when it is activated, selected or hovered.
    /// </summary>
    private void SetCellLayout(string backgroundBinding, Style cellValuePresenterStyle)
    {
      try
      {
        cellValuePresenterStyle.Setters.Add(new Setter(CellValuePresenter.BackgroundProperty, new System.Windows.Data.Binding(backgroundBinding)));
        cellValuePresenterStyle.Setters.Add(new Setter(CellValuePresenter.BackgroundActiveProperty, new System.Windows.Data.Binding(backgroundBinding)));
        cellValuePresenterStyle.Setters.Add(new Setter(CellValuePresenter.BackgroundSelectedProperty, new System.Windows.Data.Binding(backgroundBinding)));
        cellValuePresenterStyle.Setters.Add(new Setter(CellValuePresenter.BackgroundHoverProperty, new System.Windows.Data.Binding(backgroundBinding)));
        // AddField has already added bound setters for BorderActiveBrush and BorderSelectedBrush
        // before calling this method, so these blue setters follow them in the same style.
        cellValuePresenterStyle.Setters.Add(new Setter(CellValuePresenter.BorderActiveBrushProperty, System.Windows.Media.Brushes.Blue));
        cellValuePresenterStyle.Setters.Add(new Setter(CellValuePresenter.BorderSelectedBrushProperty, System.Windows.Media.Brushes.Blue));
        // The state-specific foreground styles are set to null, leaving the foreground to the
        // ForeColor binding that AddField adds.
        cellValuePresenterStyle.Setters.Add(new Setter(CellValuePresenter.ForegroundHoverStyleProperty, null));
        cellValuePresenterStyle.Setters.Add(new Setter(CellValuePresenter.ForegroundSelectedStyleProperty, null));
        cellValuePresenterStyle.Setters.Add(new Setter(CellValuePresenter.ForegroundFieldSelectedStyleProperty, null));
        cellValuePresenterStyle.Setters.Add(new Setter(CellValuePresenter.ForegroundPrimaryStyleProperty, null));
        cellValuePresenterStyle.Setters.Add(new Setter(CellValuePresenter.ForegroundActiveStyleProperty, null));
        // this is a hack to make the foreground colors persist on instances where they would otherwise be lost
        Trigger trigger = new Trigger();
        trigger.Value = true;
        trigger.Property = CellValuePresenter.IsRecordSelectedProperty;
        trigger.Setters.Add(new Setter(CellValuePresenter.ForegroundStyleProperty, null));
        cellValuePresenterStyle.Triggers.Add(trigger);
        // A second trigger does the same for mouse-over as the first does for a selected record,
        // clearing ForegroundStyle while the condition holds.
        trigger = new Trigger();
        trigger.Value = true;
        trigger.Property = CellValuePresenter.IsMouseOverRecordProperty;
        trigger.Setters.Add(new Setter(CellValuePresenter.ForegroundStyleProperty, null));
        cellValuePresenterStyle.Triggers.Add(trigger);
      }
      catch (Exception ex)
      {
        Globals.HandleException(ex); Close();
      }
    }

    /// <summary>
    /// Only views other than "year" fill the lists. The year view calls Export with an empty column
    /// list and an empty dictionary.
    /// </summary>
    private void ExcelExport(object sender, EventArgs e)
    {
      try
      {
        List<string> generalColumns = new List<string>();
        Dictionary<int, Dictionary<string, string>> employeeColumns = new Dictionary<int, Dictionary<string, string>>();
        if (MyController.ViewState != "year")
        {
          generalColumns.Add("MustTimeGross");
          generalColumns.Add("MustTime");
          generalColumns.Add("MustTimeNoFlex");
          generalColumns.Add("MustTimeNoExternal");
          generalColumns.Add("WorkTime");
          generalColumns.Add("WorkTimeDiff");
          generalColumns.Add("WorkTimeDiffNoFlex");
          // Sums the title lengths of the checked columns, leaving out the branch, department and
          // employee header fields.
          int columnsTotalLength = 0;
          foreach (string s in MyController.CheckedColumns[MyController.ViewState])
          {
            if (s != BranchHeaderField && s != DepartmentHeaderField && s != EmployeeHeaderField)
            {
              columnsTotalLength += MyController.Columns[s].Title.Length;
            }
          }

          // Adding the columns title beside the employees
          if (MyController.CheckedColumns[MyController.ViewState].Count > 4)
          {
            int excelRowPosition = -1;
            int recordIndex = 0;
            foreach (Record record in Grid.Records)
            {
              if (((ExcelGridData)((DataRecord)record).DataItem).IsTitle)
              {
                excelRowPosition = recordIndex;
                break;
              }
              recordIndex++;
            }
            if (excelRowPosition != -1)
            {
              employeeColumns.Add(excelRowPosition, new Dictionary<string, string>());
            }
            foreach (int employeeId in this.EmployeeTree.CheckedEmployees)
            {
              // Adds one space for each step of jump until the name's excess length is used up.
              // Example: name length 30, titles total 20 and 5 checked columns give jump 8. The
              // diff goes from 10 to 2, then to -6, so the result is two spaces. A name no longer
              // than the titles gets no padding.
              int lengthDiff = MyController.GetEmployeeName(employeeId).Length - columnsTotalLength;
              int jump = 2 * (MyController.CheckedColumns[MyController.ViewState].Count - 1);
              string spaces = string.Empty;
              while (lengthDiff > 0)
              {
                lengthDiff -= jump;
                spaces += " ";
              }
              // Padded titles are stored only when padding is needed and a title row was found.
              // Keys are column name plus employee id, such as "WorkTime42", and each title gets
              // the spaces on both sides.
              if (spaces != string.Empty && excelRowPosition != -1)
              {
                foreach (string s in MyController.CheckedColumns[MyController.ViewState])
                {
                  if (s != BranchHeaderField && s != DepartmentHeaderField && s != EmployeeHeaderField)
                  {
                    employeeColumns[excelRowPosition].Add(s + employeeId.ToString(), spaces + MyController.Columns[s].Title + spaces);
                  }
                }
              }
            }
          }
        }
        Export(generalColumns, employeeColumns);
      }
      catch (Exception ex)
      {
        Globals.HandleException(ex); Close();
      }
    }
    /// <summary>
    /// Packs red into the lowest byte, green into the second and blue into the third. Alpha is
    /// dropped, so the top byte is 0. For example, R=0x10, G=0x20, B=0x30 gives 0x302010.
    /// </summary>
    private int ToArgb(System.Windows.Media.Color wpfColor)
    {
      try
      {
        return wpfColor.R | (wpfColor.G << 8) | (wpfColor.B << 16);
      }
      catch (Exception ex)
      {
        Globals.HandleException(ex); Close();
      }
      return 0;
    }
    #endregion Methods
  }
}
#pragma warning restore CS0618
