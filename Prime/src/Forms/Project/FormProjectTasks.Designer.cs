using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;
using System.Windows.Forms;
using Infragistics.Win;
using Prime.Common;
using Prime.Client.Properties;
using Infragistics.Win.UltraWinSchedule;
using System;

namespace Prime.Client.Forms.Project
{
    public partial class FormProjectTasks : System.Windows.Forms.Form
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinToolbars.OptionSet optionSet1 = new Infragistics.Win.UltraWinToolbars.OptionSet("ViewTree");
            Infragistics.Win.UltraWinToolbars.OptionSet optionSet2 = new Infragistics.Win.UltraWinToolbars.OptionSet("ViewTime");
            Infragistics.Win.UltraWinToolbars.OptionSet optionSet3 = new Infragistics.Win.UltraWinToolbars.OptionSet("ViewSection");
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("mainMenu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool menuEdit = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("MenuEdit");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool menuEmployee = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("MenuEmployee");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool menuView = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("menuView");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool MenuExtras = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("MenuExtras");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool contextMenuEdit = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ContextMenuEdit");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool contextMenuEmployee = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ContextMenuEmployee");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuToolGantt = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PopupMenuToolGantt");
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Edit");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolEditNewTask = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditNewTask");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolNewChildTask = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditNewChildTask");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolExternNewTask = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditNewExternTask");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolEditAccompanyingTask2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditNewAccomplyingTask");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolEditNewMilestone = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditNewMilestone");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolEditDeleteTask = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditDelete");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolEditCopyTask = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditCopy");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolEditCutTask = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditCut");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolEditPasteTask = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditPaste");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolEditMoveTaskUp = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditMoveUp");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolEditMoveTaskDown = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditMoveDown");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolEditMoveTaskLeft = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditMoveLeft");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolEditMoveTaskRight = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditMoveRight");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolEmployeeAdd = new Infragistics.Win.UltraWinToolbars.ButtonTool("EmployeeAdd");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolEmployeeDelete = new Infragistics.Win.UltraWinToolbars.ButtonTool("EmployeeDelete");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolViewMenDay = new Infragistics.Win.UltraWinToolbars.StateButtonTool("ViewMenDay", "ViewTime");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolViewHours = new Infragistics.Win.UltraWinToolbars.StateButtonTool("ViewHours", "ViewTime");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolViewTree = new Infragistics.Win.UltraWinToolbars.StateButtonTool("ViewTree", "ViewTree");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolViewGrid = new Infragistics.Win.UltraWinToolbars.StateButtonTool("ViewGrid", "ViewTree");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolExcelActions = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExcelActivities");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolResourceReport = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolRessourceReport");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolExtrasProjectSettings = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExtrasProjectSettings");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolExtrasCostsAndPricesSettings = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExtrasCostsAndPricesSettings");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolExtrasAssignments = new Infragistics.Win.UltraWinToolbars.ButtonTool("ProjectAssignments");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolExtrasEditTimeEntries = new Infragistics.Win.UltraWinToolbars.StateButtonTool("EditTimeEntries", "");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolPrintGantt = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolPrintGantt");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolShowHolidays = new Infragistics.Win.UltraWinToolbars.StateButtonTool("StateButtonToolShowHolidays", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolShowCPM = new Infragistics.Win.UltraWinToolbars.StateButtonTool("StateButtonToolShowCPM", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolShowBookedTime = new Infragistics.Win.UltraWinToolbars.StateButtonTool("StateButtonToolShowBookedTime", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolShowWarnings = new Infragistics.Win.UltraWinToolbars.StateButtonTool("StateButtonToolShowWarnings", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolShowWeeks = new Infragistics.Win.UltraWinToolbars.StateButtonTool("StateButtonToolShowWeeks", "");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolShowCompleteProject = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolShowCompleteProject");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolLinkMode = new Infragistics.Win.UltraWinToolbars.StateButtonTool("StateButtonToolLinkMode", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolAutoSize = new Infragistics.Win.UltraWinToolbars.StateButtonTool("StateButtonToolAutoSize", "");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool ViewMenu = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("menuView");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolViewTree2 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("ViewTree", "ViewTree");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolViewGrid2 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("ViewGrid", "ViewTree");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolViewGeneral = new Infragistics.Win.UltraWinToolbars.StateButtonTool("StateButtonToolGeneralView", "ViewSection");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolViewDescription = new Infragistics.Win.UltraWinToolbars.StateButtonTool("StateButtonToolDescriptionView", "ViewSection");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolViewActivity = new Infragistics.Win.UltraWinToolbars.StateButtonTool("StateButtonToolActivityView", "ViewSection");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolViewBookings = new Infragistics.Win.UltraWinToolbars.StateButtonTool("StateButtonToolBookingsView", "ViewSection");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolViewGantt = new Infragistics.Win.UltraWinToolbars.StateButtonTool("StateButtonToolGanttView", "ViewSection");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolViewMenDay2 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("ViewMenDay", "ViewTime");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolViewHours2 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("ViewHours", "ViewTime");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolViewTree1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("ViewTree", "ViewTree");
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolViewGrid1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("ViewGrid", "ViewTree");
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolEditNewTask1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditNewTask");
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolEditNewChildTask = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditNewChildTask");
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolEditNewExternTask = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditNewExternTask");
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolEditNewMilestone3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditNewMilestone");
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool menu_Edit = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("MenuEdit");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolEditNewTask2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditNewTask");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolEditNewChildTask1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditNewChildTask");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolEditNewExternTask1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditNewExternTask");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolEditNewAccomplying = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditNewAccomplyingTask");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolEditNewMilestone1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditNewMilestone");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolEditDelete = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditDelete");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolEditRename = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditRename");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolEditCopyTask1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditCopy");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolEditCutTask1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditCut");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolEditPaste = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditPaste");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolEditMoveUp = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditMoveUp");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolEditMoveDown = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditMoveDown");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolEditTemplates = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditTemplates");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolEditTemplatesAdd = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditTemplatesAdd");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolAccountingRounding = new Infragistics.Win.UltraWinToolbars.StateButtonTool("MenuEditAccountingRounding", "");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolEditDelete1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditDelete");
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolEditMoveUp1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditMoveUp");
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolEditMoveDown1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditMoveDown");
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolEditCopy = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditCopy");
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolEditCut = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditCut");
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolEditPaste1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditPaste");
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolEditMoveLeft = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditMoveLeft");
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolEditMoveRight = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditMoveRight");
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolExtrasProjectSettings2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExtrasProjectSettings");
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolEmployeeAdd3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EmployeeAdd");
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolEmployeeDelete3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EmployeeDelete");
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool menuEmployeeEx = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("MenuEmployee");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolEmployeeAdd1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EmployeeAdd");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolEmployeeDelete1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EmployeeDelete");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool menuExtras = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("MenuExtras");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolExtrasProjectSettings1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExtrasProjectSettings");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolExtrasAssignments1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ProjectAssignments");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolExtrasCostsAndPrices = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExtrasCostsAndPricesSettings");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolExtrasAssignments2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ProjectAssignments");
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolViewMenDay1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("ViewMenDay", "ViewTime");
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolViewHours1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("ViewHours", "ViewTime");
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool contextMenuEmployeeEx = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ContextMenuEmployee");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolEmployeeAdd2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EmployeeAdd");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolEmployeeDelete2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EmployeeDelete");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool contextMenuEditEx = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ContextMenuEdit");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolEditNewTask3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditNewTask");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolEditNewChildTask2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditNewChildTask");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolEditNewExternTask2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditNewExternTask");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolEditNewAccomplying2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditNewAccomplyingTask");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolEditNewMilestone2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditNewMilestone");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolEditDelete2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditDelete");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolEditRename2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditRename");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolEditCopy2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditCopy");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolEditCut2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditCut");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolEditPaste2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditPaste");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolEditEmployeeAdd2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EmployeeAdd");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolEditTemplates2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditTemplates");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolEditTemplatesAdd2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditTemplatesAdd");
            Infragistics.Win.UltraWinToolbars.ButtonTool contextButtonToolEditTemplatesAdd = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditTemplatesAdd");
            Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool contextButtonToolEditTemplatesAdd1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditTemplates");
            Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolPrintGantt1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolPrintGantt");
            Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolLinkMode1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("StateButtonToolLinkMode", "");
            Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolShowFishEye = new Infragistics.Win.UltraWinToolbars.StateButtonTool("StateButtonToolShowFishEye", "");
            Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolShowCompleteProject1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolShowCompleteProject");
            Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolAutoSize1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("StateButtonToolAutoSize", "");
            Infragistics.Win.Appearance appearance68 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance69 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolShowWeeks1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("StateButtonToolShowWeeks", "");
            Infragistics.Win.Appearance appearance70 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuToolGanttEx = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PopupMenuToolGantt");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolPrintGantt2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolPrintGantt");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolShowHolidays1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("StateButtonToolShowHolidays", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolShowCPM1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("StateButtonToolShowCPM", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolShowBookedTime1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("StateButtonToolShowBookedTime", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolShowWarnings1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("StateButtonToolShowWarnings", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolShowWeeks2 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("StateButtonToolShowWeeks", "");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolShowCompleteProject2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolShowCompleteProject");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolLinkMode2 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("StateButtonToolLinkMode", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolAutoSize2 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("StateButtonToolAutoSize", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool menuViewGeneral = new Infragistics.Win.UltraWinToolbars.StateButtonTool("StateButtonToolGeneralView", "ViewSection");
            Infragistics.Win.UltraWinToolbars.StateButtonTool menuViewDescription = new Infragistics.Win.UltraWinToolbars.StateButtonTool("StateButtonToolDescriptionView", "ViewSection");
            Infragistics.Win.UltraWinToolbars.StateButtonTool menuViewActivity = new Infragistics.Win.UltraWinToolbars.StateButtonTool("StateButtonToolActivityView", "ViewSection");
            Infragistics.Win.UltraWinToolbars.StateButtonTool menuViewBooking = new Infragistics.Win.UltraWinToolbars.StateButtonTool("StateButtonToolBookingsView", "ViewSection");
            Infragistics.Win.UltraWinToolbars.StateButtonTool menuViewGantt = new Infragistics.Win.UltraWinToolbars.StateButtonTool("StateButtonToolGanttView", "ViewSection");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolExtrasCostsAndPricesSettings2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExtrasCostsAndPricesSettings");
            Infragistics.Win.Appearance appearance79 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolExcelActions2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExcelActivities");
            Infragistics.Win.Appearance appearance80 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolShowCPM2 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("StateButtonToolShowCPM", "");
            Infragistics.Win.Appearance appearance81 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolShowHolidays2 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("StateButtonToolShowHolidays", "");
            Infragistics.Win.Appearance appearance82 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolShowWarnings2 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("StateButtonToolShowWarnings", "");
            Infragistics.Win.Appearance appearance83 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolShowBookedTime2 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("StateButtonToolShowBookedTime", "");
            Infragistics.Win.Appearance appearance84 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolEditNewAccomplyingTask = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditNewAccomplyingTask");
            Infragistics.Win.Appearance appearance85 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolEditRename1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditRename");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolResourceReport1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolRessourceReport");
            Infragistics.Win.Appearance appearance86 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolExtrasEditTimeEntries2 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("EditTimeEntries", "");
            Infragistics.Win.Appearance appearance87 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolRounding = new Infragistics.Win.UltraWinToolbars.StateButtonTool("MenuEditAccountingRounding", "");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormProjectTasks));
            this.buttonOk = new System.Windows.Forms.Button();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            intendationSelectorControl1 = new Controls.IntendationSelectorControl();
            this.ultraTreeColumnChooser1 = new Controls.UltraTreeColumnChooser();
            this.tree = new Controls.ProjectTasks.ProjectTasksTree();
            this.ganttControl = new Controls.ProjectTasks.ProjectTaskGanttControl();
            this.noticeControl = new Controls.ProjectTasks.ProjectTaskNoticesControl();
            this.timeEntries = new Controls.ProjectTasks.ProjectTasksTimeEntriesControl();
            this.activityTypeAssigmentsControl = new Controls.ProjectTasks.ProjectTaskActivityTypeAssigmentsControl();
            this.propertiesControl = new Controls.ProjectTasks.ProjectTaskPropertiesControl();
            this.budgetControlHost = new System.Windows.Forms.Integration.ElementHost();
            this.budgetControl = new Controls.EntityRepresentations.BudgetControl();
            this.FormProjectTasks2_Fill_Panel = new System.Windows.Forms.Panel();
            this.buttonApply = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.viewControl = new Controls.ProjectTasks.ProjectTaskSectionControl();
            this.toolStripLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this._FormProjectTasks2_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.toolbars = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._FormProjectTasks2_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormProjectTasks2_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormProjectTasks2_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.FormProjectTasks2_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.toolbars)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonOk
            // 
            this.buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOk.Location = new System.Drawing.Point(1002, 661);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(82, 23);
            this.buttonOk.TabIndex = 3;
            this.buttonOk.Text = "Ok";
            this.buttonOk.UseVisualStyleBackColor = true;
            // 
            // splitContainer
            // 
            this.splitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right);
            this.splitContainer.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer.Location = new System.Drawing.Point(82, 0);
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(intendationSelectorControl1);
            this.splitContainer.Panel1.Controls.Add(this.ultraTreeColumnChooser1);
            this.splitContainer.Panel1.Controls.Add(this.tree);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.ganttControl);
            this.splitContainer.Panel2.Controls.Add(this.noticeControl);
            this.splitContainer.Panel2.Controls.Add(this.timeEntries);
            this.splitContainer.Panel2.Controls.Add(this.activityTypeAssigmentsControl);
            this.splitContainer.Panel2.Controls.Add(this.propertiesControl);
            this.splitContainer.Panel2.Controls.Add(this.budgetControlHost);
            this.splitContainer.Size = new System.Drawing.Size(1182, 656);
            this.splitContainer.SplitterDistance = 835;
            this.splitContainer.TabIndex = 2;
            this.splitContainer.DoubleClick += new System.EventHandler(this.SplitContainerDoubleClick);
            // 
            // budgetControlHost
            // 
            this.budgetControlHost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.budgetControlHost.Location = new System.Drawing.Point(0, 0);
            this.budgetControlHost.Name = "budgetControlHost";
            this.budgetControlHost.Size = new System.Drawing.Size(343, 658);
            this.budgetControlHost.TabIndex = 4;
            this.budgetControlHost.Text = "elementHost1";
            this.budgetControlHost.Child = this.budgetControl;
            // 
            // intendationSelectorControl1
            // 
            intendationSelectorControl1.Intendation = Prime.Common.IntendationState.None;
            intendationSelectorControl1.Location = new System.Drawing.Point(0, 0);
            intendationSelectorControl1.Margin = new System.Windows.Forms.Padding(0);
            intendationSelectorControl1.MaximumSize = new System.Drawing.Size(100, 26);
            intendationSelectorControl1.MinimumSize = new System.Drawing.Size(100, 26);
            intendationSelectorControl1.Name = "intendationSelectorControl1";
            intendationSelectorControl1.Size = new System.Drawing.Size(100, 26);
            intendationSelectorControl1.TabIndex = 5;
            // 
            // ultraTreeColumnChooser1
            // 
            this.ultraTreeColumnChooser1.Visible = false;
            this.ultraTreeColumnChooser1.DefaultId = null;
            this.ultraTreeColumnChooser1.FixedColumns = 1;
            this.ultraTreeColumnChooser1.Location = new System.Drawing.Point(104, 0);
            this.ultraTreeColumnChooser1.ManualDefault = null;
            this.ultraTreeColumnChooser1.Margin = new System.Windows.Forms.Padding(0);
            this.ultraTreeColumnChooser1.MaximumSize = new System.Drawing.Size(2000, 26);
            this.ultraTreeColumnChooser1.MayChangeGlobalTemplate = false;
            this.ultraTreeColumnChooser1.Name = "ultraTreeColumnChooser1";
            this.ultraTreeColumnChooser1.ReadOnlyColumns = null;
            this.ultraTreeColumnChooser1.Size = new System.Drawing.Size(325, 26);
            this.ultraTreeColumnChooser1.SourceTree = null;
            this.ultraTreeColumnChooser1.TabIndex = 4;
            this.ultraTreeColumnChooser1.TemplateType = null;
            // 
            // tree
            // 
            this.tree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tree.AllowLabelEdit = DefaultableBoolean.True;
            this.toolbars.SetContextMenuUltra(this.tree, "ContextMenuEdit");
            this.tree.EffortView = Prime.Common.PrimeEffortView.Hour;
            this.tree.Location = new System.Drawing.Point(0, 27);
            this.tree.Name = "tree";
            this.tree.ShowWarnings = true;
            this.tree.Size = new System.Drawing.Size(832, 749);
            this.tree.TabIndex = 0;
            this.tree.View = Prime.Common.ProjectTaskTreeViewStyle.Tree;
            // 
            // ganttControl
            // 
            this.ganttControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ganttControl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ganttControl.FishEyeMagninfication = 4;
            this.ganttControl.LinkCreateMode = false;
            this.ganttControl.Location = new System.Drawing.Point(-3, -2);
            this.ganttControl.Name = "ganttControl";
            this.ganttControl.ProjectAutoSize = false;
            this.ganttControl.ShowBookedTimes = false;
            this.ganttControl.ShowCriticalPath = false;
            this.ganttControl.ShowFishEye = true;
            this.ganttControl.ShowWeeks = false;
            this.ganttControl.Size = new System.Drawing.Size(343, 658);
            this.ganttControl.TabIndex = 0;
            this.ganttControl.Visible = false;
            // 
            // noticeControl
            // 
            this.noticeControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.noticeControl.Location = new System.Drawing.Point(214, 134);
            this.noticeControl.Name = "noticeControl";
            this.noticeControl.Size = new System.Drawing.Size(158, 308);
            this.noticeControl.TabIndex = 1;
            this.noticeControl.Visible = false;
            // 
            // timeEntries
            // 
            this.timeEntries.Dock = System.Windows.Forms.DockStyle.Fill;
            this.timeEntries.EnableEdit = false;
            this.timeEntries.Location = new System.Drawing.Point(172, 7);
            this.timeEntries.Name = "timeEntries";
            this.timeEntries.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.timeEntries.Size = new System.Drawing.Size(142, 103);
            this.timeEntries.TabIndex = 2;
            this.timeEntries.Visible = false;
            // 
            // activityTypeAssigmentsControl
            // 
            this.activityTypeAssigmentsControl.Location = new System.Drawing.Point(3, 208);
            this.activityTypeAssigmentsControl.Name = "activityTypeAssigmentsControl";
            this.activityTypeAssigmentsControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.activityTypeAssigmentsControl.SelectedTab = 0;
            this.activityTypeAssigmentsControl.Size = new System.Drawing.Size(182, 124);
            this.activityTypeAssigmentsControl.TabIndex = 3;
            this.activityTypeAssigmentsControl.Visible = false;
            // 
            // propertiesControl
            // 
            this.propertiesControl.Location = new System.Drawing.Point(3, 0);
            this.propertiesControl.Name = "propertiesControl";
            this.propertiesControl.NodeCount = -1;
            this.propertiesControl.Size = new System.Drawing.Size(130, 81);
            this.propertiesControl.TabIndex = 0;
            this.propertiesControl.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // FormProjectTasks2_Fill_Panel
            // 
            this.FormProjectTasks2_Fill_Panel.Controls.Add(this.buttonApply);
            this.FormProjectTasks2_Fill_Panel.Controls.Add(this.buttonCancel);
            this.FormProjectTasks2_Fill_Panel.Controls.Add(this.statusStrip);
            this.FormProjectTasks2_Fill_Panel.Controls.Add(this.splitContainer);
            this.FormProjectTasks2_Fill_Panel.Controls.Add(this.viewControl);
            this.FormProjectTasks2_Fill_Panel.Controls.Add(this.buttonOk);
            this.FormProjectTasks2_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.FormProjectTasks2_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FormProjectTasks2_Fill_Panel.Location = new System.Drawing.Point(0, 54);
            this.FormProjectTasks2_Fill_Panel.Name = "FormProjectTasks2_Fill_Panel";
            this.FormProjectTasks2_Fill_Panel.Size = new System.Drawing.Size(1264, 710);
            this.FormProjectTasks2_Fill_Panel.TabIndex = 0;
            // 
            // buttonApply
            // 
            this.buttonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonApply.Enabled = false;
            this.buttonApply.Location = new System.Drawing.Point(1090, 661);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(82, 23);
            this.buttonApply.TabIndex = 4;
            this.buttonApply.Text = "Übernehmen";
            this.buttonApply.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Location = new System.Drawing.Point(1178, 661);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(82, 23);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "Abbrechen";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // statusStrip
            // 
            this.statusStrip.Location = new System.Drawing.Point(0, 688);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(1264, 22);
            this.statusStrip.TabIndex = 5;
            this.statusStrip.Text = "statusStrip1";
            // 
            // viewControl
            // 
            this.viewControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.viewControl.Location = new System.Drawing.Point(-2, 0);
            this.viewControl.Name = "viewControl";
            this.viewControl.Selection = Prime.Common.ProjectTaskSection.General;
            this.viewControl.ShowAccounting = false;
            this.viewControl.Size = new System.Drawing.Size(81, 654);
            this.viewControl.TabIndex = 1;
            // 
            // toolStripLabel
            // 
            this.toolStripLabel.Name = "toolStripLabel";
            this.toolStripLabel.Size = new System.Drawing.Size(40, 17);
            this.toolStripLabel.Text = "Bereit.";
            // 
            // _FormProjectTasks2_Toolbars_Dock_Area_Left
            // 
            this._FormProjectTasks2_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormProjectTasks2_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FormProjectTasks2_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._FormProjectTasks2_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormProjectTasks2_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 54);
            this._FormProjectTasks2_Toolbars_Dock_Area_Left.Name = "_FormProjectTasks2_Toolbars_Dock_Area_Left";
            this._FormProjectTasks2_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 710);
            this._FormProjectTasks2_Toolbars_Dock_Area_Left.ToolbarsManager = this.toolbars;
            // 
            // toolbars
            // 
            this.toolbars.DesignerFlags = 1;
            this.toolbars.DockWithinContainer = this;
            this.toolbars.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.toolbars.ImageSizeSmall = new System.Drawing.Size(20, 20);
            optionSet1.AllowAllUp = false;
            optionSet2.AllowAllUp = false;
            optionSet3.AllowAllUp = false;
            this.toolbars.OptionSets.Add(optionSet1);
            this.toolbars.OptionSets.Add(optionSet2);
            this.toolbars.OptionSets.Add(optionSet3);
            this.toolbars.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
            this.toolbars.ShowFullMenusDelay = 500;
            this.toolbars.ShowQuickCustomizeButton = false;
            this.toolbars.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2007;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.IsMainMenuBar = true;
            contextMenuEdit.InstanceProps.IsFirstInGroup = true;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            menuEdit,
            menuEmployee,
            menuView,
            MenuExtras,
            contextMenuEdit,
            contextMenuEmployee,
            popupMenuToolGantt});
            ultraToolbar1.Settings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            ultraToolbar1.Text = "mainMenu";
            ultraToolbar2.DockedColumn = 0;
            ultraToolbar2.DockedRow = 1;
            ultraToolbar2.IsStockToolbar = false;
            buttonToolEditCopyTask.InstanceProps.IsFirstInGroup = true;
            buttonToolEditMoveTaskUp.InstanceProps.IsFirstInGroup = true;
            buttonToolEmployeeAdd.InstanceProps.IsFirstInGroup = true;
            stateButtonToolViewMenDay.Checked = true;
            stateButtonToolViewMenDay.InstanceProps.IsFirstInGroup = true;
            stateButtonToolViewTree.Checked = true;
            stateButtonToolViewTree.InstanceProps.IsFirstInGroup = true;
            buttonToolExcelActions.InstanceProps.IsFirstInGroup = true;
            buttonToolExtrasProjectSettings.InstanceProps.IsFirstInGroup = true;
            stateButtonToolExtrasEditTimeEntries.InstanceProps.IsFirstInGroup = true;
            buttonToolPrintGantt.InstanceProps.IsFirstInGroup = true;
            stateButtonToolShowHolidays.InstanceProps.IsFirstInGroup = true;
            stateButtonToolShowWeeks.InstanceProps.IsFirstInGroup = true;
            ultraToolbar2.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonToolEditNewTask,
            buttonToolNewChildTask,
            buttonToolExternNewTask,
            buttonToolEditAccompanyingTask2,
            buttonToolEditNewMilestone,
            buttonToolEditDeleteTask,
            buttonToolEditCopyTask,
            buttonToolEditCutTask,
            buttonToolEditPasteTask,
            buttonToolEditMoveTaskUp,
            buttonToolEditMoveTaskDown,
            buttonToolEditMoveTaskLeft,
            buttonToolEditMoveTaskRight,
            buttonToolEmployeeAdd,
            buttonToolEmployeeDelete,
            stateButtonToolViewMenDay,
            stateButtonToolViewHours,
            stateButtonToolViewTree,
            stateButtonToolViewGrid,
            buttonToolExcelActions,
            buttonToolResourceReport,
            buttonToolExtrasProjectSettings,
            buttonToolExtrasCostsAndPricesSettings,
            buttonToolExtrasAssignments,
            stateButtonToolExtrasEditTimeEntries,
            buttonToolPrintGantt,
            stateButtonToolShowHolidays,
            stateButtonToolShowCPM,
            stateButtonToolShowBookedTime,
            stateButtonToolShowWarnings,
            stateButtonToolShowWeeks,
            buttonToolShowCompleteProject,
            stateButtonToolLinkMode,
            stateButtonToolAutoSize});
            ultraToolbar2.Settings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            ultraToolbar2.Settings.GrabHandleStyle = Infragistics.Win.UltraWinToolbars.GrabHandleStyle.None;
            ultraToolbar2.Text = "Edit";
            this.toolbars.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1,
            ultraToolbar2});
            this.toolbars.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.toolbars.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            this.toolbars.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            this.toolbars.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            this.toolbars.ToolbarSettings.AllowDockTop = Infragistics.Win.DefaultableBoolean.True;
            this.toolbars.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            this.toolbars.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            this.toolbars.ToolbarSettings.GrabHandleStyle = Infragistics.Win.UltraWinToolbars.GrabHandleStyle.None;
            ViewMenu.SharedPropsInternal.Caption = "&Ansicht";
            ViewMenu.SharedPropsInternal.Category = "MainMenu";
            stateButtonToolViewTree2.Checked = true;
            stateButtonToolViewGeneral.InstanceProps.IsFirstInGroup = true;
            stateButtonToolViewMenDay2.Checked = true;
            stateButtonToolViewMenDay2.InstanceProps.IsFirstInGroup = true;
            ViewMenu.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            stateButtonToolViewTree2,
            stateButtonToolViewGrid2,
            stateButtonToolViewGeneral,
            stateButtonToolViewDescription,
            stateButtonToolViewGantt,
            stateButtonToolViewActivity,
            stateButtonToolViewBookings,
            stateButtonToolViewMenDay2,
            stateButtonToolViewHours2});
            stateButtonToolViewTree1.Checked = true;
            stateButtonToolViewTree1.OptionSetKey = "ViewTree";
            stateButtonToolViewTree1.SharedPropsInternal.AppearancesSmall.Appearance = appearance29;
            stateButtonToolViewTree1.SharedPropsInternal.Caption = "Baumansicht";
            stateButtonToolViewTree1.SharedPropsInternal.Category = "View";
            stateButtonToolViewTree1.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.F11;
            stateButtonToolViewGrid1.OptionSetKey = "ViewTree";
            stateButtonToolViewGrid1.SharedPropsInternal.AppearancesSmall.Appearance = appearance30;
            stateButtonToolViewGrid1.SharedPropsInternal.Caption = "Tabellenansicht";
            stateButtonToolViewGrid1.SharedPropsInternal.Category = "View";
            stateButtonToolViewGrid1.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.F12;
            appearance31.Image = global::Prime.Client.Properties.TaskImages.ProjectTaskInternNew16;
            buttonToolEditNewTask1.SharedPropsInternal.AppearancesSmall.Appearance = appearance31;
            buttonToolEditNewTask1.SharedPropsInternal.Caption = "Neuer Vorgang";
            buttonToolEditNewTask1.SharedPropsInternal.Category = "Edit";
            buttonToolEditNewTask1.SharedPropsInternal.Enabled = false;
            buttonToolEditNewTask1.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.Ins;
            appearance32.Image = global::Prime.Client.Properties.TaskImages.ProjectTaskSummaryNew16;
            buttonToolEditNewChildTask.SharedPropsInternal.AppearancesSmall.Appearance = appearance32;
            buttonToolEditNewChildTask.SharedPropsInternal.Caption = "Neuer Teilvorgang";
            buttonToolEditNewChildTask.SharedPropsInternal.Category = "Edit";
            buttonToolEditNewChildTask.SharedPropsInternal.Enabled = false;
            buttonToolEditNewChildTask.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlIns;
            appearance33.Image = global::Prime.Client.Properties.TaskImages.ProjectTaskExternNew16;
            buttonToolEditNewExternTask.SharedPropsInternal.AppearancesSmall.Appearance = appearance33;
            buttonToolEditNewExternTask.SharedPropsInternal.Caption = "Neuer Externer Vorgang";
            buttonToolEditNewExternTask.SharedPropsInternal.Category = "Edit";
            buttonToolEditNewExternTask.SharedPropsInternal.Enabled = false;
            buttonToolEditNewExternTask.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlE;
            appearance34.Image = global::Prime.Client.Properties.TaskImages.ProjectTaskMileStoneNew16;
            buttonToolEditNewMilestone3.SharedPropsInternal.AppearancesSmall.Appearance = appearance34;
            buttonToolEditNewMilestone3.SharedPropsInternal.Caption = "Neuer Meilenstein";
            buttonToolEditNewMilestone3.SharedPropsInternal.Category = "Edit";
            buttonToolEditNewMilestone3.SharedPropsInternal.Enabled = false;
            buttonToolEditNewMilestone3.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlA;
            menu_Edit.SharedPropsInternal.Caption = "&Bearbeiten";
            menu_Edit.SharedPropsInternal.Category = "MainMenu";
            buttonToolEditCopyTask1.InstanceProps.IsFirstInGroup = true;
            buttonToolEditMoveUp.InstanceProps.IsFirstInGroup = true;
            buttonToolEditTemplates.InstanceProps.IsFirstInGroup = true;
            stateButtonToolAccountingRounding.InstanceProps.IsFirstInGroup = true;
            menu_Edit.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonToolEditNewTask2,
            buttonToolEditNewChildTask1,
            buttonToolEditNewExternTask1,
            buttonToolEditNewAccomplying,
            buttonToolEditNewMilestone1,
            buttonToolEditDelete,
            buttonToolEditRename,
            buttonToolEditCopyTask1,
            buttonToolEditCutTask1,
            buttonToolEditPaste,
            buttonToolEditMoveUp,
            buttonToolEditMoveDown,
            buttonToolEditTemplates,
            buttonToolEditTemplatesAdd,
            stateButtonToolAccountingRounding});
            buttonToolEditDelete1.SharedPropsInternal.AppearancesSmall.Appearance = appearance39;
            buttonToolEditDelete1.SharedPropsInternal.Caption = "Vorgang löschen";
            buttonToolEditDelete1.SharedPropsInternal.Category = "Edit";
            buttonToolEditDelete1.SharedPropsInternal.Enabled = false;
            buttonToolEditMoveUp1.SharedPropsInternal.AppearancesSmall.Appearance = appearance40;
            buttonToolEditMoveUp1.SharedPropsInternal.Caption = "Nach oben";
            buttonToolEditMoveUp1.SharedPropsInternal.Category = "Edit";
            buttonToolEditMoveUp1.SharedPropsInternal.Enabled = false;
            buttonToolEditMoveUp1.SharedPropsInternal.ToolTipText = "Vorgang eine Position nach oben verschieben (Strg + PfeilHoch)";
            buttonToolEditMoveDown1.SharedPropsInternal.AppearancesSmall.Appearance = appearance41;
            buttonToolEditMoveDown1.SharedPropsInternal.Caption = "Nach unten";
            buttonToolEditMoveDown1.SharedPropsInternal.Category = "Edit";
            buttonToolEditMoveDown1.SharedPropsInternal.Enabled = false;
            buttonToolEditMoveDown1.SharedPropsInternal.ToolTipText = "Vorgang eine Position nach unten verschieben (Strg + PfeilRunter)";
            buttonToolEditCopy.SharedPropsInternal.AppearancesSmall.Appearance = appearance42;
            buttonToolEditCopy.SharedPropsInternal.Caption = "Kopieren";
            buttonToolEditCopy.SharedPropsInternal.Category = "Edit";
            buttonToolEditCopy.SharedPropsInternal.Enabled = false;
            buttonToolEditCopy.SharedPropsInternal.ToolTipText = "Vorgang kopieren (Strg + C)";
            buttonToolEditCut.SharedPropsInternal.AppearancesSmall.Appearance = appearance43;
            buttonToolEditCut.SharedPropsInternal.Caption = "Ausschneiden";
            buttonToolEditCut.SharedPropsInternal.Category = "Edit";
            buttonToolEditCut.SharedPropsInternal.Enabled = false;
            buttonToolEditCut.SharedPropsInternal.ToolTipText = "Vorgang ausschneiden (Strg + X)";
            buttonToolEditPaste1.SharedPropsInternal.AppearancesSmall.Appearance = appearance44;
            buttonToolEditPaste1.SharedPropsInternal.Caption = "Einfügen";
            buttonToolEditPaste1.SharedPropsInternal.Category = "Edit";
            buttonToolEditPaste1.SharedPropsInternal.Enabled = false;
            buttonToolEditPaste1.SharedPropsInternal.ToolTipText = "Vorgang Einfügen (Strg + V)";
            buttonToolEditMoveLeft.SharedPropsInternal.AppearancesSmall.Appearance = appearance45;
            buttonToolEditMoveLeft.SharedPropsInternal.Caption = "Nach Links";
            buttonToolEditMoveLeft.SharedPropsInternal.Category = "Edit";
            buttonToolEditMoveLeft.SharedPropsInternal.Enabled = false;
            buttonToolEditMoveLeft.SharedPropsInternal.ToolTipText = "Vorgang eine Ebene nach oben verschieben (Strg + PfeilLinks)";
            buttonToolEditMoveRight.SharedPropsInternal.AppearancesSmall.Appearance = appearance46;
            buttonToolEditMoveRight.SharedPropsInternal.Caption = "Nach Rechts";
            buttonToolEditMoveRight.SharedPropsInternal.Category = "Edit";
            buttonToolEditMoveRight.SharedPropsInternal.Enabled = false;
            buttonToolEditMoveRight.SharedPropsInternal.ToolTipText = "Vorgang eine Ebene nach unten verschieben (Strg + PfeilRechts)";
            buttonToolExtrasProjectSettings2.SharedPropsInternal.AppearancesSmall.Appearance = appearance47;
            buttonToolExtrasProjectSettings2.SharedPropsInternal.Caption = "Projekt Einstellungen";
            buttonToolExtrasProjectSettings2.SharedPropsInternal.Category = "Extras";
            buttonToolEmployeeAdd3.SharedPropsInternal.AppearancesSmall.Appearance = appearance48;
            buttonToolEmployeeAdd3.SharedPropsInternal.Caption = "Mitarbeiterzuweisungen bearbeiten";
            buttonToolEmployeeAdd3.SharedPropsInternal.Category = "Employee";
            buttonToolEmployeeAdd3.SharedPropsInternal.Enabled = false;
            buttonToolEmployeeAdd3.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlM;
            buttonToolEmployeeDelete3.SharedPropsInternal.AppearancesSmall.Appearance = appearance49;
            buttonToolEmployeeDelete3.SharedPropsInternal.Caption = "Mitarbeiter entfernen";
            buttonToolEmployeeDelete3.SharedPropsInternal.Category = "Employee";
            buttonToolEmployeeDelete3.SharedPropsInternal.Enabled = false;
            buttonToolEmployeeDelete3.SharedPropsInternal.Visible = false;
            menuEmployeeEx.SharedPropsInternal.Caption = "Mitarbeiter";
            menuEmployeeEx.SharedPropsInternal.Category = "MainMenu";
            menuEmployeeEx.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonToolEmployeeAdd1,
            buttonToolEmployeeDelete1});
            menuExtras.SharedPropsInternal.Caption = "E&xtras";
            menuExtras.SharedPropsInternal.Category = "MainMenu";
            menuExtras.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonToolExtrasProjectSettings1,
            buttonToolExtrasAssignments1,
            buttonToolExtrasCostsAndPrices});
            buttonToolExtrasAssignments2.SharedPropsInternal.AppearancesSmall.Appearance = appearance54;
            buttonToolExtrasAssignments2.SharedPropsInternal.Caption = "Projekt Zuweisungen";
            buttonToolExtrasAssignments2.SharedPropsInternal.Category = "Extras";
            stateButtonToolViewMenDay1.Checked = true;
            stateButtonToolViewMenDay1.OptionSetKey = "ViewTime";
            stateButtonToolViewMenDay1.SharedPropsInternal.AppearancesSmall.Appearance = appearance55;
            stateButtonToolViewMenDay1.SharedPropsInternal.Caption = "Personentage";
            stateButtonToolViewMenDay1.SharedPropsInternal.Category = "View";
            stateButtonToolViewHours1.OptionSetKey = "ViewTime";
            stateButtonToolViewHours1.SharedPropsInternal.AppearancesSmall.Appearance = appearance56;
            stateButtonToolViewHours1.SharedPropsInternal.Caption = "Stunden";
            stateButtonToolViewHours1.SharedPropsInternal.Category = "View";
            contextMenuEmployeeEx.SharedPropsInternal.Caption = "Mitarbeiter";
            contextMenuEmployeeEx.SharedPropsInternal.Category = "ContextMenu";
            contextMenuEmployeeEx.SharedPropsInternal.Visible = false;
            contextMenuEmployeeEx.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonToolEmployeeAdd2,
            buttonToolEmployeeDelete2});
            contextMenuEditEx.SharedPropsInternal.Caption = "Edit";
            contextMenuEditEx.SharedPropsInternal.Category = "ContextMenu";
            contextMenuEditEx.SharedPropsInternal.Visible = false;
            buttonToolEditCopy2.InstanceProps.IsFirstInGroup = true;
            buttonToolEditEmployeeAdd2.InstanceProps.IsFirstInGroup = true;
            buttonToolEditTemplates2.InstanceProps.IsFirstInGroup = true;
            contextMenuEditEx.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonToolEditNewTask3,
            buttonToolEditNewChildTask2,
            buttonToolEditNewExternTask2,
            buttonToolEditNewAccomplying2,
            buttonToolEditNewMilestone2,
            buttonToolEditDelete2,
            buttonToolEditRename2,
            buttonToolEditCopy2,
            buttonToolEditCut2,
            buttonToolEditPaste2,
            buttonToolEditEmployeeAdd2,
            buttonToolEditTemplates2,
            buttonToolEditTemplatesAdd2});
            contextButtonToolEditTemplatesAdd.SharedPropsInternal.AppearancesSmall.Appearance = appearance62;
            contextButtonToolEditTemplatesAdd.SharedPropsInternal.Caption = "Zu Vorlagen hinzufügen";
            contextButtonToolEditTemplatesAdd.SharedPropsInternal.Category = "Edit";
            contextButtonToolEditTemplatesAdd.SharedPropsInternal.Enabled = false;
            contextButtonToolEditTemplatesAdd1.SharedPropsInternal.AppearancesSmall.Appearance = appearance63;
            contextButtonToolEditTemplatesAdd1.SharedPropsInternal.Caption = "Aus Vorlagen hinzufügen";
            contextButtonToolEditTemplatesAdd1.SharedPropsInternal.Category = "Edit";
            contextButtonToolEditTemplatesAdd1.SharedPropsInternal.Enabled = false;
            buttonToolPrintGantt1.SharedPropsInternal.AppearancesSmall.Appearance = appearance64;
            buttonToolPrintGantt1.SharedPropsInternal.Caption = "&Druckvorschau";
            buttonToolPrintGantt1.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            buttonToolPrintGantt1.SharedPropsInternal.ToolTipText = "Druckvorschau";
            stateButtonToolLinkMode1.SharedPropsInternal.AppearancesSmall.Appearance = appearance65;
            stateButtonToolLinkMode1.SharedPropsInternal.Caption = "&LinkModus einschalten";
            stateButtonToolLinkMode1.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            stateButtonToolLinkMode1.SharedPropsInternal.ToolTipText = "Verlinkung von Vorgängen ohne die Strg-Taste";
            stateButtonToolLinkMode1.SharedPropsInternal.ToolTipTitle = "LinkModus An/Aus";
            stateButtonToolShowFishEye.SharedPropsInternal.AppearancesSmall.Appearance = appearance66;
            stateButtonToolShowFishEye.SharedPropsInternal.Caption = "&FishEye anzeigen";
            stateButtonToolShowFishEye.SharedPropsInternal.ToolTipText = "Selektiver Teil-Zoom";
            stateButtonToolShowFishEye.SharedPropsInternal.ToolTipTitle = "FishEye An/Aus";
            stateButtonToolShowFishEye.SharedPropsInternal.Visible = false;
            buttonToolShowCompleteProject1.SharedPropsInternal.AppearancesSmall.Appearance = appearance67;
            buttonToolShowCompleteProject1.SharedPropsInternal.Caption = "&Ganzes Project";
            buttonToolShowCompleteProject1.SharedPropsInternal.ToolTipText = "Ganze Projekt anzeigen";
            stateButtonToolAutoSize1.SharedPropsInternal.AppearancesLarge.Appearance = appearance68;
            stateButtonToolAutoSize1.SharedPropsInternal.AppearancesSmall.Appearance = appearance69;
            stateButtonToolAutoSize1.SharedPropsInternal.Caption = "&AutoSize  einschalten";
            stateButtonToolAutoSize1.SharedPropsInternal.ToolTipText = "Automatische Anpassung an den Projektzeitraum";
            stateButtonToolAutoSize1.SharedPropsInternal.ToolTipTitle = "Autosize An/Aus";
            stateButtonToolShowWeeks1.SharedPropsInternal.AppearancesSmall.Appearance = appearance70;
            stateButtonToolShowWeeks1.SharedPropsInternal.Caption = "&Kalenderwochen anzeigen";
            stateButtonToolShowWeeks1.SharedPropsInternal.ToolTipText = "Kalenderwochen An/Aus";
            popupMenuToolGanttEx.SharedPropsInternal.Caption = "&Gantt";
            popupMenuToolGanttEx.SharedPropsInternal.Visible = false;
            stateButtonToolShowHolidays1.InstanceProps.IsFirstInGroup = true;
            stateButtonToolShowWeeks2.InstanceProps.IsFirstInGroup = true;
            popupMenuToolGanttEx.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonToolPrintGantt2,
            stateButtonToolShowHolidays1,
            stateButtonToolShowCPM1,
            stateButtonToolShowBookedTime1,
            stateButtonToolShowWarnings1,
            stateButtonToolShowWeeks2,
            buttonToolShowCompleteProject2,
            stateButtonToolLinkMode2,
            stateButtonToolAutoSize2});
            menuViewGeneral.OptionSetKey = "ViewSection";
            menuViewGeneral.SharedPropsInternal.Caption = "Allgemein";
            menuViewGeneral.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.Ctrl1;
            menuViewDescription.OptionSetKey = "ViewSection";
            menuViewDescription.SharedPropsInternal.Caption = "Beschreibung";
            menuViewDescription.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.Ctrl2;
            menuViewActivity.OptionSetKey = "ViewSection";
            menuViewActivity.SharedPropsInternal.Caption = "Mitarbeiter Leistungsarten";
            menuViewActivity.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.Ctrl4;
            menuViewBooking.OptionSetKey = "ViewSection";
            menuViewBooking.SharedPropsInternal.Caption = "Buchungen";
            menuViewBooking.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.Ctrl5;
            menuViewGantt.OptionSetKey = "ViewSection";
            menuViewGantt.SharedPropsInternal.Caption = "&Gantt";
            menuViewGantt.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.Ctrl3;
            buttonToolExtrasCostsAndPricesSettings2.SharedPropsInternal.AppearancesSmall.Appearance = appearance79;
            buttonToolExtrasCostsAndPricesSettings2.SharedPropsInternal.Caption = "Kosten und Preise Einstellungen";
            buttonToolExtrasCostsAndPricesSettings2.SharedPropsInternal.Category = "Extras";
            buttonToolExcelActions2.SharedPropsInternal.AppearancesSmall.Appearance = appearance80;
            buttonToolExcelActions2.SharedPropsInternal.Caption = "Excel-Planungsbericht";
            stateButtonToolShowCPM2.SharedPropsInternal.AppearancesSmall.Appearance = appearance81;
            stateButtonToolShowCPM2.SharedPropsInternal.Caption = "Kritischen Pfad (CPM) anzeigen";
            stateButtonToolShowHolidays2.SharedPropsInternal.AppearancesSmall.Appearance = appearance82;
            stateButtonToolShowHolidays2.SharedPropsInternal.Caption = "Feiertage im Gantt anzeigen";
            stateButtonToolShowWarnings2.SharedPropsInternal.AppearancesSmall.Appearance = appearance83;
            stateButtonToolShowWarnings2.SharedPropsInternal.Caption = "Unvollständige Mitarbeiterzuweisungen hervorheben";
            stateButtonToolShowBookedTime2.SharedPropsInternal.AppearancesSmall.Appearance = appearance84;
            stateButtonToolShowBookedTime2.SharedPropsInternal.Caption = "Gebuchte Zeiten darstellen";
            appearance85.Image = global::Prime.Client.Properties.TaskImages.ProjectTaskAccompanyingNew16;
            buttonToolEditNewAccomplyingTask.SharedPropsInternal.AppearancesSmall.Appearance = appearance85;
            buttonToolEditNewAccomplyingTask.SharedPropsInternal.Caption = "Neuer begleitender Vorgang";
            buttonToolEditNewAccomplyingTask.SharedPropsInternal.Category = "Edit";
            buttonToolEditNewAccomplyingTask.SharedPropsInternal.Enabled = false;
            buttonToolEditNewAccomplyingTask.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlB;
            buttonToolEditRename1.SharedPropsInternal.Caption = "Vorgang umbenennen";
            buttonToolEditRename1.SharedPropsInternal.Category = "Edit";
            buttonToolEditRename1.SharedPropsInternal.Enabled = false;
            buttonToolResourceReport1.SharedPropsInternal.AppearancesSmall.Appearance = appearance86;
            buttonToolResourceReport1.SharedPropsInternal.Caption = "Ressourcen";
            stateButtonToolExtrasEditTimeEntries2.SharedPropsInternal.AppearancesSmall.Appearance = appearance87;
            stateButtonToolExtrasEditTimeEntries2.SharedPropsInternal.Caption = "Buchungen bearbeiten";
            stateButtonToolExtrasEditTimeEntries2.SharedPropsInternal.Category = "Extras";
            stateButtonToolRounding.SharedPropsInternal.Caption = "Rundungsformeln anwenden";
            this.toolbars.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            ViewMenu,
            stateButtonToolViewTree1,
            stateButtonToolViewGrid1,
            buttonToolEditNewTask1,
            buttonToolEditNewChildTask,
            buttonToolEditNewExternTask,
            buttonToolEditNewMilestone3,
            menu_Edit,
            buttonToolEditDelete1,
            buttonToolEditMoveUp1,
            buttonToolEditMoveDown1,
            buttonToolEditCopy,
            buttonToolEditCut,
            buttonToolEditPaste1,
            buttonToolEditMoveLeft,
            buttonToolEditMoveRight,
            buttonToolExtrasProjectSettings2,
            buttonToolEmployeeAdd3,
            buttonToolEmployeeDelete3,
            menuEmployeeEx,
            menuExtras,
            buttonToolExtrasAssignments2,
            stateButtonToolViewMenDay1,
            stateButtonToolViewHours1,
            contextMenuEmployeeEx,
            contextMenuEditEx,
            contextButtonToolEditTemplatesAdd,
            contextButtonToolEditTemplatesAdd1,
            buttonToolPrintGantt1,
            stateButtonToolLinkMode1,
            stateButtonToolShowFishEye,
            buttonToolShowCompleteProject1,
            stateButtonToolAutoSize1,
            stateButtonToolShowWeeks1,
            popupMenuToolGanttEx,
            menuViewGeneral,
            menuViewDescription,
            menuViewActivity,
            menuViewBooking,
            menuViewGantt,
            buttonToolExtrasCostsAndPricesSettings2,
            buttonToolExcelActions2,
            stateButtonToolShowCPM2,
            stateButtonToolShowHolidays2,
            stateButtonToolShowWarnings2,
            stateButtonToolShowBookedTime2,
            buttonToolEditNewAccomplyingTask,
            buttonToolEditRename1,
            buttonToolResourceReport1,
            stateButtonToolExtrasEditTimeEntries2,
            stateButtonToolRounding});
            this.toolbars.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // _FormProjectTasks2_Toolbars_Dock_Area_Right
            // 
            this._FormProjectTasks2_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormProjectTasks2_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FormProjectTasks2_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._FormProjectTasks2_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormProjectTasks2_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1264, 54);
            this._FormProjectTasks2_Toolbars_Dock_Area_Right.Name = "_FormProjectTasks2_Toolbars_Dock_Area_Right";
            this._FormProjectTasks2_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 710);
            this._FormProjectTasks2_Toolbars_Dock_Area_Right.ToolbarsManager = this.toolbars;
            // 
            // _FormProjectTasks2_Toolbars_Dock_Area_Top
            // 
            this._FormProjectTasks2_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormProjectTasks2_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FormProjectTasks2_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._FormProjectTasks2_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormProjectTasks2_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._FormProjectTasks2_Toolbars_Dock_Area_Top.Name = "_FormProjectTasks2_Toolbars_Dock_Area_Top";
            this._FormProjectTasks2_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1264, 54);
            this._FormProjectTasks2_Toolbars_Dock_Area_Top.ToolbarsManager = this.toolbars;
            // 
            // _FormProjectTasks2_Toolbars_Dock_Area_Bottom
            // 
            this._FormProjectTasks2_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormProjectTasks2_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FormProjectTasks2_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._FormProjectTasks2_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormProjectTasks2_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 764);
            this._FormProjectTasks2_Toolbars_Dock_Area_Bottom.Name = "_FormProjectTasks2_Toolbars_Dock_Area_Bottom";
            this._FormProjectTasks2_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1264, 0);
            this._FormProjectTasks2_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.toolbars;
            // 
            // FormProjectTasks
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1264, 764);
            this.Controls.Add(this.FormProjectTasks2_Fill_Panel);
            this.Controls.Add(this._FormProjectTasks2_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._FormProjectTasks2_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._FormProjectTasks2_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._FormProjectTasks2_Toolbars_Dock_Area_Top);
            this.MinimizeBox = false;
            this.Name = "FormProjectTasks";
            this.Text = "Vorgänge";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormProjectTasks_FormClosing);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.FormProjectTasks2_Fill_Panel.ResumeLayout(false);
            this.FormProjectTasks2_Fill_Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.toolbars)).EndInit();
            this.ResumeLayout(false);

		}
	}
}
