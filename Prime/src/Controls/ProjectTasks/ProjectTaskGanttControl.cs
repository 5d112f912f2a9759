/*
 * Shows a project's task hierarchy and task links in a PlexityHide GTP Gantt chart and keeps the
 * chart in step with a ProjectTasksTree and a ProjectTaskControllerBase. UpdateGanttData binds the
 * controller's root tasks as ProjectTaskProxy lists. The chart's node-inserted and
 * before-data-to-time-item events then set up each row and fill projectTaskGuidToTimeItem, the
 * Guid-to-bar map that every task and link handler uses to find a bar. Drags, resizes and link
 * creation are refused inside the chart and written to the proxies or the link controller instead,
 * and controller events update the bars afterwards. Printing goes through a preview dialog:
 * BeginPrint, PrintPage and EndPrint share page counters and print dates to split the time range
 * across pages, and the screen view is restored afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Globalization;
using System.Windows.Forms;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;

using PlexityHide.GTP;

using Prime.Client.Caching;
using Prime.Client.EntityProxies;
using Prime.Client.Forms;
using Prime.Client.Forms.Project;
using Prime.Client.HelperClasses;
using Prime.Client.Properties;
using Prime.Client.Resources.ResourceHelper;
using Prime.Client.Settings;
using Prime.Common;
using Prime.Common.Cpm;
using Prime.Controller;
using Prime.DataObjects;
using Prime.Entities;
using Prime.Entities.ProjectControlling;
using Prime.ListObjects;

using Calendar = PlexityHide.GTP.Calendar;
using NodeEventArgs = PlexityHide.GTP.NodeEventArgs;
using ToolTip = System.Windows.Forms.ToolTip;

namespace Prime.Client.Controls.ProjectTasks
{
    /// <summary>
    /// User control that wraps the Gantt chart and its toolbar manager, which supplies the context
    /// menus. Most members read tree, tasks, ProjectTaskConroller or projectTaskGuidToTimeItem, so
    /// UpdateGanttData must run first. The map stays null until the chart creates its first bar
    /// through ItemCreator, so AddTask, RemoveTask and RefreshLayout need bound data before they
    /// are called.
    /// </summary>
    public class ProjectTaskGanttControl : UserControl
    {
        /// <summary>
        /// Signature of ExpansionChanged; the NodeEventArgs carries the grid node whose Expanded
        /// state ExpandTask changed.
        /// </summary>
        public delegate void ExpansionChangedDelegate(object sender, NodeEventArgs e);

        /// <summary>
        /// Signature of FishEyeVisibilityChanged; the bool is the new fish-eye state the
        /// ShowFishEye setter has just applied.
        /// </summary>
        public delegate void FishEyeVisibilityChangedDelegate(object sender, bool visible);

        /// <summary>
        /// Signature of LinkModeChanged, which the LinkCreateMode setter raises only when the mode
        /// actually flips.
        /// </summary>
        public delegate void LinkModeChangedDelegate(object sender, EventArgs e);

        /// <summary>
        /// Signature of ProjectAutosizeChangedChanged, which the ProjectAutoSize setter raises only
        /// when the value changes.
        /// </summary>
        public delegate void ProjectAutosizeChangedChangedDelegate(object sender, EventArgs e);

        /// <summary>
        /// Signature of RefreshPrintColumns, raised at the start of BeginPrint before the template
        /// columns are applied to the grid.
        /// </summary>
        public delegate void RefreshPrintColumnsDelegate(object sender, EventArgs args);

        public delegate void ScrollChangedDelegate(object sender, EventArgs e);

        /// <summary>
        /// Signature of ScrollVertical; the offset counts rows and is positive for an upward drag
        /// or a downward wheel turn.
        /// </summary>
        public delegate void ScrollVerticalDelegate(object sender, Int32 offset);

        /// <summary>
        /// Signature of SelectionChanged, which carries the chart's time item event arguments for
        /// the bar that became selected.
        /// </summary>
        public delegate void SelectionChangedDelegate(object sender, TimeItemEventArgs e);

        /// <summary>
        /// Gap in pixels between the header texts (title, page label) and the top of the printed
        /// area in PrintPage.
        /// </summary>
        private const Int32 PAGE_NUMBER_STRING_OFFSET = 10;

        /// <summary>
        /// One tool tip is shared by the fish-eye hint over the date scaler and the task hints over
        /// the time item area, so each handler clears it before or after use.
        /// </summary>
        private readonly ToolTip ganttToolTip = new ToolTip();
        private readonly String lastToolTipText = String.Empty;
        /// <summary>
        /// Horizontal page within the current row of printed pages, running from 1 to the preview's
        /// PageCount; PrintPage prints it as a letter, so 1 gives 'a' and 2 gives 'b'.
        /// </summary>
        private Int32 activeCounter = 1;
        /// <summary>
        /// Ticks of the time range that the printed grid columns take away from the first page when
        /// the grid is printed only there.
        /// </summary>
        private Double baseTicks;
        /// <summary>
        /// Picture box showing a snapshot of the chart in front of it while the preview dialog
        /// reconfigures the live chart for printing.
        /// </summary>
        private PictureBox cheatBox;
        /// <summary>
        /// Fish-eye state saved by BeginPrint and restored by EndPrint, because printing applies
        /// the preview's own fish-eye choice.
        /// </summary>
        private Boolean fishEyeWasDisplayed;
        /// <summary>
        /// The chart's displayed range when PrintGantt was opened; it is restored after the preview
        /// closes and reused by BeginPrint when the preview asks to keep the view.
        /// </summary>
        private DateTime initialPrintFinishDate;
        private DateTime initialPrintStartDate;
        /// <summary>
        /// Backing field of LinkCreateMode; it is set only after the chart has entered or left link
        /// creation mode.
        /// </summary>
        private Boolean isInlinkCreateMode;
        /// <summary>
        /// True between BeginPrint and EndPrint; DateScaler_OnScaleChangeEvent then pins MinSpan to
        /// one day instead of recalculating it from the screen width.
        /// </summary>
        private Boolean isPrinting;

        /// <summary>
        /// Task under the mouse on the previous hover event; the hover tool tip is rebuilt only
        /// when the hovered task's Guid differs from this one.
        /// </summary>
        private ProjectTaskProxy lastHoverProjectTask;
        /// <summary>
        /// Start point of a pan drag in the time item area; OnTimeItemAreaMouseMove moves it along
        /// as rows and time are scrolled.
        /// </summary>
        private Point leftMouseButtonLocationStart = new Point(0, 0);
        /// <summary>
        /// Pan drag state: 0 before any click, 1 while the left button is held in the time item
        /// area, 2 after it is released or Escape is pressed. Only state 1 pans.
        /// </summary>
        private Int32 leftMouseButtonState;
        /// <summary>
        /// Share of the printable width taken by the printed grid, for example 300 of 1000 pixels
        /// gives 0.3.
        /// </summary>
        private Double percentage;
        /// <summary>
        /// Preview dialog of the running print; BeginPrint and PrintPage read all their options
        /// (page count, grid, title, fit to page) from it.
        /// </summary>
        private FormProjectTasksGanttPrintPreview previewForm;
        /// <summary>
        /// Time range the current print job covers; PrintPage cuts it into PageCount slices per row
        /// of pages.
        /// </summary>
        private DateTime printFinishDate;
        private DateTime printStartDate;
        /// <summary>
        /// Backing field of ProjectAutoSize.
        /// </summary>
        private Boolean projectAutoSize;
        /// <summary>
        /// Project title with the fixed prefix removed in UpdateGanttData; it is used for the
        /// preview caption and the printed title.
        /// </summary>
        private String projectString;
        /// <summary>
        /// Maps each task Guid to the chart bar created for it. ItemCreator fills it, RemoveTask
        /// empties it, and every lookup by Guid goes through GetTimeItemByProjectTask.
        /// </summary>
        private Dictionary<Guid, TimeItem> projectTaskGuidToTimeItem;
        /// <summary>
        /// Link currently highlighted in red; OnTimeItemLinkSelectionChanged and
        /// OnGanttChartMouseDown set it back to black when the selection moves or is cleared.
        /// </summary>
        private TimeItemLink selectedLink;
        /// <summary>
        /// True while SelectTimeItem selects a bar from code, so OnTimeItemSelectionChanged does
        /// not report that selection back through SelectionChanged.
        /// </summary>
        private Boolean settingSelectedTimeItem;
        /// <summary>
        /// Read by DrawTimeItem; when false no booked-time strip is painted over the bars.
        /// </summary>
        private Boolean showBookedTimes;
        /// <summary>
        /// Read by GetTimeItemLayout; when false the critical and conflict layouts are not chosen.
        /// </summary>
        private Boolean showCriticalPath;
        private Boolean showsFisheyeToolTip;
        /// <summary>
        /// The controller's root tasks; tasks[0] supplies the project start and finish for every
        /// focusing calculation.
        /// </summary>
        private SortedTreeNodeList<Guid, ProjectTask> tasks;
        /// <summary>
        /// Each bar layout below comes as a plain and a Selected variant. GetTimeItemLayout picks
        /// one by whether the task has children, its task type, a CPM conflict, the critical flag
        /// and the bar's selection.
        /// </summary>
        private TimeItemLayout timeItemLayoutAccompanying;
        private TimeItemLayout timeItemLayoutAccompanyingSelected;
        private TimeItemLayout timeItemLayoutCritical;
        private TimeItemLayout timeItemLayoutCriticalSelected;
        private TimeItemLayout timeItemLayoutError;
        private TimeItemLayout timeItemLayoutErrorSelected;
        private TimeItemLayout timeItemLayoutGroup;
        private TimeItemLayout timeItemLayoutGroupCritical;
        private TimeItemLayout timeItemLayoutGroupCriticalSelected;
        private TimeItemLayout timeItemLayoutGroupSelected;
        private TimeItemLayout timeItemLayoutMileStone;
        private TimeItemLayout timeItemLayoutMileStoneCritical;
        private TimeItemLayout timeItemLayoutMileStoneCriticalSelected;
        private TimeItemLayout timeItemLayoutMileStoneError;
        private TimeItemLayout timeItemLayoutMileStoneErrorSelected;
        private TimeItemLayout timeItemLayoutMileStoneSelected;
        private TimeItemLayout timeItemLayoutNormal;
        private TimeItemLayout timeItemLayoutNormalSelected;
        /// <summary>
        /// Ticks per horizontal page, the print range divided by PageCount; PrintPage saves and
        /// restores it on each page.
        /// </summary>
        private Int64 timeTicks;
        /// <summary>
        /// Row of printed pages plus 96, so verticalIndex - 96 is the page row number shown in the
        /// page label; it starts at 97, giving row 1.
        /// </summary>
        private Int32 verticalIndex = 97;
        /// <summary>
        /// Task tree whose node expansion and selection the chart copies; it is set by
        /// UpdateGanttData.
        /// </summary>
        private ProjectTasksTree tree;
        private IContainer components;
        private Gantt ganttChart;
        private UltraToolbarsDockArea _ProjectTaskGanttControl_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _ProjectTaskGanttControl_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _ProjectTaskGanttControl_Toolbars_Dock_Area_Top;
        private UltraToolbarsDockArea _ProjectTaskGanttControl_Toolbars_Dock_Area_Bottom;
        private UltraToolbarsManager ultraToolbarsManager;

        public ProjectTaskGanttControl()
        {
            // The chart library key is registered before InitializeComponent creates the Gantt
            // control.
            RuntimeKey.Check.Register("YOUR-GTP-LICENSE-KEY", "YOUR-GTP-LICENSE-SIGNATURE");

            InitializeComponent();
            // Gives the focus-project button its appearance from a resource entry after the
            // designer code has created the tool.
            ResourceHelper.SetAppearance(ultraToolbarsManager.Tools["ButtonToolFocusThisProject"].
                                             SharedPropsInternal, "TaskMenuViewFullProject");

            // The calendar must exist before CreateTimeItemLayouts, because every layout uses
            // Calendars[0] as its blocked time calendar for holiday hatching.
            ganttChart.Calendars.Add(new Calendar());

            // CreateCellLayouts must run before CreateColumns, since AddColumn refers to the cell
            // layouts named "Default" and "RightAligned".
            InitializeLayout();
            CreateTimeItemLayouts();
            RegisterEvents();
            CreateCellLayouts();
            CreateColumns();
            SetGanttLayoutProperties();

            // Runs last so it overrides the designer's grid width and header; it leaves only the
            // time area visible, with the node scrollbar detached for the host.
            HideWeiredStuff();
        }

        public event ExpansionChangedDelegate ExpansionChanged;

        public event FishEyeVisibilityChangedDelegate FishEyeVisibilityChanged;

        public event LinkModeChangedDelegate LinkModeChanged;

        public event ProjectAutosizeChangedChangedDelegate ProjectAutosizeChangedChanged;

        public event RefreshPrintColumnsDelegate RefreshPrintColumns;

        public event ScrollVerticalDelegate ScrollVertical;

        public event SelectionChangedDelegate SelectionChanged;

        /// <summary>
        /// Column template used only when printing; BeginPrint reads its columns for visibility,
        /// width and order, so it must be set before PrintGantt runs.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Template<ProjectTaskColumnTemplateListData> CurrentTemplate { private get; set; }

        /// <summary>
        /// Gets and sets the fish-eye magnification as the integer value of the library enum; the
        /// setter also updates the toolbar combo box so the menu shows the same value.
        /// </summary>
        public Int32 FishEyeMagninfication
        {
            get { return (Int32) ganttChart.DateScaler.FishEyeMagnification; }
            set
            {
                if (value != (Int32) ganttChart.DateScaler.FishEyeMagnification)
                {
                    ganttChart.DateScaler.FishEyeMagnification = (FishEyeMagnification) value;
                    Tool.GetTool<ComboBoxTool>(ultraToolbarsManager.Tools, "ComboBoxToolFishEyeMagnitude").
                        Value = (Int32) ganttChart.DateScaler.FishEyeMagnification;
                }
            }
        }

        /// <summary>
        /// True once UpdateGanttData has assigned a root data source to the grid.
        /// </summary>
        public Boolean IsDataBound
        {
            get { return (Object) ganttChart.Grid.RootNodes_DataSource != null; }
        }

        /// <summary>
        /// The chart enters or leaves link creation mode first and the field follows; Ctrl key down
        /// and up and losing focus drive this property.
        /// </summary>
        public Boolean LinkCreateMode
        {
            get { return isInlinkCreateMode; }
            set
            {
                if (value != LinkCreateMode)
                {
                    ganttChart.EnterLinkCreateMode(value);
                    isInlinkCreateMode = value;
                    if (LinkModeChanged != null)
                    {
                        LinkModeChanged(this, new EventArgs());
                    }
                }
            }
        }

        /// <summary>
        /// Turning it on extends the view to cover the project through FocusCurrentProject(true).
        /// DateScaler_OnScaleChangeEvent turns it off and back on around its own changes, which
        /// runs this extension again when it was on.
        /// </summary>
        public Boolean ProjectAutoSize
        {
            get { return projectAutoSize; }
            set
            {
                if (value != projectAutoSize)
                {
                    projectAutoSize = value;
                    if (value)
                    {
                        FocusCurrentProject(true);
                    }
                    if (ProjectAutosizeChangedChanged != null)
                    {
                        ProjectAutosizeChangedChanged(this, new EventArgs());
                    }
                }
            }
        }


        /// <summary>
        /// The controller whose tasks are bound; UpdateGanttData replaces it and moves the event
        /// subscriptions to the new one.
        /// </summary>
        public ProjectTaskControllerBase ProjectTaskConroller { get; private set; }

        /// <summary>
        /// The setter only stores the flag; DrawTimeItem reads it whenever a bar is painted.
        /// </summary>
        public Boolean ShowBookedTimes
        {
            get { return showBookedTimes; }
            set
            {
                if (showBookedTimes != value)
                {
                    showBookedTimes = value;
                }
            }
        }

        /// <summary>
        /// The setter only stores the flag; bars get new layouts through RefreshLayout, a task
        /// change or a selection change.
        /// </summary>
        public Boolean ShowCriticalPath
        {
            get { return showCriticalPath; }
            set
            {
                if (showCriticalPath != value)
                {
                    showCriticalPath = value;
                }
            }
        }

        /// <summary>
        /// Changes the date scaler's fish-eye state and reports real changes through
        /// FishEyeVisibilityChanged.
        /// </summary>
        public Boolean ShowFishEye
        {
            get { return ganttChart.DateScaler.FishEyeenabled; }
            set
            {
                if (value != ShowFishEye)
                {
                    ganttChart.DateScaler.FishEyeenabled = value;
                    if (FishEyeVisibilityChanged != null)
                    {
                        FishEyeVisibilityChanged(this, value);
                    }
                }
            }
        }

        /// <summary>
        /// Inverse of the scaler's day-number setting: true shows week numbers instead of day
        /// numbers.
        /// </summary>
        public Boolean ShowWeeks
        {
            get { return !ganttChart.DateScaler.UseDayNumbersNotWeeks; }
            set { ganttChart.DateScaler.UseDayNumbersNotWeeks = !value; }
        }

        /// <summary>
        /// The node scrollbar that HideWeiredStuff detaches from the grid, so the host can place it
        /// beside its own tree.
        /// </summary>
        public ScrollBar VerticalScrollbar
        {
            get { return ganttChart.Grid.ScrollbarNodes; }
        }

        /// <summary>
        /// Tells the print preview whether the chart shows the project span padded like
        /// FocusCurrentProject does. The comparisons are exact to the tick, so any other view,
        /// including one scrolled by a single pixel, gives false.
        /// </summary>
        private Boolean IsCurrentProjectInView
        {
            get
            {
                var prjStart = DateTime.Now;
                var prjEnd = DateTime.Now;

                if (tasks != null && tasks.Count > 0)
                {
                    prjStart = tasks[0].StartDate ?? DateTime.Now;
                    prjEnd = tasks[0].FinishDate ?? DateTime.Now.AddMonths(1);
                }

                // Padding in days grows by one per started 30 days of project length, for example
                // a 90-day project gives 90 / 30 + 1 = 4.
                Int32 monthContains = (prjEnd - prjStart).Days / 30 + 1;

                if (ganttChart.DateScaler.StartTime == prjStart.AddDays(monthContains * -1) &&
                    ganttChart.DateScaler.StopTime.AddDays(monthContains < 30 ? monthContains + 1 : monthContains) ==
                    prjEnd)
                {
                    return true;
                }

                return false;
            }
        }

        private ProjectTaskLinkController LinkController
        {
            get { return ProjectTaskConroller.LinkController; }
        }

        /// <summary>
        /// Height of the "Default" cell layout (20 pixels); pan dragging divides pixel offsets by
        /// it to get whole rows.
        /// </summary>
        private Int32 RowHeight
        {
            get { return ganttChart.Grid.CellLayouts[0].MinHeight; }
        }

        /// <summary>
        /// True hides the first listed hours and shows the second list; false shows the listed
        /// hours and hides none. The constructor sets it to false through SetGanttLayoutProperties.
        /// </summary>
        private Boolean ShowHours
        {
            set
            {
                if (value)
                {
                    ganttChart.DateScaler.HideHours(new[] {0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 19, 20, 21, 22, 23});
                    ganttChart.DateScaler.ShowHours(new[] {10, 11, 12, 13, 14, 15, 16, 18});
                }
                else
                {
                    ganttChart.DateScaler.ShowHours(
                        new[] {0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 18, 19, 20, 21, 22, 23});
                    ganttChart.DateScaler.HideHours(new Int32[] {});
                }
            }
        }

        /// <summary>
        /// Inserting the proxy into the parent row's bound list at the task's Index makes the grid
        /// create the row, and OnGanttChartNodeInserted and ItemCreator then set up its bar.
        /// Nothing happens when the parent has no bar in the map or its list is not a BindingList
        /// of proxies.
        /// </summary>
        public void AddTask(ProjectTaskProxy projectTask)
        {
            if (projectTaskGuidToTimeItem.ContainsKey(projectTask.Parent.Guid))
            {
                GridNode parentGridNode = projectTaskGuidToTimeItem[projectTask.Parent.Guid].GanttRow.GridNode;
                var proxies = parentGridNode.SubNodes.NodeDataConnect.DataSource as BindingList<ProjectTaskProxy>;
                if (proxies != null)
                {
                    proxies.Insert(projectTask.Index, projectTask);
                }
            }
        }

        /// <summary>
        /// Sets the view from the span of tasks[0], using now for a missing start and now plus one
        /// month for a missing finish. With extendOnly the current view is kept where it already
        /// reaches beyond the project and only the sides it does not cover are padded; otherwise
        /// the view is built from the project alone and kept at least TimeItemArea.Width/32 days
        /// wide.
        /// </summary>
        public void FocusCurrentProject(Boolean extendOnly)
        {
            if (tasks == null || tasks.Count == 0)
            {
                // With no tasks the view collapses to the present moment.
                SetDateDisplayRange(DateTime.Now, DateTime.Now);
                return;
            }

            DateTime prjStart = tasks[0].StartDate ?? DateTime.Now;
            DateTime prjEnd = tasks[0].FinishDate ?? DateTime.Now.AddMonths(1);

            Boolean adustStartOfPeriod = true;
            Boolean adustEndOfPeriod = true;

            if (extendOnly)
            {
                // Keeping the wider existing edge also turns off padding on that side, so
                // extending never pushes the view further out than it already is.
                if (prjEnd < ganttChart.DateScaler.StopTime)
                {
                    prjEnd = ganttChart.DateScaler.StopTime;
                    adustEndOfPeriod = false;
                }

                if (prjStart > ganttChart.DateScaler.StartTime)
                {
                    prjStart = ganttChart.DateScaler.StartTime;
                    adustStartOfPeriod = false;
                }
            }
            else
            {
                // One screen's worth of days from the project start, for example 640 pixels / 32
                // gives 20 days.
                DateTime target = prjStart + new TimeSpan(ganttChart.TimeItemArea.Width/32, 0, 0, 0);

                // When this target, less MinSpan, still lies after the project finish, the finish
                // is replaced by the target date and that side is not padded.
                if (target.AddTicks(ganttChart.DateScaler.MinSpan.Ticks*-1).Date > prjEnd)
                {
                    prjEnd = target.Date;
                    adustEndOfPeriod = false;
                }
            }


            // Example: a 45-day project with both sides adjusted gives monthContains 45 / 30 + 1 =
            // 2, so the view starts 2 days early and, as 2 is under 30, ends 3 days late, covering
            // 50 days.
            Int32 monthContains = (prjEnd - prjStart).Days/30 + 1;
            var projectTimeSpan = new TimeSpan(ganttChart.TimeItemArea.Width/32, 0, 0, 0, 0);

            var focusPeriodStart = prjStart.AddDays(adustStartOfPeriod ? monthContains*-1 : 0);

            var focusPeriodEnd =
                prjEnd.AddDays(adustEndOfPeriod ? monthContains < 30 ? monthContains + 1 : monthContains : 0);

            TimeSpan periodSpan = focusPeriodEnd - focusPeriodStart;

            // A view shorter than TimeItemArea.Width/32 days is widened at the end; with 640
            // pixels a 10-day view becomes 20 days.
            if (periodSpan < projectTimeSpan)
            {
                focusPeriodEnd = focusPeriodStart + projectTimeSpan;
            }

            SetDateDisplayRange(focusPeriodStart, focusPeriodEnd);
        }

        /// <summary>
        /// Returns the proxy bound to the grid's top visible row, or null when that row is not
        /// bound to a ProjectTaskProxy.
        /// </summary>
        public ProjectTaskProxy GetTopTask()
        {
            Object item = ganttChart.Grid.GridStructure.TopNode.ListItemWhenDataBound();
            return item as ProjectTaskProxy;
        }

        /// <summary>
        /// Opens the print preview for the chart. The preview drives BeginPrint, PrintPage and
        /// EndPrint, which change the live chart, so the screen range is saved first and the chart
        /// is hidden behind a snapshot until the dialog closes.
        /// </summary>
        public void PrintGantt()
        {
            var pdc = new PrintDocument();
            Boolean defaultPrinterFound = false;
            // With no printer installed the user gets a message and nothing else happens.
            if (PrinterSettings.InstalledPrinters.Count == 0)
            {
                MessageBox.Show(this, "Kein Drucker installiert!", "Fehler", MessageBoxButtons.OK);
                return;
            }
            // Checks whether the default printer of a fresh PrintDocument is among the installed
            // printers; if not, the real print document uses the first installed printer.
            foreach (String spname in PrinterSettings.InstalledPrinters)
            {
                if (pdc.PrinterSettings.PrinterName == spname)
                {
                    defaultPrinterFound = true;
                    break;
                }
            }

            // Landscape is set on the document that is actually printed; the first document only
            // served to read the default printer name.
            var printDocument = new PrintDocument();
            printDocument.DefaultPageSettings.Landscape = true;
            if (!defaultPrinterFound)
            {
                printDocument.PrinterSettings.PrinterName = PrinterSettings.InstalledPrinters[0];
            }


            printDocument.PrintPage += PrintPage;
            printDocument.BeginPrint += BeginPrint;
            printDocument.EndPrint += EndPrint;
            // The preview gets the title, the document and whether the current view equals the
            // focused project span, so it can preselect its range option.
            previewForm = new FormProjectTasksGanttPrintPreview(projectString, printDocument, IsCurrentProjectInView);

            previewForm.Text = projectString;
            previewForm.Icon =
                ResourceHelper.GetIcon(ResourceHelper.GetImage("ProjectTasksGanttPrintPreview16"));

            ganttChart.SuspendLayout();

            // Both the working print range and the saved initial range start from the current
            // view; BeginPrint may replace the working range.
            printStartDate = ganttChart.DateScaler.StartTime;
            printFinishDate = ganttChart.DateScaler.StopTime;

            initialPrintStartDate = ganttChart.DateScaler.StartTime;
            initialPrintFinishDate = ganttChart.DateScaler.StopTime;

            // Draws the chart at its current size into a bitmap, shown in a picture box in front
            // of the chart while printing redraws the live chart with other columns and dates.
            var bp = new Bitmap(Width, Height);
            ganttChart.DrawToBitmap(bp, new Rectangle(0, 0, Width, Height));

            cheatBox = new PictureBox {Image = bp, Parent = ganttChart.Parent, Width = Width, Height = Height};
            cheatBox.BringToFront();

            // Modal call; every preview refresh or print runs the BeginPrint, PrintPage and
            // EndPrint handlers before this returns.
            previewForm.ShowDialog(ParentForm);

            // Puts back the range shown before printing, then removes the snapshot so the live
            // chart is visible again.
            ganttChart.DateScaler.StartTime = initialPrintStartDate;
            ganttChart.DateScaler.StopTime = initialPrintFinishDate;

            cheatBox.Parent = null;
            cheatBox = null;

            ganttChart.ResumeLayout();
        }

        /// <summary>
        /// Rebuilds every bar's layout from a fresh proxy of the controller's task and the bar's
        /// current selection, so a changed ShowCriticalPath or task state shows at once.
        /// </summary>
        public void RefreshLayout()
        {
            foreach (var kv in projectTaskGuidToTimeItem)
            {
                kv.Value.TimeItemLayout = GetTimeItemLayout(
                    new ProjectTaskProxy(ProjectTaskConroller.GetTaskByGuid(kv.Key)), kv.Value.Selected);
            }
        }

        /// <summary>
        /// Removes the task's row from its owning bound list and its entry from the map. The proxy
        /// is found by Guid, as proxies are rebuilt per event and are not the same objects as those
        /// in the list.
        /// </summary>
        public void RemoveTask(ProjectTaskProxy projectTask)
        {
            if (projectTaskGuidToTimeItem.ContainsKey(projectTask.Guid))
            {
                if (projectTaskGuidToTimeItem[projectTask.Guid].GanttRow != null &&
                    projectTaskGuidToTimeItem[projectTask.Guid].GanttRow.GridNode != null)
                {
                    GridNode parentGridNode = projectTaskGuidToTimeItem[projectTask.Guid].GanttRow.GridNode;
                    var proxies = parentGridNode.OwningCollection.NodeDataConnect.DataSource as BindingList<ProjectTaskProxy>;
                    if (proxies != null)
                    {
                        for (Int32 i = 0; i < proxies.Count; i++)
                        {
                            if (proxies[i].Guid == projectTask.Guid)
                            {
                                proxies.RemoveAt(i);
                                break;
                            }
                        }
                    }
                }

                // The map entry is dropped even when the bar had no row, so later lookups for this
                // Guid give null.
                projectTaskGuidToTimeItem.Remove(projectTask.Guid);
            }
        }

        /// <summary>
        /// A null task gives false without lookup; otherwise the result tells whether a bar for the
        /// task existed and was selected.
        /// </summary>
        public Boolean SelectProjectTask(ProjectTask projectTask)
        {
            return projectTask != null && SelectProjectTask(projectTask.Guid);
        }

        /// <summary>
        /// Rebuilds the holiday hatching: entries are cleared first, then each holiday flagged
        /// IsFeiertag from the cached list for the project's HolidayProvinceId gets a one-day
        /// entry. This is done only when the ShowHolidays layout setting is on and the id is above
        /// zero.
        /// </summary>
        public void SetCalendarEntries()
        {
            ganttChart.Calendars[0].CalendarEntries.Clear();

            if (FormLayout.Default.ProjecttasksGanttViewSettings.ShowHolidays && tasks != null && tasks.Count > 0)
            {
                if (tasks[0].Controller.Project.HolidayProvinceId != null)
                {
                    if (tasks[0].Controller.Project.HolidayProvinceId > 0)
                    {
                        List<HolidayData> holidayList =
                            CacheManager.Instance.HolidayCache.Get1(tasks[0].Controller.Project.HolidayProvinceId.Value);
                        foreach (HolidayData h in holidayList)
                        {
                            if (h.IsFeiertag)
                            {
                                AddCalenderDay(h.Datum);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Passes on to the Guid overload with the proxy's Guid.
        /// </summary>
        public Boolean SetTaskExpansion(ProjectTaskProxy projectTask, Boolean expanded)
        {
            return SetTaskExpansion(projectTask.Guid, expanded);
        }

        /// <summary>
        /// Returns true only when the task has a row and its state actually changed; the row's
        /// sub-nodes are then set again from the tree. ExpansionChanged is not raised here, unlike
        /// ExpandTask.
        /// </summary>
        public Boolean SetTaskExpansion(Guid projectTaskGuid, Boolean expanded)
        {
            GridNode gridNode = GetGantNodeByProjectTask(projectTaskGuid);
            if (gridNode != null && gridNode.Expanded != expanded)
            {
                gridNode.Expanded = expanded;
                UpdateTaskExpansion(gridNode.SubNodes, true);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Binds the chart to a controller and tree. The old controller's task and link handlers
        /// are removed first so its events no longer reach this control; sourceProjectString must
        /// not be null, since Replace is called on it. With rescale the view and minimum span are
        /// recalculated for the new project.
        /// </summary>
        public void UpdateGanttData(ProjectTaskControllerBase projectTaskController, String sourceProjectString,
            ProjectTasksTree sourceTree, Boolean rescale)
        {
            if (ProjectTaskConroller != null)
            {
                ProjectTaskConroller.TaskChanged -= ProjectTaskConrollerTaskChanged;
                ProjectTaskConroller.TaskCreated -= OnProjectTaskConrollerTaskCreated;
                ProjectTaskConroller.TaskRemoved -= OnProjectTaskConrollerTaskRemoved;
                ProjectTaskConroller.TaskMoved -= OnProjectTaskConrollerTaskMoved;

                if (LinkController != null)
                {
                    LinkController.LinkChanged -= LinkControllerLinkChanged;
                    LinkController.LinkRemoved -= LinkControllerLinkRemoved;
                    LinkController.LinkAdded -= LinkControllerLinkAdded;
                }
            }

            ProjectTaskConroller = projectTaskController;
            // A fixed prefix is removed from the source string to give the printed project title.
            projectString = sourceProjectString.Replace("Vorgnge - Kunde: ", String.Empty);
            tree = sourceTree;

            tasks = ProjectTaskConroller.RootNodes;

            ProjectTaskConroller.TaskChanged += ProjectTaskConrollerTaskChanged;
            ProjectTaskConroller.TaskCreated += OnProjectTaskConrollerTaskCreated;
            ProjectTaskConroller.TaskRemoved += OnProjectTaskConrollerTaskRemoved;
            ProjectTaskConroller.TaskMoved += OnProjectTaskConrollerTaskMoved;

            if (LinkController != null)
            {
                LinkController.LinkChanged += LinkControllerLinkChanged;
                LinkController.LinkRemoved += LinkControllerLinkRemoved;
                LinkController.LinkAdded += LinkControllerLinkAdded;
            }

            // Each root task is wrapped in a new proxy; child proxies are created later, row by
            // row, in OnGanttChartNodeInserted.
            var proxies = new BindingList<ProjectTaskProxy>();
            for (Int32 i = 0; i < tasks.Count; i++)
            {
                proxies.Add(new ProjectTaskProxy(tasks[i]));
            }

            // Clearing the rows and the data source before assigning the new list makes the grid
            // rebuild all rows, raising OnNodeInserted for each and so refilling the bar map.
            ganttChart.Grid.RootNodes.Clear();
            ganttChart.Grid.RootNodes_DataSource = null;
            ganttChart.Grid.RootNodes_DataSource = proxies;

            // Copies the tree's expansion to every row, including the sub-rows just created.
            UpdateTaskExpansion();

            ganttChart.Grid.Refresh();
            ganttChart.Grid.Invalidate();

            // All grid columns are collapsed and the first kept 5 pixels wide, matching the
            // 5-pixel grid of HideWeiredStuff; BeginPrint widens them only while printing.
            for (Int32 i = 0; i < ganttChart.Grid.Columns.Count; i++)
            {
                ganttChart.Grid.Columns.SetWidth(i, 0);
            }
            ganttChart.Grid.Columns[0].Width = 5;

            SetCalendarEntries();

            // Rescaling turns off multi-select, sets MinSpan for the current width, focuses the
            // whole project and then extends that view if needed.
            if (rescale)
            {
                ganttChart.Grid.GridStructure.MultiSelect = false;
                CalculateMinSpanSize();
                FocusCurrentProject(false);
                FocusCurrentProject(true);
            }
        }

        /// <summary>
        /// Sets every row, from the roots down, to the expansion of its node in the tree.
        /// </summary>
        public void UpdateTaskExpansion()
        {
            UpdateTaskExpansion(ganttChart.Grid.RootNodes, true);
        }

        private static void OnDateScalerMouseUp(Object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// The chart is told not to move the bar itself; the drag is rounded to whole days and
        /// applied to the task through the proxy, for example a drag of 2.6 days moves the start by
        /// 3 days. The bar then follows from task data, which ProjectTaskConrollerTaskChanged
        /// copies into it.
        /// </summary>
        private static void OnGanttChart_OnTimeItem_Move(Gantt gantt, TimeItemEventArgs e)
        {
            e.Allow = false;
            var span = (Int32) Math.Round(e.Diff.TotalDays);
            var item = (ProjectTaskProxy) e.TimeItem.ListItemWhenDataBound();
            item.SetStartDate(e.TimeItem.Start.AddDays(span), true);
        }

        /// <summary>
        /// Same as a move but for dragging the left edge; the proxy gets false as second argument
        /// where a move passes true.
        /// </summary>
        private static void OnGanttChart_OnTimeItem_StartChange(Gantt gantt, TimeItemEventArgs e)
        {
            e.Allow = false;
            var span = (Int32) Math.Round(e.Diff.TotalDays);
            var item = (ProjectTaskProxy) e.TimeItem.ListItemWhenDataBound();
            item.SetStartDate(e.TimeItem.Start.AddDays(span), false);
        }

        /// <summary>
        /// Right edge drag: the new finish is the rounded day count added to the stop, or to the
        /// start when the bar has no stop value (DateTime.MinValue).
        /// </summary>
        private static void OnGanttChart_OnTimeItem_StopValueResize(Gantt gantt, TimeItemEventArgs e)
        {
            e.Allow = false;
            var span = (Int32) Math.Round(e.Diff.TotalDays);
            var item = (ProjectTaskProxy) e.TimeItem.ListItemWhenDataBound();

            item.SetFinishDate(e.TimeItem.Stop == DateTime.MinValue
                                   ? e.TimeItem.Start.AddDays(span)
                                   : e.TimeItem.Stop.AddDays(span));
        }

        /// <summary>
        /// Maps the task link type to the chart's arrow style; any type other than the three
        /// listed, including FinishToStart, is drawn finish to start.
        /// </summary>
        private static void SetTimeItemLinkStyle(TimeItemLink timeItemLink, ReferenceType linkType)
        {
            switch (linkType)
            {
                case ReferenceType.StartToStart:
                    timeItemLink.TimeItemLinkStyle = TimeItemLinkStyle.LinkStart_Start;
                    break;
                case ReferenceType.StartToFinish:
                    timeItemLink.TimeItemLinkStyle = TimeItemLinkStyle.LinkStart_Finish;
                    break;
                case ReferenceType.FinishToFinish:
                    timeItemLink.TimeItemLinkStyle = TimeItemLinkStyle.LinkFinish_Finish;
                    break;
                default:
                    timeItemLink.TimeItemLinkStyle = TimeItemLinkStyle.LinkFinish_Start;
                    break;
            }
        }

        /// <summary>
        /// Adds one calendar day as an orange hatched entry in the time area only, not in the date
        /// scaler; layouts with BlockedTimeShow draw it.
        /// </summary>
        private void AddCalenderDay(DateTime date)
        {
            ganttChart.Calendars[0].CalendarEntries.Add(new CalendarEntry(date, date.AddDays(1))
                                                            {
                                                                DrawInDateScaler = false,
                                                                BrushKind = CalendarBrushKind.OwnColour,
                                                                HatchStyle = HatchStyle.DarkVertical,
                                                                Color = Color.Orange
                                                            });
        }

        /// <summary>
        /// Adds an unbound grid column whose DataSourceColumn names the proxy property to show.
        /// Position, decimal and integer columns use the right-aligned cell layout; the other
        /// properties are set on the column after it has been added.
        /// </summary>
        private void AddColumn(String dataSourceColumn, Type dataSourceColumnType, String title, CellType cellType,
            Int32 width)
        {
            var col = new GridColumn
                          {
                              AllowMove = false,
                              AllowResize = false,
                              ColumnDerivedFromDS = false,
                              DataSourceColumn = dataSourceColumn,
                              DataSourceColumnType = dataSourceColumnType,
                              Hide = false,
                              LayoutName = "Default"
                          };

            // The declared type decides alignment, so columns declared as Decimal are right
            // aligned whatever cell type they display.
            if (dataSourceColumn == "Position" || dataSourceColumnType == typeof (Decimal) ||
                dataSourceColumnType == typeof (Int32))
            {
                col.LayoutName = "RightAligned";
            }

            ganttChart.Grid.Columns.Add(col);
            ganttChart.Grid.Columns[ganttChart.Grid.Columns.Count - 1].ReadOnly = false;
            ganttChart.Grid.Columns[ganttChart.Grid.Columns.Count - 1].Title = title;
            ganttChart.Grid.Columns[ganttChart.Grid.Columns.Count - 1].Tree = false;
            ganttChart.Grid.Columns[ganttChart.Grid.Columns.Count - 1].Type = cellType;
            ganttChart.Grid.Columns[ganttChart.Grid.Columns.Count - 1].Width = width;
        }

        /// <summary>
        /// Draws one task link between the bars of its predecessor and successor. A drawing already
        /// bound to the same link object is dropped first, so adding a link twice does not
        /// duplicate it. Nothing is drawn while either task lacks a bar.
        /// </summary>
        private void AddProjectTaskLink(ProjectTaskLink link)
        {
            if (link != null)
            {
                TimeItemLink linkToCheck = GetTimeItemLink(link);

                if (linkToCheck != null)
                {
                    ganttChart.TimeItemLinks.DropLink(linkToCheck);
                }

                TimeItem startItem = GetTimeItemByProjectTask(link.PredecessorGuid);
                TimeItem endItem = GetTimeItemByProjectTask(link.SuccessorGuid);
                if (startItem != null && endItem != null)
                {
                    TimeItemLink timeItemLink = ganttChart.TimeItemLinks.AddLink(startItem, endItem);

                    // The link object is stored on the drawing; GetTimeItemLink finds drawings by
                    // this reference and the link handlers read it back.
                    timeItemLink.UserReference = link;

                    SetTimeItemLinkStyle(timeItemLink, link.ReferenceType);
                }
            }
        }

        /// <summary>
        /// Prepares the chart for a print run: columns are laid out from CurrentTemplate, the print
        /// range is chosen, and the range per page is computed. The preview may run this more than
        /// once, so the page counters are reset each time.
        /// </summary>
        private void BeginPrint(Object sender, PrintEventArgs e)
        {
            isPrinting = true;

            if (RefreshPrintColumns != null)
            {
                RefreshPrintColumns(this, new EventArgs());
            }

            // The screen's fish-eye state is saved before the preview's choice is applied;
            // EndPrint restores it.
            fishEyeWasDisplayed = ShowFishEye;

            // Page labeling starts again at row 1, page 'a'.
            activeCounter = 1;
            verticalIndex = 97;

            ShowFishEye = previewForm.ShowFishEye;

            // With FocusProject the range shown when PrintGantt opened is printed; otherwise the
            // chart is focused on the whole project and that range is printed.
            if (previewForm.FocusProject)
            {
                printStartDate = initialPrintStartDate;
                printFinishDate = initialPrintFinishDate;

                ganttChart.DateScaler.StartTime = printStartDate;
                ganttChart.DateScaler.StopTime = printFinishDate;
            }
            else
            {
                FocusCurrentProject(false);
                printStartDate = ganttChart.DateScaler.StartTime;
                printFinishDate = ganttChart.DateScaler.StopTime;
            }

            // Each horizontal page covers an equal share, for example 60 days over 3 pages gives
            // 20 days per page.
            TimeSpan span = printFinishDate - printStartDate;

            timeTicks = span.Ticks/previewForm.PageCount;
            baseTicks = 0;

            Int32 width = 0;

            // The grid is shrunk first so columns can be reordered and widened before the final
            // width is set.
            ganttChart.GridWidth = 5;

            Int32 columnIndex = 0;

            // Columns are applied in template order: hidden ones get width 0 and are hidden, and
            // each visible one is moved to the next front position so the printed order follows
            // the template.
            for (Int32 i = 0; i < CurrentTemplate.TemplateItem.Columns.Count; i++)
            {
                var key = CurrentTemplate.TemplateItem.Columns[i].ColumnKey;

                GridColumn col = GetColumByKey(key);
                if (col != null)
                {
                    ganttChart.Grid.Columns.SetWidth(col.Index,
                                                     !CurrentTemplate.TemplateItem.Columns[key].ColumnVisible
                                                         ? 0
                                                         : CurrentTemplate.TemplateItem.Columns[key].ColumnWidth);
                    col.Hide = !CurrentTemplate.TemplateItem.Columns[key].ColumnVisible;

                    // One pixel is added per visible column, for example widths 40 and 150 sum to
                    // 192, and the grid then gets 197 pixels with the 5-pixel base.
                    width += CurrentTemplate.TemplateItem.Columns[key].ColumnVisible
                                 ? CurrentTemplate.TemplateItem.Columns[key].ColumnWidth + 1
                                 : 0;

                    if (CurrentTemplate.TemplateItem.Columns[key].ColumnVisible)
                    {
                        ganttChart.Grid.Columns.Move(col.Index, columnIndex);
                        columnIndex++;
                    }
                }
            }

            ganttChart.GridWidth = width + 5;

            // The header is shown only while printing; EndPrint hides it again, and PrintInit
            // prepares the chart for the PrintPage calls.
            ganttChart.Grid.HasHeader = true;
            ganttChart.PrintInit(null);
        }

        /// <summary>
        /// Sets MinSpan to one day per 32 pixels of time area width, for example 640 pixels gives
        /// 20 days, and zooming to hours; each value is assigned only when it differs.
        /// </summary>
        private void CalculateMinSpanSize()
        {
            var span = new TimeSpan(ganttChart.TimeItemArea.Width/32, 0, 0, 0, 0);

            if (ganttChart.DateScaler.MinSpan != span)
            {
                ganttChart.DateScaler.MinSpan = span;
            }

            if (ganttChart.DateScaler.ZoomIntoResolution != NonLinearTime.TimeResolution.Hours)
            {
                ganttChart.DateScaler.ZoomIntoResolution = NonLinearTime.TimeResolution.Hours;
            }
        }

        /// <summary>
        /// Changes only the link object's type; the drawn arrow style is set elsewhere, by
        /// SetTimeItemLinkStyle in LinkControllerLinkChanged. Nothing happens unless both the chart
        /// and this control have a selected link.
        /// </summary>
        private void ChangeCurrentLinkType(ReferenceType type)
        {
            if (ganttChart.TimeItemLinks.SelectedLink != null && selectedLink != null)
            {
                var projectTaskLink = selectedLink.UserReference as ProjectTaskLink;
                if (projectTaskLink != null)
                {
                    projectTaskLink.ReferenceType = type;
                }
            }
        }

        /// <summary>
        /// Defines the two cell layouts AddColumn refers to by name; the first one, "Default", also
        /// gives RowHeight its 20 pixels.
        /// </summary>
        private void CreateCellLayouts()
        {
            ganttChart.Grid.CellLayouts.Add(new CellLayout());
            ganttChart.Grid.CellLayouts[ganttChart.Grid.CellLayouts.Count - 1].MinHeight = 20;
            ganttChart.Grid.CellLayouts[ganttChart.Grid.CellLayouts.Count - 1].HorzAlign = StringAlignment.Near;
            ganttChart.Grid.CellLayouts[ganttChart.Grid.CellLayouts.Count - 1].Name = "Default";
            ganttChart.Grid.CellLayouts[ganttChart.Grid.CellLayouts.Count - 1].VertAlign = StringAlignment.Center;

            ganttChart.Grid.CellLayouts.Add(new CellLayout());
            ganttChart.Grid.CellLayouts[ganttChart.Grid.CellLayouts.Count - 1].MinHeight = 20;
            ganttChart.Grid.CellLayouts[ganttChart.Grid.CellLayouts.Count - 1].HorzAlign = StringAlignment.Far;
            ganttChart.Grid.CellLayouts[ganttChart.Grid.CellLayouts.Count - 1].Name = "RightAligned";
            ganttChart.Grid.CellLayouts[ganttChart.Grid.CellLayouts.Count - 1].VertAlign = StringAlignment.Center;
        }

        /// <summary>
        /// Defines all grid columns. Each data source name must match a proxy property, and
        /// BeginPrint finds columns by the template's ColumnKey through GetColumByKey, so keys and
        /// these names must agree.
        /// </summary>
        private void CreateColumns()
        {
            ganttChart.Grid.Columns.Clear();
            AddColumn("Position", typeof (String), "Pos", CellType.String, 40);
            AddColumn("PspCode", typeof (String), "PSP", CellType.String, 40);
            AddColumn("Name", typeof (String), "Vorgang", CellType.String, 150);
            // The name column is the one that draws the tree indentation and expand buttons.
            ganttChart.Grid.Columns[ganttChart.Grid.Columns.Count - 1].Tree = true;
            AddColumn("EffortMDFormatted", typeof (Decimal), "Aufw. PT.", CellType.String, 40);
            AddColumn("EffortHFormatted", typeof (Decimal), "Aufw. St", CellType.String, 40);
            AddColumn("CostsFormatted", typeof (Decimal), "Kosten", CellType.String, 40);
            AddColumn("PriceFormatted", typeof (Decimal), "Preise", CellType.String, 40);
            AddColumn("AutoCalc", typeof (Boolean), "AB", CellType.CheckBox, 40);
            AddColumn("BudgetExpenseSum", typeof (Decimal), "Ausgaben", CellType.String, 40);
            AddColumn("BudgetIncomeSum", typeof (Decimal), "Einnahmen", CellType.String, 40);
            AddColumn("Duration", typeof (Int32), "Dauer", CellType.String, 40);
            AddColumn("DurationType", typeof (String), "DauerTyp", CellType.String, 40);
            AddColumn("StartDate", typeof (DateTime), "Anfang", CellType.DateTime, 70);
            AddColumn("FinishDate", typeof (DateTime), "Ende", CellType.DateTime, 70);
            AddColumn("ConstraintType", typeof (String), "Bedingung", CellType.String, 40);
            AddColumn("BookedMDFormatted", typeof (Decimal), "Gebucht (PT)", CellType.String, 40);
            AddColumn("BookedHFormatted", typeof (Decimal), "Gebucht (St)", CellType.String, 40);
            AddColumn("TaskType", typeof (String), "VA", CellType.String, 40);
            AddColumn("Number", typeof (String), "V.Nr", CellType.String, 40);
            AddColumn("Active", typeof (Boolean), "Aktiv", CellType.CheckBox, 40);
            AddColumn("WarnOverBooked", typeof (Boolean), "WÜ", CellType.CheckBox, 40);
            AddColumn("DisableOverBooked", typeof (Boolean), "DÜ", CellType.CheckBox, 40);
            AddColumn("EMailsInactive", typeof (Boolean), "WV", CellType.CheckBox, 40);
            AddColumn("EffortEstimated", typeof (Boolean), "Ag", CellType.CheckBox, 40);
            AddColumn("LongName", typeof (String), "Bezeichnung", CellType.String, 100);
            AddColumn("Successors", typeof (String), "Vorgänger", CellType.String, 63);
            AddColumn("Employees", typeof (String), "MA", CellType.String, 40);
            AddColumn("EmployeeShortCodes", typeof (String), "MA-K", CellType.String, 40);
            AddColumn("FGRGFormatted", typeof (Decimal), "FGRG", CellType.String, 40);
            AddColumn("FGRKFormatted", typeof (Decimal), "FGRK", CellType.String, 40);
            AddColumn("EarliestStartDate", typeof (Decimal), "Frühester Start", CellType.DateTime, 80);
            AddColumn("LatestStartDate", typeof (Decimal), "Spätester Start", CellType.DateTime, 80);
            AddColumn("EarliestFinishDate", typeof (Decimal), "Frühestes Ende", CellType.DateTime, 80);
            AddColumn("LatestFinishDate", typeof (Decimal), "Spätestes Ende", CellType.DateTime, 80);
            AddColumn("EmployeesWithEfford", typeof (String), "MAA", CellType.String, 40);
            AddColumn("EmployeeShortCodesWithEfford", typeof (String), "MA-KA", CellType.String, 40);
        }

        /// <summary>
        /// Builds every bar layout and registers it with the chart. Most variants are clones of the
        /// normal, group or milestone layout with other colors; the Accompanying pair uses ellipses
        /// with larger insets. All layouts snap start and stop to whole days and hatch holidays
        /// from Calendars[0].
        /// </summary>
        private void CreateTimeItemLayouts()
        {
            timeItemLayoutNormal = new TimeItemLayout
                                       {
                                           Name = "Normal",
                                           AllowChangeRow = false,
                                           SnapStartTime = new TimeSpan(1, 0, 0, 0, 0),
                                           SnapStopTime = new TimeSpan(1, 0, 0, 0, 0),
                                           AllowLinkReAssignStart = true,
                                           AllowLinkReAssignTarget = true,
                                           AllowLinkSelectionStart = true,
                                           AllowLinkSelectionTarget = true,
                                           AllowResizeEast = true,
                                           AllowResizeWest = true,
                                           AllowMove = true,
                                           TimeItemStyle = TimeItemStyle.Rectangle,
                                           BrushKind = BrushKind.HatchBrush,
                                           HatchStyle = HatchStyle.Percent50,
                                           Color = Color.SteelBlue,
                                           GradientColor = Color.DarkBlue,
                                           ExtraAddOnDraw = true,
                                           DrawDetailsEvenForVerySmallTimeItems = true,
                                           TopInset = 20,
                                           BottomInset = 20,
                                           BlockedTimeShow = true,
                                           BlockedTimeCalendar = ganttChart.Calendars[0]
                                       };

            ganttChart.TimeItemLayouts.Add(timeItemLayoutNormal);

            // Selected variants keep the behavior of their base layout and change only the colors.
            timeItemLayoutNormalSelected = timeItemLayoutNormal.CloneAndAddWithNewName("NormalSelected");

            timeItemLayoutNormalSelected.Color = Color.White;
            timeItemLayoutNormalSelected.GradientColor = Color.FromArgb(150, 150, 250);

            ganttChart.TimeItemLayouts.Add(timeItemLayoutNormalSelected);

            timeItemLayoutCritical = timeItemLayoutNormal.CloneAndAddWithNewName("Critical");
            timeItemLayoutCritical.Color = Color.Yellow;
            timeItemLayoutCritical.GradientColor = Color.Orange;
            ganttChart.TimeItemLayouts.Add(timeItemLayoutCritical);

            timeItemLayoutCriticalSelected = timeItemLayoutCritical.CloneAndAddWithNewName("CriticalSelected");
            timeItemLayoutCriticalSelected.Color = Color.White;
            timeItemLayoutCriticalSelected.GradientColor = Color.Yellow;

            ganttChart.TimeItemLayouts.Add(timeItemLayoutCriticalSelected);

            timeItemLayoutError = timeItemLayoutNormal.CloneAndAddWithNewName("Error");
            timeItemLayoutError.Color = Color.Red;
            timeItemLayoutError.GradientColor = Color.DarkRed;

            ganttChart.TimeItemLayouts.Add(timeItemLayoutError);

            timeItemLayoutErrorSelected = timeItemLayoutError.CloneAndAddWithNewName("ErrorSelected");
            timeItemLayoutErrorSelected.Color = Color.White;
            timeItemLayoutErrorSelected.GradientColor = Color.Red;

            ganttChart.TimeItemLayouts.Add(timeItemLayoutErrorSelected);

            timeItemLayoutAccompanying = timeItemLayoutNormal.CloneAndAddWithNewName("Accompanying");
            timeItemLayoutAccompanying.TimeItemStyle = TimeItemStyle.Ellipse;
            timeItemLayoutAccompanying.Color = Color.FromArgb(150, 150, 150);
            timeItemLayoutAccompanying.TopInset = 35;
            timeItemLayoutAccompanying.BottomInset = 35;

            ganttChart.TimeItemLayouts.Add(timeItemLayoutAccompanying);

            // The selected accompanying layout starts from NormalSelected, so it takes that
            // layout's colors before the ellipse shape and inset are applied.
            timeItemLayoutAccompanyingSelected =
                timeItemLayoutNormalSelected.CloneAndAddWithNewName("AccompanyingSelected");
            timeItemLayoutAccompanyingSelected.TimeItemStyle = TimeItemStyle.Ellipse;
            timeItemLayoutAccompanyingSelected.GradientColor = Color.FromArgb(150, 150, 150);
            timeItemLayoutAccompanyingSelected.TopInset = 35;
            timeItemLayoutAccompanyingSelected.BottomInset = 35;

            ganttChart.TimeItemLayouts.Add(timeItemLayoutAccompanyingSelected);

            // Group layouts are for tasks with children; they cannot be moved or resized, so a
            // parent bar changes only through its task data.
            timeItemLayoutGroup = new TimeItemLayout
                                      {
                                          Name = "Group",
                                          ExtraAddOnDraw = true,
                                          DrawDetailsEvenForVerySmallTimeItems = true,
                                          AllowChangeRow = false,
                                          SnapStartTime = new TimeSpan(1, 0, 0, 0, 0),
                                          SnapStopTime = new TimeSpan(1, 0, 0, 0, 0),
                                          AllowResizeEast = false,
                                          AllowResizeWest = false,
                                          AllowMove = false,
                                          TimeItemStyle = TimeItemStyle.Polygon,
                                          BrushKind = BrushKind.HatchBrush,
                                          Color = Color.DarkGray,
                                          GradientColor = Color.Black,
                                          TopInset = 20,
                                          BottomInset = 20,
                                          FrameColor = Color.Black,
                                          BlockedTimeShow = true,
                                          BlockedTimeCalendar = ganttChart.Calendars[0]
                                      };

            ganttChart.TimeItemLayouts.Add(timeItemLayoutGroup);

            timeItemLayoutGroupSelected = timeItemLayoutGroup.CloneAndAddWithNewName("GroupSelected");

            timeItemLayoutGroupSelected.Color = Color.White;
            timeItemLayoutGroupSelected.GradientColor = Color.DarkGray;

            ganttChart.TimeItemLayouts.Add(timeItemLayoutGroupSelected);

            timeItemLayoutGroupCritical = timeItemLayoutGroup.CloneAndAddWithNewName("GroupCritical");
            timeItemLayoutGroupCritical.Color = Color.Yellow;
            timeItemLayoutGroupCritical.GradientColor = Color.DarkGray;

            ganttChart.TimeItemLayouts.Add(timeItemLayoutGroupCritical);

            timeItemLayoutGroupCriticalSelected =
                timeItemLayoutGroupSelected.CloneAndAddWithNewName("GroupCriticalSelected");
            timeItemLayoutGroupCriticalSelected.Color = Color.White;
            timeItemLayoutGroupCriticalSelected.GradientColor = Color.Yellow;
            ganttChart.TimeItemLayouts.Add(timeItemLayoutGroupCriticalSelected);

            // Milestones draw image 0 of the image list set in InitializeLayout at a fixed 16
            // pixels; they can be moved but not resized.
            timeItemLayoutMileStone = new TimeItemLayout
                                          {
                                              ExtraAddOnDraw = true,
                                              DrawDetailsEvenForVerySmallTimeItems = true,
                                              Name = "Milestone",
                                              AllowChangeRow = false,
                                              SnapStartTime = new TimeSpan(1, 0, 0, 0),
                                              SnapStopTime = new TimeSpan(1, 0, 0, 0),
                                              AllowLinkReAssignStart = true,
                                              AllowLinkReAssignTarget = true,
                                              AllowLinkSelectionStart = true,
                                              AllowLinkSelectionTarget = true,
                                              TimeItemStyle = TimeItemStyle.Image,
                                              BrushKind = BrushKind.FillColor,
                                              Color = Color.DarkBlue,
                                              AllowResizeEast = false,
                                              AllowResizeWest = false,
                                              AllowMove = true,
                                              ImageIndex = 0,
                                              TopInset = 22,
                                              BottomInset = 22,
                                              FrameColor = Color.Black,
                                              FixedSize = 16,
                                              FixedSizeUse = true,
                                              BlockedTimeShow = true,
                                              BlockedTimeCalendar = ganttChart.Calendars[0]
                                          };

            ganttChart.TimeItemLayouts.Add(timeItemLayoutMileStone);

            timeItemLayoutMileStoneSelected = timeItemLayoutMileStone.CloneAndAddWithNewName("MilestoneSelected");
            timeItemLayoutMileStoneSelected.Color = Color.LightBlue;
            ganttChart.TimeItemLayouts.Add(timeItemLayoutMileStoneSelected);

            timeItemLayoutMileStoneCritical = timeItemLayoutMileStone.CloneAndAddWithNewName("MilestoneCritical");
            timeItemLayoutMileStoneCritical.Color = Color.Orange;
            ganttChart.TimeItemLayouts.Add(timeItemLayoutMileStoneCritical);

            timeItemLayoutMileStoneCriticalSelected =
                timeItemLayoutMileStone.CloneAndAddWithNewName("MilestoneCriticalSelected");
            timeItemLayoutMileStoneCriticalSelected.Color = Color.Yellow;
            ganttChart.TimeItemLayouts.Add(timeItemLayoutMileStoneCriticalSelected);

            timeItemLayoutMileStoneError = timeItemLayoutMileStone.CloneAndAddWithNewName("MilestoneError");
            timeItemLayoutMileStoneError.Color = Color.Red;
            ganttChart.TimeItemLayouts.Add(timeItemLayoutMileStoneError);

            timeItemLayoutMileStoneErrorSelected = timeItemLayoutMileStone.CloneAndAddWithNewName("MilestoneErrorSelected");
            timeItemLayoutMileStoneErrorSelected.Color = Color.Red;
            ganttChart.TimeItemLayouts.Add(timeItemLayoutMileStoneErrorSelected);
        }

        /// <summary>
        /// Shows a hint while the mouse is inside the fish-eye band of the date scaler and fish eye
        /// is on; it is set only when none is set yet, so it is not reshown on every move. Outside
        /// the band the hint is removed.
        /// </summary>
        private void DateScalerMouseMove(Object sender, MouseEventArgs e)
        {
            String toolTipString = "Shift gedrückt halten zum verschieben" + Environment.NewLine +
                                   "Alt gedr+ckt halten zum vergrössern";

            if (e.X > ganttChart.DateScaler.FishEyeLow && e.X < ganttChart.DateScaler.FishEyeHigh && ShowFishEye)
            {
                if (ganttToolTip.GetToolTip(ganttChart.DateScaler) == String.Empty)
                {
                    ganttToolTip.SetToolTip(ganttChart.DateScaler, toolTipString);
                    ganttToolTip.Show(toolTipString, this);
                }
            }
            else if (showsFisheyeToolTip || ganttToolTip.GetToolTip(ganttChart.DateScaler) != String.Empty)
            {
                showsFisheyeToolTip = false;
                ganttToolTip.SetToolTip(ganttChart.DateScaler, String.Empty);
                ganttToolTip.Hide(this);
            }
        }

        /// <summary>
        /// Reacts to any change of the scale. Off print it recalculates MinSpan and stretches the
        /// stop so at least TimeItemArea.Width/32 days stay visible; while printing MinSpan is
        /// pinned to one day. ProjectAutoSize is turned off during this work and then set back,
        /// which reruns the project extension when it was on.
        /// </summary>
        private void DateScaler_OnScaleChangeEvent(Object sender, EventArgs e)
        {
            Boolean pas = ProjectAutoSize;

            ProjectAutoSize = false;

            if (!isPrinting)
            {
                CalculateMinSpanSize();

                DateTime target = ganttChart.DateScaler.StartTime +
                                  new TimeSpan(ganttChart.TimeItemArea.Width/32, 0, 0, 0, 0);

                if (target.AddTicks(ganttChart.DateScaler.MinSpan.Ticks*-1).Date > ganttChart.DateScaler.StopTime.Date)
                {
                    ganttChart.DateScaler.StopTime = target.Date;
                }
            }
            else
            {
                if (ganttChart.DateScaler.MinSpan != new TimeSpan(1, 0, 0, 0))
                {
                    ganttChart.DateScaler.MinSpan = new TimeSpan(1, 0, 0, 0);
                }
            }

            ProjectAutoSize = pas;
        }

        /// <summary>
        /// Deletes the focused bar's task after a yes/no question whose default answer is No. The
        /// CanDelete check is made on the tree's selected task, not on the focused bar's task.
        /// </summary>
        private void DeleteCurrentTask()
        {
            if (ganttChart.FocusedTimeItem != null)
            {
                var projectTask = (ProjectTaskProxy) ganttChart.FocusedTimeItem.ListItemWhenDataBound();
                if (projectTask != null && tree.SelectedTask.CanDelete)
                {
                    if (
                        MessageBox.Show(this, "Wollen Sie diesen Vorgang wirklich löschen ?", "Löschabfrage",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) ==
                        DialogResult.Yes)
                    {
                        projectTask.Delete();
                    }
                }
            }
        }

        /// <summary>
        /// Uses the whole time item area as drawing limit.
        /// </summary>
        private void DrawTimeItem(TimeItem item, Rectangle rect, Graphics g)
        {
            DrawTimeItem(item, rect, g, ganttChart.TimeItemArea.Size);
        }

        /// <summary>
        /// Paints a 5-pixel booked-time strip in the middle of a bar when ShowBookedTimes is on and
        /// the task has booked time. The strip is red when booked hours exceed effort hours and
        /// light green otherwise.
        /// </summary>
        private void DrawTimeItem(TimeItem item, Rectangle rect, Graphics g, Size total)
        {
            if (!ShowBookedTimes)
            {
                return;
            }

            var projectTask = (ProjectTaskProxy) item.ListItemWhenDataBound();

            if (projectTask != null && (projectTask.BookedTime > 0))
            {
                Int32 width;
                // The strip covers the booked share of the bar, for example a 200-pixel bar at 40
                // percent gives 80 pixels; a negative percent paints the full width.
                if (projectTask.BookedPercent >= 0)
                {
                    width = (item.RawRect().Width*projectTask.BookedPercent)/100;
                }
                else
                {
                    width = item.RawRect().Width;
                }

                // Only bars whose left edge lies inside the drawing width, after pixel 0, get a
                // strip.
                if ((rect.X > 0) && (rect.X <= total.Width))
                {
                    if (width + rect.X > total.Width)
                    {
                        width = width + rect.X - total.Width;
                    }

                    g.FillRectangle(
                        projectTask.BookedH > projectTask.EffortH ? Brushes.Red : Brushes.LightGreen,
                        new RectangleF(rect.X, rect.Y + rect.Height/2 - 2, width, 5));
                }
            }
        }

        /// <summary>
        /// Removes the selected link through the link controller; its LinkRemoved event then drops
        /// the drawing. Links without a task link object are left alone.
        /// </summary>
        private void DropCurrentLink()
        {
            if (ganttChart.TimeItemLinks.SelectedLink != null)
            {
                var linkTo = ganttChart.TimeItemLinks.SelectedLink.UserReference as ProjectTaskLink;
                if (linkTo != null)
                {
                    LinkController.RemoveLink(linkTo);
                }
            }
        }

        /// <summary>
        /// Removes all links leaving and all links entering the focused bar through DropLink.
        /// </summary>
        private void DroppAllLinksOfCurrentTasks()
        {
            if (ganttChart.FocusedTimeItem != null)
            {
                foreach (TimeItemLink timeItemLink in ganttChart.TimeItemLinks.GetLinksFromStart(
                    ganttChart.FocusedTimeItem))
                {
                    DropLink(timeItemLink);
                }

                foreach (TimeItemLink timeItemLink in ganttChart.TimeItemLinks.GetLinksFromTarget(
                    ganttChart.FocusedTimeItem))
                {
                    DropLink(timeItemLink);
                }
            }
        }

        /// <summary>
        /// A task's link is removed through the link controller, whose LinkRemoved handler drops
        /// the drawing; any other link is only dropped from the chart.
        /// </summary>
        private void DropLink(TimeItemLink timeItemLink)
        {
            var projectTaskLink = timeItemLink.UserReference as ProjectTaskLink;
            if (projectTaskLink != null)
            {
                LinkController.RemoveLink(projectTaskLink);
            }
            else
            {
                timeItemLink.DropLink();
            }
        }

        /// <summary>
        /// Opens the main window's link form for the highlighted link; it does nothing without a
        /// highlighted link or task link object.
        /// </summary>
        private void EditCurrentLink()
        {
            if (selectedLink == null)
            {
                return;
            }

            var projectTaskLink = selectedLink.UserReference as ProjectTaskLink;

            if (projectTaskLink == null)
            {
                return;
            }

            App.MyMainWindow.ShowFormProjectTaskLink(projectTaskLink);
        }

        /// <summary>
        /// Undoes BeginPrint: ends chart printing, restores the screen's fish-eye state, collapses
        /// the grid to its 5-pixel screen form and hides the header.
        /// </summary>
        private void EndPrint(Object sender, PrintEventArgs e)
        {
            ganttChart.PrintEnd();

            ShowFishEye = fishEyeWasDisplayed;

            ganttChart.Grid.Columns.SetWidth(0, 5);

            for (Int32 i = 1; i < ganttChart.Grid.Columns.Count - 1; i++)
            {
                ganttChart.Grid.Columns.SetWidth(i, 0);
            }
            ganttChart.GridWidth = 5;

            ganttChart.Grid.HasHeader = false;

            isPrinting = false;
        }

        /// <summary>
        /// Expands or collapses every row that has a bar, then makes sure the first root row is
        /// expanded, so collapsing all still shows the project's top level. It needs at least one
        /// root row.
        /// </summary>
        private void ExpandAllTasks(Boolean expand)
        {
            foreach (KeyValuePair<Guid, TimeItem> kv in projectTaskGuidToTimeItem)
            {
                if (kv.Value.GanttRow != null)
                {
                    ExpandTask(kv.Value.GanttRow.GridNode, expand);
                }
            }

            ExpandTask(ganttChart.Grid.RootNodes[0], true);
        }

        /// <summary>
        /// Toggles the expansion of the focused bar's row.
        /// </summary>
        private void ExpandTask()
        {
            if (ganttChart.FocusedTimeItem != null)
            {
                ExpandTask(ganttChart.FocusedTimeItem.GanttRow.GridNode,
                           !ganttChart.FocusedTimeItem.GanttRow.GridNode.Expanded);
            }
        }

        private void ExpandTask(Boolean expand)
        {
            if (ganttChart.FocusedTimeItem != null)
            {
                ExpandTask(ganttChart.FocusedTimeItem.GanttRow.GridNode, expand);
            }
        }

        /// <summary>
        /// Changes a row's expansion and raises ExpansionChanged only when the state really
        /// changes, so the host can mirror it in its tree.
        /// </summary>
        private void ExpandTask(GridNode node, Boolean expanded)
        {
            if (node != null)
            {
                var nodeEventArgs = new NodeEventArgs();
                nodeEventArgs.GridNode = node;

                if (nodeEventArgs.GridNode.Expanded != expanded)
                {
                    nodeEventArgs.GridNode.Expanded = expanded;

                    if (ExpansionChanged != null)
                    {
                        ExpansionChanged(this, nodeEventArgs);
                    }
                }
            }
        }

        /// <summary>
        /// Moves the view around the focused bar, or around the tree's selected task when no bar is
        /// focused. The padding comes from the project span in tasks[0] as in FocusCurrentProject,
        /// and a short view is widened to TimeItemArea.Width/32 days.
        /// </summary>
        private void FocusCurrentTask()
        {
            DateTime prjStart = DateTime.Now;
            DateTime prjEnd = DateTime.Now;
            TimeSpan target;
            Int32 monthContains;
            if (tasks != null && tasks.Count > 0)
            {
                prjStart = tasks[0].StartDate ?? DateTime.Now;
                prjEnd = tasks[0].FinishDate ?? DateTime.Now.AddMonths(1);
            }

            target = new TimeSpan(ganttChart.TimeItemArea.Width/32, 0, 0, 0, 0);
            monthContains = (prjEnd - prjStart).Days/30 + 1;

            if (ganttChart.FocusedTimeItem != null)
            {
                var focusPeriodStart = ganttChart.FocusedTimeItem.Start.AddDays(monthContains*-1);

                var focusPeriodEnd = ganttChart.FocusedTimeItem.Stop.AddDays(monthContains < 30
                                                                                 ? monthContains + 1
                                                                                 : monthContains);

                // The width check uses the span displayed before the change, not the new focus
                // period.
                TimeSpan displaySpan = ganttChart.DateScaler.StopTime - ganttChart.DateScaler.StartTime;
                if (displaySpan < target)
                {
                    focusPeriodEnd = focusPeriodStart + target;
                }

                SetDateDisplayRange(focusPeriodStart, focusPeriodEnd);
            }
            else
            {
                if (tree.SelectedTask != null)
                {
                    if (tree.SelectedTask.StartDate != null)
                    {
                        // Each side is set only when the task has that date; the other side keeps
                        // its current value.
                        ganttChart.DateScaler.StartTime = tree.SelectedTask.StartDate.Value.AddDays(monthContains*-1);
                    }

                    if (tree.SelectedTask.FinishDate != null)
                    {
                        ganttChart.DateScaler.StopTime = tree.SelectedTask.FinishDate.Value.AddDays(
                            monthContains < 30 ? monthContains + 1 : monthContains);
                    }

                    TimeSpan ts = ganttChart.DateScaler.StopTime - ganttChart.DateScaler.StartTime;
                    DateTime start = ganttChart.DateScaler.StartTime;
                    DateTime end = ganttChart.DateScaler.StopTime;

                    if (ts < target)
                    {
                        end = start + target;
                    }

                    SetDateDisplayRange(start, end);
                }
            }
        }

        /// <summary>
        /// Both drawing hooks route to DrawTimeItem so the booked-time strip is painted over the
        /// library's bar.
        /// </summary>
        private void GanttChart_OnTimeItem_DrawRectOverride(Gantt gantt, TimeItemEventArgs e)
        {
            if (e.TimeItem != null)
            {
                DrawTimeItem(e.TimeItem, e.Rect, gantt.TimeItemArea.Graphics);
            }
        }

        /// <summary>
        /// The chart does not create the link itself; the controller's TryAddLink decides, and its
        /// LinkAdded event draws the link. When an existing link was dragged to a new end and the
        /// new link is accepted, the old one is removed through the controller.
        /// </summary>
        private void GanttChart_OnTimeItem_LinkCreate(Gantt gantt, TimeItemEventArgs e)
        {
            e.Allow = false;

            var pSource = e.TimeItem.ListItemWhenDataBound() as ProjectTaskProxy;
            var pTarget = e.LinkTargetTimeItem.ListItemWhenDataBound() as ProjectTaskProxy;

            if (pSource != null && pTarget != null)
            {
                if (LinkController.TryAddLink(pSource.Guid, pTarget.Guid))
                {
                    if (e.LinkUnderEdit != null)
                    {
                        var result = e.LinkUnderEdit.UserReference as ProjectTaskLink;
                        LinkController.RemoveLink(result);
                    }
                }
            }
        }

        private void GanttChart_OnTimeItem_UserDraw(Gantt gantt, TimeItemEventArgs e)
        {
            if (e.TimeItem != null)
            {
                DrawTimeItem(e.TimeItem, e.Rect, ganttChart.TimeItemArea.Graphics);
            }
        }

        /// <summary>
        /// Finds a grid column by its data source name with a linear search; returns null when none
        /// matches.
        /// </summary>
        private GridColumn GetColumByKey(String key)
        {
            foreach (GridColumn c in ganttChart.Grid.Columns)
            {
                if (c.DataSourceColumn == key)
                {
                    return c;
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the grid row of a task's bar, or null when the bar, its Gantt row or its grid
        /// node is missing.
        /// </summary>
        private GridNode GetGantNodeByProjectTask(Guid projectTaskGuid)
        {
            TimeItem timeView = GetTimeItemByProjectTask(projectTaskGuid);

            if (timeView == null || timeView.GanttRow == null || timeView.GanttRow.GridNode == null)
            {
                return null;
            }

            return timeView.GanttRow.GridNode;
        }

        /// <summary>
        /// TryGetValue leaves the result null for an unknown Guid.
        /// </summary>
        private TimeItem GetTimeItemByProjectTask(Guid projectTaskGuid)
        {
            TimeItem ti;
            projectTaskGuidToTimeItem.TryGetValue(projectTaskGuid, out ti);

            return ti;
        }

        /// <summary>
        /// Chooses a bar layout. Tasks with children get a group layout, critical only when not the
        /// root and the critical path is shown. Milestones and normal or external tasks check a CPM
        /// conflict first, then the critical flag, so a critical milestone with a conflict shows as
        /// an error. Accompanying tasks look their layout up by name, and any other type gets the
        /// normal layout.
        /// </summary>
        private TimeItemLayout GetTimeItemLayout(ProjectTaskProxy task, Boolean selected)
        {
            if (task.HasChilds)
            {
                if (task.IsCritical && !task.IsRoot && showCriticalPath)
                {
                    return selected ? timeItemLayoutGroupCriticalSelected : timeItemLayoutGroupCritical;
                }
                return selected ? timeItemLayoutGroupSelected : timeItemLayoutGroup;
            }
            switch (task.TaskTypeEnum)
            {
                case ProjectTaskType.Milestone:

                    if (task.HasCpmConflict && showCriticalPath)
                    {
                        return selected ? timeItemLayoutMileStoneErrorSelected : timeItemLayoutMileStoneError;
                    }
                    if (task.IsCritical && showCriticalPath)
                    {
                        return selected
                                   ? timeItemLayoutMileStoneCriticalSelected
                                   : timeItemLayoutMileStoneCritical;
                    }
                    return selected ? timeItemLayoutMileStoneSelected : timeItemLayoutMileStone;

                case ProjectTaskType.Normal:
                case ProjectTaskType.Extern:
                    if (task.HasCpmConflict && showCriticalPath)
                    {
                        return selected ? timeItemLayoutErrorSelected : timeItemLayoutError;
                    }
                    if (task.IsCritical && showCriticalPath)
                    {
                        return selected ? timeItemLayoutCriticalSelected : timeItemLayoutCritical;
                    }
                    return selected ? timeItemLayoutNormalSelected : timeItemLayoutNormal;

                case ProjectTaskType.Accompanying:
                    return ganttChart.TimeItemLayouts.GetFromName(selected ? "AccompanyingSelected" : "Accompanying");
            }
            return timeItemLayoutNormal;
        }

        /// <summary>
        /// Finds the drawing of a task link by reference to its stored UserReference; returns null
        /// when the link is not drawn.
        /// </summary>
        private TimeItemLink GetTimeItemLink(ProjectTaskLink projectTaskLink)
        {
            for (Int32 i = 0; i < ganttChart.TimeItemLinks.Count; i++)
            {
                if (ReferenceEquals(ganttChart.TimeItemLinks[i].UserReference, projectTaskLink))
                {
                    return ganttChart.TimeItemLinks[i];
                }
            }

            return null;
        }

        /// <summary>
        /// Detaches the grid's node scrollbar and docks it right so VerticalScrollbar can be placed
        /// by the host, and hides the splitter and header with a 5-pixel grid, leaving only the
        /// time area visible.
        /// </summary>
        private void HideWeiredStuff()
        {
            ganttChart.Grid.ScrollbarNodes.Parent = null;
            ganttChart.Grid.ScrollbarNodes.Dock = DockStyle.Right;
            ganttChart.Splitter.Visible = false;
            ganttChart.Grid.HasHeader = false;
            ganttChart.GridWidth = 5;
        }

        /// <summary>
        /// Image 0 of this list is the milestone icon that the milestone layouts draw.
        /// </summary>
        private void InitializeLayout()
        {
            ganttChart.ImageList = new ImageList();
            ganttChart.ImageList.Images.Add(TaskImages.ProjectTaskMilestone16);
        }

        /// <summary>
        /// Runs before the chart copies a proxy's values into its bar. It records the bar in the
        /// map, taking the newest bar when a Guid comes again, copies the tree selection and sets
        /// the layout. It then draws the task's links; adding a link from both of its ends is
        /// harmless, since AddProjectTaskLink drops an existing drawing first.
        /// </summary>
        private void ItemCreator(TimeItemDataConnect timeItemDataConnect, TimeItemAndDSArgs args)
        {
            var projectTask = (ProjectTaskProxy) args.TimeItem.ListItemWhenDataBound();
            if (projectTask != null)
            {
                if (projectTask.HasChilds)
                {
                    // For tasks with children GoOnSetValue is cleared before the bar is set up.
                    args.GoOnSetValue = false;
                }

                if (projectTaskGuidToTimeItem == null)
                {
                    projectTaskGuidToTimeItem = new Dictionary<Guid, TimeItem>();
                }

                if (!projectTaskGuidToTimeItem.ContainsKey(projectTask.Guid))
                {
                    projectTaskGuidToTimeItem.Add(projectTask.Guid, args.TimeItem);
                }

                projectTaskGuidToTimeItem[projectTask.Guid] = args.TimeItem;

                UltraTreeNode treeNode = tree.GetNodeByprojectTaskGuid(projectTask.Guid);
                args.TimeItem.Selected = treeNode != null && treeNode.Selected;

                SetTimeItemLayout(args.TimeItem);

                // Successor links are added only while no link starts at this bar, and predecessor
                // links only while none ends at it.
                if (args.TimeItem.LinkStartCount == 0)
                {
                    IList<ProjectTaskLink> links = projectTask.Controller.LinkController.GetSuccessorsByProjectTask(
                        projectTask.Guid);
                    foreach (ProjectTaskLink link in links)
                    {
                        AddProjectTaskLink(link);
                    }
                }

                if (args.TimeItem.LinkTargetCount == 0)
                {
                    IList<ProjectTaskLink> links =
                        projectTask.Controller.LinkController.GetPredecessorsByProjectTask(projectTask.Guid);
                    foreach (ProjectTaskLink link in links)
                    {
                        AddProjectTaskLink(link);
                    }
                }
            }
        }

        /// <summary>
        /// Sets only the view's stop to the project finish from the first root row's proxy; the
        /// start stays, and nothing changes without a finish date.
        /// </summary>
        private void JumpToProjectFinish()
        {
            if (
                ((ProjectTaskProxy) ganttChart.Grid.RootNodes[0].ListItemWhenDataBound()).FinishDate.HasValue)
            {
                ganttChart.DateScaler.StopTime =
                    ((ProjectTaskProxy) ganttChart.Grid.RootNodes[0].ListItemWhenDataBound()).FinishDate.Value;
            }
        }

        /// <summary>
        /// Sets only the view's start to the project start from the first root row's proxy; nothing
        /// changes without a start date.
        /// </summary>
        private void JumpToProjectStart()
        {
            if (((ProjectTaskProxy) ganttChart.Grid.RootNodes[0].ListItemWhenDataBound()).StartDate.HasValue)
            {
                ganttChart.DateScaler.StartTime =
                    ((ProjectTaskProxy) ganttChart.Grid.RootNodes[0].ListItemWhenDataBound()).StartDate.Value;
            }
        }

        /// <summary>
        /// Moves only the view's stop to the focused bar's stop.
        /// </summary>
        private void JumpToTaskFinish()
        {
            if (ganttChart.FocusedTimeItem != null)
            {
                ganttChart.DateScaler.StopTime = ganttChart.FocusedTimeItem.Stop;
            }
        }

        /// <summary>
        /// Moves only the view's start to the focused bar's start.
        /// </summary>
        private void JumpToTaskStart()
        {
            if (ganttChart.FocusedTimeItem != null)
            {
                ganttChart.DateScaler.StartTime = ganttChart.FocusedTimeItem.Start;
            }
        }

        /// <summary>
        /// Controller event: draws the new link when both of its tasks have bars.
        /// </summary>
        private void LinkControllerLinkAdded(ProjectTaskLink link)
        {
            AddProjectTaskLink(link);
        }

        /// <summary>
        /// Controller event: restyles the drawing of a link whose type changed; links without a
        /// drawing are ignored.
        /// </summary>
        private void LinkControllerLinkChanged(ProjectTaskLink link)
        {
            TimeItemLink timeItemLink = GetTimeItemLink(link);

            if (timeItemLink != null)
            {
                SetTimeItemLinkStyle(timeItemLink, link.ReferenceType);
            }
        }

        /// <summary>
        /// Controller event: removes the drawing of a removed link, if one exists.
        /// </summary>
        private void LinkControllerLinkRemoved(ProjectTaskLink link)
        {
            TimeItemLink timeItemLink = GetTimeItemLink(link);

            if (timeItemLink != null)
            {
                timeItemLink.DropLink();
            }
        }

        /// <summary>
        /// Leaving the chart ends link mode, as the Ctrl key up event may then not arrive here.
        /// </summary>
        private void OnGanttChartLostFocus(Object sender, EventArgs e)
        {
            LinkCreateMode = false;
        }

        /// <summary>
        /// A click outside every link clears the link selection and sets the highlighted link back
        /// to black. The time area takes focus so the Escape, Delete and Ctrl key handlers receive
        /// keys.
        /// </summary>
        private void OnGanttChartMouseDown(MouseEventArgs e)
        {
            if (ganttChart.TimeItemLinks.GetTimeItemLinks(new Point(e.X, e.Y)) == null
                ||
                ganttChart.TimeItemLinks.GetTimeItemLinks(new Point(e.X, e.Y)).Length == 0)
            {
                if (selectedLink != null)
                {
                    selectedLink.Color = Color.Black;
                }

                selectedLink = null;
                ganttChart.TimeItemLinks.SelectedLink = null;
            }

            ganttChart.TimeItemArea.Focus();
        }

        /// <summary>
        /// Sets up each new grid row: it stores the proxy, maps layer 0 to the proxy's StartDate,
        /// FinishDate and Guid, and takes expansion from the tree. ItemCreator is attached before
        /// the layer gets data, so it runs for this row's bar. The child proxies become the row's
        /// sub-node source, which inserts the sub-rows through this same handler.
        /// </summary>
        private void OnGanttChartNodeInserted(Grid grid, NodeEventArgs e)
        {
            var proxyForTask = (ProjectTaskProxy) e.GridNode.ListItemWhenDataBound();
            e.GridNode.UserReference = proxyForTask;

            GanttRow r = Gantt.GanttRowFromGridNode(e.GridNode);
            e.GridNode.UserRowHeight = 20;

            r.Layers[0].NameInDS_Start = "StartDate";
            r.Layers[0].NameInDS_Stop = "FinishDate";
            r.Layers[0].NameInDS_Identity = "Guid";
            r.Layers[0].Visible = true;

            UltraTreeNode treeNode = tree.GetNodeByprojectTaskGuid(proxyForTask.Guid);

            e.GridNode.Visible = true;
            e.GridNode.Expanded = treeNode != null && treeNode.Expanded;

            TimeItemDataConnect timeItemDataConnect = r.Layers[0].EnsuredTimeItemDataConnect();
            timeItemDataConnect.OnBeforeDSToTimeItem += ItemCreator;

            var c = new BindingList<ProjectTaskProxy>();
            for (Int32 i = 0; i < proxyForTask.ChildNodes.Count; i++)
            {
                c.Add(new ProjectTaskProxy(proxyForTask.ChildNodes[i]));
            }

            e.GridNode.SubNodes_DataSource = c;

            // The layer's source is a one-item list holding the row's own proxy, so each row draws
            // exactly one bar.
            var data = new BindingList<ProjectTaskProxy> {proxyForTask};
            r.Layers[0].DataSource = data;
        }

        /// <summary>
        /// Controller event: inserts a row for the created task under its parent.
        /// </summary>
        private void OnProjectTaskConrollerTaskCreated(Object sender, ProjectTask task)
        {
            AddTask(new ProjectTaskProxy(task));
        }

        /// <summary>
        /// Controller event: a moved task is removed and inserted again at its new Index.
        /// </summary>
        private void OnProjectTaskConrollerTaskMoved(Object sender, ProjectTask task)
        {
            RemoveTask(new ProjectTaskProxy(task));
            AddTask(new ProjectTaskProxy(task));
        }

        /// <summary>
        /// Controller event: removes the task's row and bar entry.
        /// </summary>
        private void OnProjectTaskConrollerTaskRemoved(Object sender, ProjectTask task)
        {
            RemoveTask(new ProjectTaskProxy(task));
        }

        /// <summary>
        /// Double click edits the selected link; otherwise, on a bar of a task other than the root,
        /// it toggles the focused bar's row.
        /// </summary>
        private void OnTimeItemAreaDoubleClick(Object sender, EventArgs e)
        {
            if (ganttChart.TimeItemLinks.SelectedLink != null)
            {
                EditCurrentLink();
            }
            else
            {
                TimeItem item = ganttChart.TimeItemFromPoint(ganttChart.MouseDownPoint);

                if (item != null)
                {
                    var data = item.ListItemWhenDataBound() as ProjectTaskProxy;

                    if (data != null && !data.IsRoot)
                    {
                        ExpandTask();
                    }
                }
            }
        }

        /// <summary>
        /// Escape cancels a running chart drag and ends the pan state, Delete removes the selected
        /// link (not a task), and holding Ctrl turns on link creation mode.
        /// </summary>
        private void OnTimeItemAreaKeyDown(Object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    leftMouseButtonState = 2;
                    ganttChart.MouseMoveCancel();
                    ganttChart.Refresh();
                    break;

                case Keys.Delete:
                    DropCurrentLink();
                    break;

                case Keys.ControlKey:
                    LinkCreateMode = true;
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Releasing Ctrl ends link creation mode.
        /// </summary>
        private void OnTimeItemAreaKeyUp(Object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.ControlKey:
                    LinkCreateMode = false;
                    break;
            }
        }

        /// <summary>
        /// When the chart has no selection but the tree has one, the tree's task is selected again.
        /// Nothing is selected if that task has no time item.
        /// </summary>
        private void OnTimeItemAreaMouseDown(Object sender, MouseEventArgs e)
        {
            if (ganttChart.GetSelectedTimeItems() != null && ganttChart.GetSelectedTimeItems().Length == 0 &&
                tree.SelectedTask != null)
            {
                TimeItem selectedTimeItem = GetTimeItemByProjectTask(tree.SelectedTask.Guid);
                if (selectedTimeItem != null)
                {
                    selectedTimeItem.Selected = true;
                }
            }
            // A left press starts pan tracking from this point; OnTimeItemAreaMouseMove uses it
            // while the chart itself is not dragging a bar.
            if (e.Button == MouseButtons.Left)
            {
                leftMouseButtonLocationStart = new Point(e.X, e.Y);
                leftMouseButtonState = 1;
            }

            OnGanttChartMouseDown(e);
        }

        /// <summary>
        /// Pans while the left button is held over empty space. Vertically it scrolls whole rows,
        /// for example dragging 45 pixels up with 20-pixel rows raises ScrollVertical(2) and the
        /// remaining 5 pixels are not carried over. Horizontally the start moves to the time at the
        /// dragged pixel offset and the stop keeps the displayed span.
        /// </summary>
        private void OnTimeItemAreaMouseMove(Object sender, MouseEventArgs e)
        {
            if (leftMouseButtonState == 1 && ganttChart.MouseMoveKind == MouseMoveKind.No)
            {
                Int32 offset = (leftMouseButtonLocationStart.Y - e.Y)/RowHeight;

                if (offset != 0)
                {
                    leftMouseButtonLocationStart = new Point(leftMouseButtonLocationStart.X, e.Y);
                    RaiseScrollVerticalEvent(offset);
                }

                var xOffset = leftMouseButtonLocationStart.X - e.X;
                TimeSpan spanStored = ganttChart.DateScaler.StopTime - ganttChart.DateScaler.StartTime;

                ganttChart.DateScaler.StartTime = ganttChart.DateScaler.PixelToTime(xOffset);
                ganttChart.DateScaler.StopTime = ganttChart.DateScaler.StartTime + spanStored;

                leftMouseButtonLocationStart = new Point(e.X, leftMouseButtonLocationStart.Y);
            }
        }

        /// <summary>
        /// Left release ends panning. Right release brings the fish-eye tools up to date and opens
        /// the link menu when a link is selected, otherwise the time area menu.
        /// </summary>
        private void OnTimeItemAreaMouseUp(Object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                leftMouseButtonState = 2;
            }

            if (e.Button == MouseButtons.Right)
            {
                Tool.GetTool<StateButtonTool>(ultraToolbarsManager.Tools, "StateButtonTooShowFisheye").Checked =
                    ganttChart.DateScaler.FishEyeenabled;

                Tool.GetTool<ComboBoxTool>(ultraToolbarsManager.Tools, "ComboBoxToolFishEyeMagnitude").Value =
                    (Int32) ganttChart.DateScaler.FishEyeMagnification;

                if (ganttChart.TimeItemLinks.SelectedLink != null)
                {
                    var projectTaskLink = ganttChart.TimeItemLinks.SelectedLink.UserReference as ProjectTaskLink;

                    ultraToolbarsManager.ShowPopup("PopupMenuToolLinkItem");

                    if (projectTaskLink != null)
                    {
                        // ToolClick is detached while the type buttons are checked, so setting
                        // Checked does not reach ChangeCurrentLinkType through
                        // UltraToolbarsManagerToolClick.
                        ultraToolbarsManager.ToolClick -= UltraToolbarsManagerToolClick;
                        Tool.GetTool<StateButtonTool>(ultraToolbarsManager.Tools, "ButtonToolSetLinkStartStart").
                            Checked = projectTaskLink.ReferenceType == ReferenceType.StartToStart;
                        Tool.GetTool<StateButtonTool>(ultraToolbarsManager.Tools, "ButtonToolSetLinkFinishFinish").
                            Checked = projectTaskLink.ReferenceType == ReferenceType.FinishToFinish;
                        Tool.GetTool<StateButtonTool>(ultraToolbarsManager.Tools, "ButtonToolSetLinkFinishStart").
                            Checked = projectTaskLink.ReferenceType == ReferenceType.FinishToStart;
                        Tool.GetTool<StateButtonTool>(ultraToolbarsManager.Tools, "ButtonToolSetLinkStartFinish").
                            Checked = projectTaskLink.ReferenceType == ReferenceType.StartToFinish;
                        ultraToolbarsManager.ToolClick += UltraToolbarsManagerToolClick;
                    }
                }
                else
                {
                    ultraToolbarsManager.ShowPopup("PopupMenuToolTimeArea");
                }
            }
        }

        /// <summary>
        /// Each wheel event scrolls exactly one row, whatever the size of the delta: down for
        /// negative deltas, up otherwise.
        /// </summary>
        private void OnTimeItemAreaMouseWheel(Object sender, MouseEventArgs e)
        {
            if (e.Delta < 0)
            {
                RaiseScrollVerticalEvent(1);
            }
            else
            {
                RaiseScrollVerticalEvent(-1);
            }
        }

        /// <summary>
        /// In link mode every non-default cursor becomes an up arrow; otherwise the diagonal resize
        /// cursor is shown as horizontal, since bars only resize in time.
        /// </summary>
        private void OnTimeItemArea_OnPreCursorChangeEvent(OffscreenDraw offscreenDraw,
            PreCursorChangeEventArgs e)
        {
            if (LinkCreateMode)
            {
                if (e.Cursor != Cursors.Default)
                {
                    e.Cursor = Cursors.UpArrow;
                }
            }
            else
            {
                if (e.Cursor == Cursors.SizeNWSE)
                {
                    e.Cursor = Cursors.SizeWE;
                }
            }
        }

        /// <summary>
        /// Colors the previous link black and the newly selected link red, then remembers the new
        /// one.
        /// </summary>
        private void OnTimeItemLinkSelectionChanged(TimeItemLinks timeItemLinks, TimeItemLinkArgs args)
        {
            if (selectedLink != null)
            {
                selectedLink.Color = Color.Black;
            }

            if (args.TimeItemLink != null)
            {
                args.TimeItemLink.Color = Color.Red;
            }

            selectedLink = args.TimeItemLink;
        }

        /// <summary>
        /// During a chart drag of a bar, shows the new dates and duration next to the mouse and
        /// snaps the tip's x to the pixel of the new whole day. When the mouse reaches a new task
        /// it shows that task's dates and duration. The hovered task's change permissions are
        /// written to its bar layout before a drag can start.
        /// </summary>
        private void OnTimeItemHoover(Gantt gantt, TimeItemEventArgs e)
        {
            ProjectTaskProxy projectTask = null;

            if (e.TimeItem != null)
            {
                projectTask = e.TimeItem.ListItemWhenDataBound() as ProjectTaskProxy;
            }

            if (ganttChart.MouseMoveKind == MouseMoveKind.MoveEnd ||
                ganttChart.MouseMoveKind == MouseMoveKind.MoveStart ||
                ganttChart.MouseMoveKind == MouseMoveKind.MoveBoth)
            {
                if (e.TimeItem != null)
                {
                    var time = String.Empty;

                    switch (ganttChart.MouseMoveKind)
                    {
                        case MouseMoveKind.MoveStart:
                            // Each tick check keeps the moved date from going below DateTime's
                            // smallest value.
                            if (e.TimeItem.Start.Ticks + e.Diff.Ticks >= 0)
                            {
                                e.x = ganttChart.DateScaler.TimeToPixel((e.TimeItem.Start + e.Diff).Date);
                            }
                            break;

                        case MouseMoveKind.MoveEnd:

                            if (e.TimeItem.Stop.Ticks + e.Diff.Ticks >= 0)
                            {
                                e.x = ganttChart.DateScaler.TimeToPixel((e.TimeItem.Stop + e.Diff).Date);
                            }
                            break;

                        case MouseMoveKind.MoveBoth:

                            if (e.TimeItem.Start.Ticks + e.Diff.Ticks >= 0)
                            {
                                e.x = ganttChart.MouseDownPoint.X -
                                      ganttChart.DateScaler.TimeToPixel(e.TimeItem.Start.Date) +
                                      ganttChart.DateScaler.TimeToPixel((e.TimeItem.Start + e.Diff).Date);
                            }
                            break;

                        default:
                            break;
                    }

                    if (projectTask != null)
                    {
                        // A date that would fall before the smallest DateTime is shown as the
                        // default DateTime value instead.
                        DateTime start = e.TimeItem.Start.Ticks + e.Diff.Ticks > 0
                                             ? e.TimeItem.Start + e.Diff
                                             : new DateTime();

                        DateTime stop = e.TimeItem.Stop.Ticks + e.Diff.Ticks > 0
                                            ? e.TimeItem.Stop + e.Diff
                                            : new DateTime();

                        switch (ganttChart.MouseMoveKind)
                        {
                            case MouseMoveKind.MoveStart:
                                // Moving an edge adds the dragged days to the duration, for
                                // example a 5-day task stretched by 2 days shows 7; moving the
                                // whole bar keeps the duration.
                                time = String.Format("{0}: {1:d} - {2:d} ({3})", projectTask.Name,
                                                     start,
                                                     e.TimeItem.Stop, projectTask.Duration + e.Diff.Days);
                                break;

                            case MouseMoveKind.MoveEnd:
                                time = String.Format("{0}: {1:d} - {2:d} ({3})", projectTask.Name,
                                                     e.TimeItem.Start,
                                                     stop, projectTask.Duration + e.Diff.Days);
                                break;

                            case MouseMoveKind.MoveBoth:
                                time = String.Format("{0}: {1:d} - {2:d} ({3})", projectTask.Name,
                                                     start,
                                                     stop, projectTask.Duration);
                                break;

                            default:
                                break;
                        }
                    }
                    if (lastToolTipText != time)
                    {
                        ganttToolTip.SetToolTip(gantt.TimeItemArea, time);
                        ganttToolTip.Show(time, this, e.x, e.y - 5);
                    }
                }
            }

            if (projectTask != null && e.TimeItem != null)
            {
                if (lastHoverProjectTask == null || projectTask.Guid != lastHoverProjectTask.Guid)
                {
                    String toolTipString = String.Format("{0}: {1:d} - {2:d} ({3})",
                                                         projectTask.Name, e.TimeItem.Start,
                                                         e.TimeItem.Stop, projectTask.Duration);

                    ganttToolTip.SetToolTip(gantt.TimeItemArea, toolTipString);
                    ganttToolTip.Show(toolTipString, this);
                }

                // Start changes govern both the left edge and moving the whole bar; finish changes
                // govern the right edge.
                e.TimeItem.TimeItemLayout.AllowResizeWest = projectTask.AllowChangeStart;
                e.TimeItem.TimeItemLayout.AllowResizeEast = projectTask.AllowChangeFinish;
                e.TimeItem.TimeItemLayout.AllowMove = projectTask.AllowChangeStart;
            }
            else
            {
                ganttToolTip.SetToolTip(ganttChart.TimeItemArea, String.Empty);
                ganttToolTip.Hide(this);
            }
            lastHoverProjectTask = projectTask;
        }

        /// <summary>
        /// Relayouts the bar for its new selection state and reports only bars that became selected
        /// by the user, not by SelectTimeItem.
        /// </summary>
        private void OnTimeItemSelectionChanged(Gantt gantt, TimeItemEventArgs e)
        {
            SetTimeItemLayout(e.TimeItem);

            if (!settingSelectedTimeItem && e.TimeItem.Selected && SelectionChanged != null)
            {
                SelectionChanged(this, e);
            }
        }

        /// <summary>
        /// Prints one page. Bounds come from the page margins and may be scaled so a wide grid
        /// fits. The page's time slice continues from the previous page's stop, and the page
        /// counters advance so the next call prints the next page of the row or the first page of
        /// the next row.
        /// </summary>
        private void PrintPage(Object sender, PrintPageEventArgs ev)
        {
            var bounds = new Rectangle(ev.PageSettings.Margins.Left, ev.PageSettings.Margins.Top,
                                       ev.PageSettings.Bounds.Width
                                       - ev.PageSettings.Margins.Left - ev.PageSettings.Margins.Right,
                                       ev.PageSettings.Bounds.Height
                                       - ev.PageSettings.Margins.Top - ev.PageSettings.Margins.Bottom);


            // When the grid is wider than the page, the drawing bounds are enlarged and the
            // graphics scaled down by the same factor. Example: 1000 pixels of page and a
            // 1200-pixel grid give 1000 * 1.2 + 100 = 1300, scale 1.3, and a transform of 1000 /
            // 1300, about 0.77.
            if (bounds.Width < ganttChart.GridWidth)
            {
                Int32 originalWidth = bounds.Width;
                bounds.Width = (Int32) (bounds.Width*((Double) ganttChart.GridWidth/(Double) bounds.Width)) + 100;
                Double scale = (Double) bounds.Width/originalWidth;
                bounds.X = (Int32) (bounds.Left*scale);
                bounds.Height = (Int32) (bounds.Height*scale);
                bounds.Y = (Int32) (bounds.Y*scale);
                Double toNormal = (Double) originalWidth/bounds.Width;
                ev.Graphics.ScaleTransform((Single) toNormal, (Single) toNormal);
            }

            Boolean morePagesToPrint = false;

            // Room for the title and page label is taken from the top of the bounds, one bold
            // title line plus the fixed offset.
            if (previewForm.ShowPageNumbers)
            {
                var printFont = new Font("Tahoma", 12, FontStyle.Bold);

                SizeF sizeF = ev.Graphics.MeasureString(projectString, printFont);
                bounds.Y += (Int32) (sizeF.Height + PAGE_NUMBER_STRING_OFFSET);
                bounds.Height -= (Int32) (sizeF.Height + PAGE_NUMBER_STRING_OFFSET);
            }

            // Fit rows to page: the page is printed into a throwaway 10 by 10 bitmap again and
            // again, enlarging the bounds by 5 percent each time until the chart reports no
            // further pages. A vertical scale transform then shrinks the result back. Example: two
            // enlargements give 1.1025 times the height and a scale of about 0.907.
            if (previewForm.FitRowsToPage)
            {
                var bp = new Bitmap(10, 10);
                Graphics g = Graphics.FromImage(bp);
                morePagesToPrint = true;
                Int32 originalHeight = bounds.Height;
                Single originalScale = ev.Graphics.PageScale;

                while (morePagesToPrint)
                {
                    if (!previewForm.ShowGantt)
                    {
                        ganttChart.Grid.PrintPage(g, bounds, ref morePagesToPrint, false);
                    }
                    else
                    {
                        ganttChart.PrintPage(g, bounds, ganttChart.Grid.Width, ganttChart.DateScaler.Height, false,
                                             ref morePagesToPrint, false);
                    }

                    if (morePagesToPrint)
                    {
                        ev.Graphics.Clear(Color.White);
                        ganttChart.PrintEnd();
                        bounds.Height = (Int32) (bounds.Height*1.05);
                        bounds.Y = (Int32) (bounds.Top*1.05);
                        ev.Graphics.PageScale = (Single) (ev.Graphics.PageScale*(1/1.05));
                        ganttChart.PrintInit(null);
                    }
                }

                var scale = (Single) ((Double) originalHeight/bounds.Height);

                ev.Graphics.PageScale = originalScale;

                ganttChart.PrintInit(null);

                ev.Graphics.ScaleTransform(1, scale);
            }

            // Page label of optional date, time and page position as row number, dash and page
            // letter; for example the second page of the first row reads "1-b".
            String pageNumberString = (previewForm.ShowDate ? DateTime.Now.ToShortDateString() + " " : String.Empty) +
                                      (previewForm.ShowTime ? DateTime.Now.ToShortTimeString() + " " : String.Empty) +
                                      ((previewForm.ShowTime || previewForm.ShowDate) && previewForm.ShowPageNumbers
                                           ? "| "
                                           : String.Empty) +
                                      (previewForm.ShowPageNumbers ? (verticalIndex - 96).ToString() : String.Empty) +
                                      (previewForm.ShowPageNumbers ? "-" : String.Empty) +
                                      (previewForm.ShowPageNumbers ? ((Char) (activeCounter + 96)).ToString() : String.Empty);

            var printFontPageDate = new Font("Tahoma", 10);
            SizeF stringSize = ev.Graphics.MeasureString(pageNumberString, printFontPageDate);

            ev.Graphics.DrawString(pageNumberString, printFontPageDate, Brushes.Black,
                                   new Point(bounds.Right - (Int32) stringSize.Width,
                                             bounds.Top - (Int32) stringSize.Height - PAGE_NUMBER_STRING_OFFSET));

            // The title is shortened two characters at a time, with "..." added, until it plus 100
            // pixels fits left of the page label.
            if (previewForm.ShowTitle)
            {
                String projectStringTemp = projectString;

                var printFontTitle = new Font("Tahoma", 12, FontStyle.Bold);
                var sizeF = ev.Graphics.MeasureString(projectStringTemp, printFontTitle);

                var v = false;
                while (sizeF.Width + 100 > bounds.Right - (Int32) stringSize.Width)
                {
                    v = true;
                    projectStringTemp = projectStringTemp.Substring(0, projectStringTemp.Length - 2);
                    sizeF = ev.Graphics.MeasureString(projectStringTemp + "...", printFontTitle);
                }

                ev.Graphics.DrawString(v ? projectStringTemp + "..." : projectStringTemp, printFontTitle, Brushes.Black,
                                       new Point(bounds.Left, bounds.Top - (Int32) sizeF.Height - PAGE_NUMBER_STRING_OFFSET));
            }


            // The per-page tick count is saved here and restored after the slice is computed.
            Int64 primed = timeTicks;

            // The first page of a row shows the grid when ShowGrid is set, later pages only when
            // AlwaysShowGrid is set; a zero width prints the chart without grid.
            Int32 gridWidth = (activeCounter == 1 ? previewForm.ShowGrid : previewForm.AlwaysShowGrid)
                                  ? ganttChart.Grid.Width
                                  : 0;
            // The grid's share of the page width becomes the share of a page's time it takes away.
            // Example: a 300-pixel grid on 1000 pixels gives 0.3, and 20 days per page gives
            // baseTicks of 6 days.
            if ((gridWidth != 0) && (previewForm.PageCount > 1))
            {
                percentage = gridWidth/(Double) bounds.Width;
                baseTicks = timeTicks*percentage;
            }
            // The first page of each row restarts the slice at the print start with zero length;
            // the stop is advanced below.
            if (activeCounter == 1)
            {
                ganttChart.DateScaler.StartTime = printStartDate;
                ganttChart.DateScaler.StopTime = printStartDate;
            }
            // Later pages start where the previous page's stop ended.
            DateTime orig = activeCounter == 1 ? printStartDate : ganttChart.DateScaler.StopTime;
            if (activeCounter != previewForm.PageCount)
            {
                // With the grid only on the first page, that page gets timeTicks - baseTicks and
                // later pages timeTicks + cut. Example with 3 pages, 20 days per page and 6 days
                // of baseTicks: cut is 2 days, less 0.6 gives 1.4, half of which is added, so cut
                // is 2.7 days. The first page covers 14 days and later pages 22.7.
                if (!previewForm.AlwaysShowGrid && previewForm.ShowGrid && (previewForm.PageCount > 1))
                {
                    Double cut = baseTicks/previewForm.PageCount;
                    Double snack = cut*percentage;
                    cut += (cut - snack)/(previewForm.PageCount - 1);

                    ganttChart.DateScaler.StopTime = activeCounter == 1
                                                         ? printStartDate.AddTicks((Int64) (timeTicks - baseTicks))
                                                         : ganttChart.DateScaler.StopTime.AddTicks((Int64) (timeTicks + cut));
                }
                else
                {
                    ganttChart.DateScaler.StopTime += new TimeSpan(timeTicks);
                }
            }
            else
            {
                // The last page of a row always ends exactly at the print finish.
                ganttChart.DateScaler.StopTime = printFinishDate;
            }
            // The start is assigned after the stop, so the stop computation above reads the
            // previous page's stop.
            ganttChart.DateScaler.StartTime = orig;

            timeTicks = primed;
            if (!previewForm.ShowGantt)
            {
                ganttChart.Grid.PrintPage(ev.Graphics, bounds, ref morePagesToPrint, false);
            }
            else
            {
                // The chart is told to hide the grid when gridWidth is 0, and whether more pages
                // of this row follow.
                ganttChart.PrintPage(ev.Graphics, bounds, ganttChart.Grid.Width, ganttChart.DateScaler.Height, gridWidth == 0,
                                     ref morePagesToPrint, activeCounter != previewForm.PageCount);
            }
            // Booked-time strips are painted for the root's direct child tasks, using the page
            // size as drawing limit.
            for (Int32 i = 0; i < ProjectTaskConroller.RootTask.ChildNodes.Count; i++)
            {
                TimeItem tempTimeItem =
                    GetTimeItemByProjectTask(ProjectTaskConroller.RootTask.ChildNodes[i].Guid);

                DrawTimeItem(tempTimeItem, tempTimeItem.GetBoundingRect(), ev.Graphics,
                             new Size(bounds.Width, bounds.Height));
            }

            // After the last page of a row the letter starts again at 'a' and the row number goes
            // up; counters change only when more pages follow.
            if (morePagesToPrint)
            {
                if (activeCounter == previewForm.PageCount)
                {
                    activeCounter = 1;
                    verticalIndex++;
                }
                else
                {
                    activeCounter++;
                }
            }

            // Frames the time area and, when printed, the grid separately; without the Gantt part
            // only the grid area gets a frame.
            if (bounds.Width > 0 && bounds.Height > 0 && previewForm.ShowGantt)
            {
                var tempRectangle = new Rectangle(bounds.Left + gridWidth, bounds.Top, bounds.Width - gridWidth,
                                                  bounds.Height);
                ev.Graphics.DrawRectangle(Pens.Black, tempRectangle);

                if (gridWidth > 0)
                {
                    tempRectangle = new Rectangle(bounds.Left, bounds.Top, gridWidth, bounds.Height);
                    ev.Graphics.DrawRectangle(Pens.Black, tempRectangle);
                }
            }

            if (bounds.Width > 0 && bounds.Height > 0 && !previewForm.ShowGantt)
            {
                var tempRectangle = new Rectangle(bounds.Left, bounds.Top, bounds.Width, bounds.Height);
                ev.Graphics.DrawRectangle(Pens.Black, tempRectangle);
            }

            ev.HasMorePages = morePagesToPrint;
        }

        /// <summary>
        /// Controller event: copies changed start and finish dates into the task's bar and swaps
        /// its layout when the chosen layout's name differs. A task without a finish and with zero
        /// duration collapses its bar to its start. Tasks without a bar are ignored.
        /// </summary>
        private void ProjectTaskConrollerTaskChanged(Object sender, ProjectTask projectTask, String propertyName)
        {
            TimeItem timeItem = GetTimeItemByProjectTask(projectTask.Guid);

            if (timeItem == null)
            {
                return;
            }

            var proxy = new ProjectTaskProxy(projectTask);

            if (proxy.StartDate.HasValue)
            {
                if (proxy.StartDate.Value != timeItem.Start)
                {
                    timeItem.Start = proxy.StartDate.Value;
                }
            }
            if (proxy.FinishDate.HasValue)
            {
                if (proxy.FinishDate.Value != timeItem.Stop)
                {
                    timeItem.Stop = proxy.FinishDate.Value;
                }
            }
            else
            {
                if (proxy.FinishDate == null && proxy.Duration == 0)
                {
                    timeItem.Stop = timeItem.Start;
                }
            }

            TimeItemLayout ti = GetTimeItemLayout(proxy, timeItem.Selected);

            // Layouts are compared by name, and only a different layout causes an assignment and a
            // repaint.
            if (ti.Name != timeItem.TimeItemLayout.Name)
            {
                timeItem.TimeItemLayout = ti;
                timeItem.Invalidate();
            }
        }

        /// <summary>
        /// Raised by panning and the mouse wheel with a row offset; the host does the scrolling,
        /// since the scrollbar is detached.
        /// </summary>
        private void RaiseScrollVerticalEvent(Int32 offset)
        {
            if (ScrollVertical != null)
            {
                ScrollVertical(this, offset);
            }
        }

        /// <summary>
        /// Attaches all chart handlers once from the constructor. The wheel is taken from the time
        /// area, date scaler and grid alike, the user-draw hook also serves the bounds hook, and
        /// left edge resizing goes to the start-change handler.
        /// </summary>
        private void RegisterEvents()
        {
            ganttChart.OnTimeItem_DrawRectOverride +=
                GanttChart_OnTimeItem_DrawRectOverride;
            ganttChart.OnTimeItem_UserDraw +=
                GanttChart_OnTimeItem_UserDraw;

            ganttChart.OnTimeItem_UserDrawBounds += GanttChart_OnTimeItem_UserDraw;

            ganttChart.TimeItemArea.Resize += TimeItemAreaResize;

            ganttChart.LostFocus += OnGanttChartLostFocus;
            ganttChart.OnNodeInserted += OnGanttChartNodeInserted;

            ganttChart.DateScaler.MouseMove += DateScalerMouseMove;

            ganttChart.TimeItemArea.MouseWheel += OnTimeItemAreaMouseWheel;
            ganttChart.DateScaler.MouseWheel += OnTimeItemAreaMouseWheel;
            ganttChart.Grid.MouseWheel += OnTimeItemAreaMouseWheel;
            ganttChart.OnTimeItemAreaMouseMove += OnTimeItemAreaMouseMove;
            ganttChart.DateScaler.OnScaleChangeEvent += DateScaler_OnScaleChangeEvent;
            ganttChart.TimeItemArea.MouseHover += TimeItemAreaMouseHover;
            ganttChart.OnTimeItemAreaKeyDown +=
                OnTimeItemAreaKeyDown;
            ganttChart.OnTimeItemAreaKeyUp += OnTimeItemAreaKeyUp;
            ganttChart.TimeItemArea.MouseDown += OnTimeItemAreaMouseDown;
            ganttChart.TimeItemArea.MouseUp += OnTimeItemAreaMouseUp;
            ganttChart.DateScaler.MouseUp += OnDateScalerMouseUp;

            ganttChart.OnTimeItemAreaDoubleClick += OnTimeItemAreaDoubleClick;
            ganttChart.TimeItemArea.OnPreCursorChangeEvent +=
                OnTimeItemArea_OnPreCursorChangeEvent;
            ganttChart.OnTimeItem_Hoover += OnTimeItemHoover;
            ganttChart.OnTimeItem_SelectionChanged += OnTimeItemSelectionChanged;

            ganttChart.OnTimeItem_LinkCreate += GanttChart_OnTimeItem_LinkCreate;
            ganttChart.OnTimeItemLink_SelectionChanged += OnTimeItemLinkSelectionChanged;

            ganttChart.OnTimeItem_StopValueResize += OnGanttChart_OnTimeItem_StopValueResize;
            ganttChart.OnTimeItem_StartValueResize += OnGanttChart_OnTimeItem_StartChange;
            ganttChart.OnTimeItem_Move += OnGanttChart_OnTimeItem_Move;
        }

        /// <summary>
        /// Selects the task's bar; returns false when the task has no bar.
        /// </summary>
        private Boolean SelectProjectTask(Guid projectTaskGuid)
        {
            TimeItem timeItem = GetTimeItemByProjectTask(projectTaskGuid);

            if (timeItem != null)
            {
                SelectTimeItem(timeItem);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Selects a bar from code; an already selected bar is left as it is. The flag is cleared
        /// in finally, so an exception cannot leave SelectionChanged silenced.
        /// </summary>
        private void SelectTimeItem(TimeItem timeItem)
        {
            if (!timeItem.Selected)
            {
                try
                {
                    settingSelectedTimeItem = true;
                    ganttChart.UpdateMultiSelect(timeItem);
                    timeItem.Selected = true;
                }
                finally
                {
                    settingSelectedTimeItem = false;
                }
            }
        }

        /// <summary>
        /// Start is assigned before stop; each assignment may raise the scaler's scale change
        /// event.
        /// </summary>
        private void SetDateDisplayRange(DateTime start, DateTime end)
        {
            ganttChart.DateScaler.StartTime = start;
            ganttChart.DateScaler.StopTime = end;
        }

        /// <summary>
        /// Applies the runtime look and behavior over the designer settings, among them no auto
        /// scrolling, no collision detection, weeks starting on Monday, fixed scale on resize,
        /// quarter fish-eye magnification and a 49-pixel date scaler.
        /// </summary>
        private void SetGanttLayoutProperties()
        {
            ganttChart.AutoScrollGridEnable = false;
            ganttChart.AutoScrollTimeEnable = false;

            ganttChart.DateScalerProperties.FishEyeColor = Color.AliceBlue;

            ShowHours = false;

            ShowFishEye = false;

            // Set after ShowFishEye is turned off, so this field and the fish-eye state differ
            // until BeginPrint first saves the state.
            fishEyeWasDisplayed = true;
            ganttChart.DateScaler.PrefixQuarter = "Q";
            ganttChart.DateScaler.PrefixWeek = "KW";

            ganttChart.DateScaler.StartOfWeek = DayOfWeek.Monday;
            ganttChart.DateScaler.HideHours(new Int32[] {});
            ganttChart.DateScaler.ReScaleWithControl = false;
            ganttChart.DateScalerProperties.FishEyeMagnification = FishEyeMagnification.Quarter;
            ganttChart.DateScaler.ShowWeekNumbers = true;
            ganttChart.DateScaler.CultureInfoDateTimeFormat = CultureInfo.CurrentCulture.DateTimeFormat;
            ganttChart.TurnOffAllCollisionDetect = true;
            ganttChart.GridProperties.BorderStyle = BorderStyle.Fixed3D;
            ganttChart.ForeColor = Color.Black;
            ganttChart.Grid.BorderStyle = BorderStyle.Fixed3D;
            ganttChart.VerticalDayStripes = true;
            ganttChart.VerticalDayStripesColor = Color.LightSlateGray;
            ganttChart.TimeItemArea.BackColor = Color.White;
            ganttChart.VerticalLines = true;
            ganttChart.VerticalLinesColor = Color.Black;
            ganttChart.DrawPyjamas = true;
            ganttChart.PyjamasColor = Color.WhiteSmoke;
            ganttChart.PyjamasGradientColor = Color.WhiteSmoke;

            ganttChart.Grid.DrawPyjamas = true;
            ganttChart.Grid.PyjamasColor = Color.LightGray;

            ganttChart.TimeMoveMarkerDate = true;

            ganttChart.TimeMoveMarkerRow = true;
            ganttChart.TodayLine = true;

            ganttChart.TimeItemLinks.LinkSelection_HatchStyle = HatchStyle.DarkHorizontal;
            ganttChart.TimeItemLinks.CreationTimeItemLinkDrawStyle = TimeItemLinkDrawStyle.Line;

            ganttChart.Grid.AllowRowResize = false;

            ganttChart.TimeItemLinks.LinkSelection_ColorFG = Color.Transparent;
            ganttChart.TimeItemLinks.LinkSelection_ColorBG = Color.Transparent;

            ganttChart.TimeItemLinks.LinkSelectionMarkerRadius = 5;

            ganttChart.TimeItemLinks.LinkSelection_HatchStyle = HatchStyle.Vertical;

            // Fixes the scrollable date range; any view outside these bounds cannot be shown.
            ganttChart.DateScaler.UpperBound = new DateTime(2100, 1, 1);
            ganttChart.DateScaler.LowerBound = new DateTime(1900, 1, 1);
            ganttChart.DateScaler.ShowWeekNumbers = true;

            ganttChart.GridProperties.CellLayouts[0].MinHeight = 20;

            ganttChart.DateScalerHeight = 49;
        }

        /// <summary>
        /// Applies the fish-eye combo value as magnification and closes the menu holding the active
        /// tool so the change is seen at once.
        /// </summary>
        private void SetMagnitude()
        {
            ganttChart.DateScaler.FishEyeMagnification =
                (FishEyeMagnification)
                (Int32) Tool.GetTool<ComboBoxTool>(ultraToolbarsManager.Tools, "ComboBoxToolFishEyeMagnitude").Value;

            if (ultraToolbarsManager.ActiveTool != null)
            {
                ultraToolbarsManager.ActiveTool.OwningMenu.ClosePopup();
            }
        }

        /// <summary>
        /// Sets the layout that matches the bar's task and selection and paints the booked-time
        /// strip straight away.
        /// </summary>
        private void SetTimeItemLayout(TimeItem item)
        {
            var projectTask = (ProjectTaskProxy) item.ListItemWhenDataBound();

            item.TimeItemLayout = GetTimeItemLayout(projectTask, item.Selected);
            DrawTimeItem(item, item.GetBoundingRect(), ganttChart.TimeItemArea.Graphics);
        }

        /// <summary>
        /// Sets the zoom resolution from the zoom combo's selected index taken as ZoomStates;
        /// Custom and unknown values leave it unchanged before the scaler redraws.
        /// </summary>
        private void SetZoom()
        {
            switch ((ZoomStates)
                    Tool.GetTool<ComboBoxTool>(ultraToolbarsManager.Tools, "ComboBoxToolSelectZoom").SelectedIndex)
            {
                case ZoomStates.Day:
                    ganttChart.DateScaler.ZoomIntoResolution = NonLinearTime.TimeResolution.ByMinute;
                    break;
                case ZoomStates.Month:
                    ganttChart.DateScaler.ZoomIntoResolution = NonLinearTime.TimeResolution.ByHour;
                    break;
                case ZoomStates.Week:
                    ganttChart.DateScaler.ZoomIntoResolution = NonLinearTime.TimeResolution.ByDays;
                    break;
                case ZoomStates.Quarter:
                    ganttChart.DateScaler.ZoomIntoResolution = NonLinearTime.TimeResolution.ByHours;
                    break;
                case ZoomStates.Year:
                    ganttChart.DateScaler.ZoomIntoResolution = NonLinearTime.TimeResolution.ByWeek;
                    break;
                case ZoomStates.Custom:
                    break;
                default:
                    break;
            }

            ganttChart.DateScaler.Refresh();
        }

        /// <summary>
        /// Clears a task hint left over when the mouse comes to rest in the time item area.
        /// </summary>
        private void TimeItemAreaMouseHover(Object sender, EventArgs e)
        {
            if (ganttToolTip.GetToolTip(ganttChart.TimeItemArea) != String.Empty)
            {
                ganttToolTip.SetToolTip(ganttChart.TimeItemArea, String.Empty);
                ganttToolTip.Hide(this);
            }
        }

        /// <summary>
        /// Any resize of the time area recalculates MinSpan, which depends on its width.
        /// </summary>
        private void TimeItemAreaResize(Object sender, EventArgs e)
        {
            CalculateMinSpanSize();
        }

        /// <summary>
        /// Routes toolbar and context menu clicks by tool key. The Year, Month, Quarter and Days
        /// buttons keep the current start and show one such period from it.
        /// </summary>
        private void UltraToolbarsManagerToolClick(Object sender, ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "ButtonToolYear":
                    ganttChart.DateScaler.TimeSpanSet(ganttChart.DateScaler.StartTime,
                                                      ganttChart.DateScaler.StartTime.AddYears(1));
                    break;
                case "ButtonToolMonth":
                    ganttChart.DateScaler.TimeSpanSet(ganttChart.DateScaler.StartTime, ganttChart.DateScaler.StartTime.AddMonths(1));
                    break;
                case "ButtonToolQuarter":
                    ganttChart.DateScaler.TimeSpanSet(ganttChart.DateScaler.StartTime, ganttChart.DateScaler.StartTime.AddMonths(3));
                    break;
                case "ButtonToolDays":
                    ganttChart.DateScaler.TimeSpanSet(ganttChart.DateScaler.StartTime, ganttChart.DateScaler.StartTime.AddDays(1));
                    break;
                case "ButtonToolDeleteAllLinks":
                    DroppAllLinksOfCurrentTasks();
                    break;
                case "StateButtonTooShowFisheye":
                    ShowFishEye = ((StateButtonTool) e.Tool).Checked;
                    break;
                case "ButtonToolFocusThisProject":
                    FocusCurrentProject(false);
                    break;
                case "ButtonToolFocusTask":
                    FocusCurrentTask();
                    break;
                case "ButtonToolDeleteTask":
                    DeleteCurrentTask();
                    break;
                case "ButtonToolDeleteLink":
                    DropCurrentLink();
                    break;
                case "ButtonToolSetLinkStartStart":
                    ChangeCurrentLinkType(ReferenceType.StartToStart);
                    break;
                case "ButtonToolSetLinkStartFinish":
                    ChangeCurrentLinkType(ReferenceType.StartToFinish);
                    break;
                case "ButtonToolSetLinkFinishFinish":
                    ChangeCurrentLinkType(ReferenceType.FinishToFinish);
                    break;
                case "ButtonToolSetLinkFinishStart":
                    ChangeCurrentLinkType(ReferenceType.FinishToStart);
                    break;
                case "ButtonToolExpandAllTasks":
                    ExpandAllTasks(true);
                    break;
                case "ButtonToolEpandTask":
                    ExpandTask(true);
                    break;
                case "ButtonToolCollapseAllTasks":
                    ExpandAllTasks(false);
                    break;
                case "ButtonToolCollapseTask":
                    ExpandTask(false);
                    break;
                case "ButtonToolEditLinkType":
                    EditCurrentLink();
                    break;
                case "ButtonToolJumpToStart":
                    JumpToTaskStart();
                    break;
                case "ButtonToolJumpToFinish":
                    JumpToTaskFinish();
                    break;
                case "ButtonToolJumpToProjectStart":
                    JumpToProjectStart();
                    break;
                case "ButtonToolJumpToProjectEnd":
                    JumpToProjectFinish();
                    break;
                case "ButtonToolPrintGant":
                    PrintGantt();
                    break;
                default:
                    break;
            }
        }


        /// <summary>
        /// Routes combo box value changes to zoom or fish-eye magnification; other tools are
        /// ignored.
        /// </summary>
        private void UltraToolbarsManagerToolValueChanged(Object sender, ToolEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "ComboBoxToolSelectZoom":
                    SetZoom();
                    break;
                case "ComboBoxToolFishEyeMagnitude":
                    SetMagnitude();
                    break;
                default:
                    return;
            }
        }

        /// <summary>
        /// Applies the tree's expansion to each node of the collection, passing the recursion flag
        /// on.
        /// </summary>
        private void UpdateTaskExpansion(GridNodes nodes, Boolean updateChilds)
        {
            for (Int32 i = 0; i < nodes.Count; i++)
            {
                UpdateTaskExpansion(nodes[i], updateChilds);
            }
        }

        /// <summary>
        /// Copies the tree node's expansion for rows bound to a proxy; rows without a tree node are
        /// collapsed. Sub-rows are visited too when updateChilds is set, whether or not the row is
        /// bound.
        /// </summary>
        private void UpdateTaskExpansion(GridNode node, Boolean updateChilds)
        {
            var proxy = node.ListItemWhenDataBound() as ProjectTaskProxy;
            if (proxy != null)
            {
                UltraTreeNode treeNode = tree.GetNodeByprojectTaskGuid(proxy.Guid);

                node.Expanded = treeNode != null && treeNode.Expanded;
            }

            if (updateChilds)
            {
                UpdateTaskExpansion(node.SubNodes, true);
            }
        }

        /// <summary>
        ///   Clean up any resources being used.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            // The container owns the chart and the toolbar manager created in InitializeComponent,
            // so disposing it disposes both.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        ///   Required method for Designer support - do not modify
        ///   the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PopupMenuToolTaskItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolDeleteTask");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolEpandTask");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolFocusTask");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolJumpToFinish");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolJumpToStart");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolCollapseTask");
            Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool1 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("ComboBoxToolSelectZoom");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolFocusThisProject");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolFocusTask");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolDeleteTask");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolDeleteLink");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolJumpToStart");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolJumpToFinish");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolExpandAllTasks");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolEpandTask");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolCollapseAllTasks");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolCollapseTask");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolEditLinkType");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PopupMenuToolLinkItem");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("ButtonToolSetLinkFinishStart", global::Prime.Client.Properties.ResourceProjectTaskGanttPrintPreview.PrintPreview_Tool_Margin_Width_AccessibleDescription);
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool2 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("ButtonToolSetLinkStartStart", global::Prime.Client.Properties.ResourceProjectTaskGanttPrintPreview.PrintPreview_Tool_Margin_Width_AccessibleDescription);
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool3 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("ButtonToolSetLinkFinishFinish", global::Prime.Client.Properties.ResourceProjectTaskGanttPrintPreview.PrintPreview_Tool_Margin_Width_AccessibleDescription);
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool4 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("ButtonToolSetLinkStartFinish", global::Prime.Client.Properties.ResourceProjectTaskGanttPrintPreview.PrintPreview_Tool_Margin_Width_AccessibleDescription);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolEditLinkType");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool19 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolDeleteLink");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool3 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PopupMenuToolTimeArea");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool20 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolFocusThisProject");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool21 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolFocusTask");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool22 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolDays");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool23 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolMonth");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool24 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolQuarter");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool25 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolYear");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool26 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolExpandAllTasks");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool27 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolCollapseAllTasks");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool28 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolJumpToProjectStart");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool29 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolJumpToStart");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool30 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolDeleteAllLinks");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool31 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolJumpToProjectStart");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool32 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolJumpToProjectEnd");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool4 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PopupMenuToolLinkTypes");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool5 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("ButtonToolSetLinkFinishFinish", global::Prime.Client.Properties.ResourceProjectTaskGanttPrintPreview.PrintPreview_Tool_Margin_Width_AccessibleDescription);
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool6 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("ButtonToolSetLinkFinishStart", global::Prime.Client.Properties.ResourceProjectTaskGanttPrintPreview.PrintPreview_Tool_Margin_Width_AccessibleDescription);
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool7 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("ButtonToolSetLinkStartFinish", global::Prime.Client.Properties.ResourceProjectTaskGanttPrintPreview.PrintPreview_Tool_Margin_Width_AccessibleDescription);
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool8 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("ButtonToolSetLinkStartStart", global::Prime.Client.Properties.ResourceProjectTaskGanttPrintPreview.PrintPreview_Tool_Margin_Width_AccessibleDescription);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool33 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolPrintGant");
            Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool2 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("ComboBoxToolSelectZoom");
            Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(0);
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool34 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolYear");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool35 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolMonth");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool36 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolQuarter");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool37 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolDays");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool5 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PopupMenuToolFishEye");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool9 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("StateButtonTooShowFisheye", global::Prime.Client.Properties.ResourceProjectTaskGanttPrintPreview.PrintPreview_Tool_Margin_Width_AccessibleDescription);
            Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool3 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("ComboBoxToolFishEyeMagnitude");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool38 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolDeleteAllLinks");
            Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool4 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("ComboBoxToolFishEyeMagnitude");
            Infragistics.Win.ValueList valueList2 = new Infragistics.Win.ValueList(0);
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem12 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem13 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem14 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem15 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool10 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("StateButtonTooShowFisheye", global::Prime.Client.Properties.ResourceProjectTaskGanttPrintPreview.PrintPreview_Tool_Margin_Width_AccessibleDescription);
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool11 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("ButtonToolSetLinkFinishStart", global::Prime.Client.Properties.ResourceProjectTaskGanttPrintPreview.PrintPreview_Tool_Margin_Width_AccessibleDescription);
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool12 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("ButtonToolSetLinkStartStart", global::Prime.Client.Properties.ResourceProjectTaskGanttPrintPreview.PrintPreview_Tool_Margin_Width_AccessibleDescription);
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool13 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("ButtonToolSetLinkFinishFinish", global::Prime.Client.Properties.ResourceProjectTaskGanttPrintPreview.PrintPreview_Tool_Margin_Width_AccessibleDescription);
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool14 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("ButtonToolSetLinkStartFinish", global::Prime.Client.Properties.ResourceProjectTaskGanttPrintPreview.PrintPreview_Tool_Margin_Width_AccessibleDescription);
            this.ganttChart = new PlexityHide.GTP.Gantt(this.components);
            this.ultraToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._ProjectTaskGanttControl_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ProjectTaskGanttControl_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ProjectTaskGanttControl_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ProjectTaskGanttControl_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // ganttChart
            // 
            this.ganttChart.AutoScrollGridEnable = true;
            this.ganttChart.AutoScrollTimeEnable = true;
            this.ganttChart.CollisionDetectionSyncron = false;
            this.ganttChart.ContextMenuStripTimeItemArea = null;
            this.ganttChart.DateScalerHeight = 49;
            this.ganttChart.DateScalerProperties.ContextMenuStrip = null;
            this.ganttChart.DateScalerProperties.FishEyeColor = System.Drawing.Color.AliceBlue;
            this.ganttChart.DateScalerProperties.FishEyeenabled = false;
            this.ganttChart.DateScalerProperties.FishEyeMagnification = PlexityHide.GTP.FishEyeMagnification.Off;
            this.ganttChart.DateScalerProperties.LowerBound = new System.DateTime(1000, 1, 1, 0, 0, 0, 0);
            this.ganttChart.DateScalerProperties.MarkerTextColor = System.Drawing.Color.Black;
            this.ganttChart.DateScalerProperties.ResizeType = PlexityHide.GTP.ResizingType.Enabled;
            this.ganttChart.DateScalerProperties.ScaleMarkerColor = System.Drawing.Color.Black;
            this.ganttChart.DateScalerProperties.ShowWeekNumbers = false;
            this.ganttChart.DateScalerProperties.SpanTextColor = System.Drawing.Color.SlateGray;
            this.ganttChart.DateScalerProperties.StartOfWeek = System.DayOfWeek.Sunday;
            this.ganttChart.DateScalerProperties.StartTime = new System.DateTime(2007, 2, 5, 4, 40, 33, 773);
            this.ganttChart.DateScalerProperties.StopTime = new System.DateTime(2007, 2, 25, 7, 13, 44, 862);
            this.ganttChart.DateScalerProperties.UpperBound = new System.DateTime(8000, 1, 1, 0, 0, 0, 0);
            this.ganttChart.DateScalerProperties.UseDayNumbersNotWeeks = true;
            this.ganttChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ganttChart.DrawPyjamas = true;
            this.ganttChart.FocusedTimeItem = null;
            this.ganttChart.GridProperties.AutoCreateColumnsFromDataset = false;
            this.ganttChart.GridProperties.BackColor = System.Drawing.SystemColors.Control;
            this.ganttChart.GridProperties.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ganttChart.GridProperties.BottomColor = System.Drawing.Color.White;
            this.ganttChart.GridProperties.ContextMenuStrip = null;
            this.ganttChart.GridProperties.DrawPyjamas = true;
            this.ganttChart.GridProperties.HasHeader = true;
            this.ganttChart.GridProperties.ImageList = null;
            this.ganttChart.GridProperties.PyjamasColor = System.Drawing.SystemColors.ControlLight;
            this.ganttChart.GridProperties.PyjamasGradientColor = System.Drawing.SystemColors.ControlLightLight;
            this.ganttChart.GridProperties.RootNodes_DataMember = null;
            this.ganttChart.GridProperties.RootNodes_DataSource = null;
            this.ganttChart.GridWidth = 25;
            this.ganttChart.ImageList = null;
            this.ganttChart.Location = new System.Drawing.Point(0, 0);
            this.ganttChart.Name = "ganttChart";
            this.ganttChart.PyjamasColor = System.Drawing.SystemColors.ControlLightLight;
            this.ganttChart.PyjamasGradientColor = System.Drawing.SystemColors.ControlLight;
            this.ganttChart.ScheduleMode = false;
            this.ganttChart.Size = new System.Drawing.Size(583, 390);
            this.ganttChart.TabIndex = 0;
            this.ganttChart.Text = "gantt1";
            this.ganttChart.TimeMoveMarkerDate = true;
            this.ganttChart.TimeMoveMarkerRow = true;
            this.ganttChart.TodayLine = true;
            this.ganttChart.TodayLineColor = System.Drawing.Color.Black;
            this.ganttChart.TurnOffAllCollisionDetect = false;
            this.ganttChart.VerticalDayStripes = false;
            this.ganttChart.VerticalDayStripes_Days = new bool[] {
        true,
        false,
        false,
        false,
        false,
        false,
        true};
            this.ganttChart.VerticalDayStripesColor = System.Drawing.Color.LightGray;
            this.ganttChart.VerticalDayStripesHighestResolution = PlexityHide.GTP.NonLinearTime.TimeResolution.ByWeek;
            this.ganttChart.VerticalDayStripesLowestResolution = PlexityHide.GTP.NonLinearTime.TimeResolution.ByWeek;
            this.ganttChart.VerticalLines = true;
            this.ganttChart.VerticalLinesColor = System.Drawing.Color.Black;
            // 
            // ultraToolbarsManager
            // 
            this.ultraToolbarsManager.DesignerFlags = 1;
            this.ultraToolbarsManager.DockWithinContainer = this;
            this.ultraToolbarsManager.ShowFullMenusDelay = 500;
            popupMenuTool1.SharedPropsInternal.Caption = "PopupMenuToolTaskItem";
            popupMenuTool1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3,
            buttonTool4,
            buttonTool5,
            buttonTool6,
            comboBoxTool1});
            buttonTool7.SharedPropsInternal.AppearancesSmall.Appearance = appearance13;
            buttonTool7.SharedPropsInternal.Caption = "&Ganzes Projekt";
            buttonTool8.SharedPropsInternal.Caption = "Ausgewählter Vorgang";
            buttonTool9.SharedPropsInternal.Caption = "Vorgang Löschen";
            buttonTool10.SharedPropsInternal.Caption = "Link &Löschen";
            buttonTool11.SharedPropsInternal.Caption = "Gehe zu Vorgangsstart";
            buttonTool12.SharedPropsInternal.Caption = "Zum &Ende springen";
            buttonTool13.SharedPropsInternal.Caption = "Alle Vorgänge &aufklappen";
            buttonTool14.SharedPropsInternal.Caption = "Vorgang &aufklappen";
            buttonTool15.SharedPropsInternal.Caption = "Alle Vorgänge &zuklappen";
            buttonTool16.SharedPropsInternal.Caption = "Vorgang &zusammenklappen";
            buttonTool17.SharedPropsInternal.Caption = "Link &bearbeiten";
            popupMenuTool2.SharedPropsInternal.Caption = "PopupMenuToolLinkItem";
            buttonTool18.InstanceProps.IsFirstInGroup = true;
            buttonTool19.InstanceProps.IsFirstInGroup = true;
            popupMenuTool2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            stateButtonTool1,
            stateButtonTool2,
            stateButtonTool3,
            stateButtonTool4,
            buttonTool18,
            buttonTool19});
            popupMenuTool3.SharedPropsInternal.Caption = "PopupMenuToolTimeArea";
            buttonTool26.InstanceProps.IsFirstInGroup = true;
            buttonTool28.InstanceProps.IsFirstInGroup = true;
            buttonTool30.InstanceProps.IsFirstInGroup = true;
            popupMenuTool3.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool20,
            buttonTool21,
            buttonTool22,
            buttonTool23,
            buttonTool24,
            buttonTool25,
            buttonTool26,
            buttonTool27,
            buttonTool28,
            buttonTool29,
            buttonTool30});
            buttonTool31.SharedPropsInternal.Caption = "Gehe zu Projektstart";
            buttonTool32.SharedPropsInternal.Caption = "Zum Projekt&ende springen";
            popupMenuTool4.SharedPropsInternal.Caption = "Link &Typ";
            popupMenuTool4.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            stateButtonTool5,
            stateButtonTool6,
            stateButtonTool7,
            stateButtonTool8});
            buttonTool33.SharedPropsInternal.Caption = "Drucken";
            comboBoxTool2.AutoComplete = true;
            comboBoxTool2.SharedPropsInternal.Caption = "Detpth";
            comboBoxTool2.Text = "BenutzerDefiniert";
            valueListItem1.DataValue = "Year";
            valueListItem1.DisplayText = "Jahr";
            valueListItem2.DataValue = "Month";
            valueListItem2.DisplayText = "Monat";
            valueListItem3.DataValue = "Week";
            valueListItem3.DisplayText = "Woche";
            valueListItem4.DataValue = "Quarter";
            valueListItem4.DisplayText = "Quartal";
            valueListItem5.DataValue = "custom";
            valueListItem5.DisplayText = "Benutzerdefiniert";
            valueList1.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4,
            valueListItem5});
            comboBoxTool2.ValueList = valueList1;
            buttonTool34.SharedPropsInternal.Caption = "Jahre";
            buttonTool35.SharedPropsInternal.Caption = "Monate";
            buttonTool36.SharedPropsInternal.Caption = "Quartale";
            buttonTool37.SharedPropsInternal.Caption = "Tage";
            popupMenuTool5.SharedPropsInternal.Caption = "Fischauge";
            popupMenuTool5.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            stateButtonTool9,
            comboBoxTool3});
            buttonTool38.SharedPropsInternal.Caption = "Lösche Abhängigkeiten";
            comboBoxTool4.SharedPropsInternal.Caption = "Zoom";
            valueListItem6.DataValue = 0;
            valueListItem6.DisplayText = "10%";
            valueListItem7.DataValue = 1;
            valueListItem7.DisplayText = "20%";
            valueListItem8.DataValue = 2;
            valueListItem8.DisplayText = "30%";
            valueListItem9.DataValue = 3;
            valueListItem9.DisplayText = "40%";
            valueListItem10.DataValue = 4;
            valueListItem10.DisplayText = "50%";
            valueListItem11.DataValue = 5;
            valueListItem11.DisplayText = "60%";
            valueListItem12.DataValue = 6;
            valueListItem12.DisplayText = "70%";
            valueListItem13.DataValue = 7;
            valueListItem13.DisplayText = "80%";
            valueListItem14.DataValue = 8;
            valueListItem14.DisplayText = "90%";
            valueListItem15.DataValue = 9;
            valueListItem15.DisplayText = "100%";
            valueList2.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem6,
            valueListItem7,
            valueListItem8,
            valueListItem9,
            valueListItem10,
            valueListItem11,
            valueListItem12,
            valueListItem13,
            valueListItem14,
            valueListItem15});
            comboBoxTool4.ValueList = valueList2;
            stateButtonTool10.SharedPropsInternal.Caption = "FischAuge";
            stateButtonTool11.SharedPropsInternal.Caption = "Ende-Anfang (EA)";
            stateButtonTool12.SharedPropsInternal.Caption = "Anfang-Anfang (AA)";
            stateButtonTool13.SharedPropsInternal.Caption = "Ende-Ende (EE)";
            stateButtonTool14.SharedPropsInternal.Caption = "Anfang-Ende (AE)";
            this.ultraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool1,
            buttonTool7,
            buttonTool8,
            buttonTool9,
            buttonTool10,
            buttonTool11,
            buttonTool12,
            buttonTool13,
            buttonTool14,
            buttonTool15,
            buttonTool16,
            buttonTool17,
            popupMenuTool2,
            popupMenuTool3,
            buttonTool31,
            buttonTool32,
            popupMenuTool4,
            buttonTool33,
            comboBoxTool2,
            buttonTool34,
            buttonTool35,
            buttonTool36,
            buttonTool37,
            popupMenuTool5,
            buttonTool38,
            comboBoxTool4,
            stateButtonTool10,
            stateButtonTool11,
            stateButtonTool12,
            stateButtonTool13,
            stateButtonTool14});
            this.ultraToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.UltraToolbarsManagerToolClick);
            this.ultraToolbarsManager.ToolValueChanged += new Infragistics.Win.UltraWinToolbars.ToolEventHandler(this.UltraToolbarsManagerToolValueChanged);
            // 
            // _ProjectTaskGanttControl_Toolbars_Dock_Area_Left
            // 
            this._ProjectTaskGanttControl_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ProjectTaskGanttControl_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._ProjectTaskGanttControl_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._ProjectTaskGanttControl_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ProjectTaskGanttControl_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
            this._ProjectTaskGanttControl_Toolbars_Dock_Area_Left.Name = "_ProjectTaskGanttControl_Toolbars_Dock_Area_Left";
            this._ProjectTaskGanttControl_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 390);
            this._ProjectTaskGanttControl_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // _ProjectTaskGanttControl_Toolbars_Dock_Area_Right
            // 
            this._ProjectTaskGanttControl_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ProjectTaskGanttControl_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._ProjectTaskGanttControl_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._ProjectTaskGanttControl_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ProjectTaskGanttControl_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(583, 0);
            this._ProjectTaskGanttControl_Toolbars_Dock_Area_Right.Name = "_ProjectTaskGanttControl_Toolbars_Dock_Area_Right";
            this._ProjectTaskGanttControl_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 390);
            this._ProjectTaskGanttControl_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // _ProjectTaskGanttControl_Toolbars_Dock_Area_Top
            // 
            this._ProjectTaskGanttControl_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ProjectTaskGanttControl_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._ProjectTaskGanttControl_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._ProjectTaskGanttControl_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ProjectTaskGanttControl_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._ProjectTaskGanttControl_Toolbars_Dock_Area_Top.Name = "_ProjectTaskGanttControl_Toolbars_Dock_Area_Top";
            this._ProjectTaskGanttControl_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(583, 0);
            this._ProjectTaskGanttControl_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // _ProjectTaskGanttControl_Toolbars_Dock_Area_Bottom
            // 
            this._ProjectTaskGanttControl_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ProjectTaskGanttControl_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._ProjectTaskGanttControl_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._ProjectTaskGanttControl_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ProjectTaskGanttControl_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 390);
            this._ProjectTaskGanttControl_Toolbars_Dock_Area_Bottom.Name = "_ProjectTaskGanttControl_Toolbars_Dock_Area_Bottom";
            this._ProjectTaskGanttControl_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(583, 0);
            this._ProjectTaskGanttControl_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // ProjectTaskGanttControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ganttChart);
            this.Controls.Add(this._ProjectTaskGanttControl_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._ProjectTaskGanttControl_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._ProjectTaskGanttControl_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._ProjectTaskGanttControl_Toolbars_Dock_Area_Bottom);
            this.Name = "ProjectTaskGanttControl";
            this.Size = new System.Drawing.Size(583, 390);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
