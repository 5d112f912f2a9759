/*
 * Runs the client's main ribbon window. When the window loads, it starts the cache, stores the
 * saved window position and parks the window off-screen. It then shows a modal login dialog and
 * closes the application if login does not succeed. Init depends on that stored position, so
 * MainWindowLoaded must run first; if it has not, the fields still hold 0 and the window moves to
 * 0,0. For users with any edit right, Init registers images, builds the ribbon, quick buttons,
 * application menu and context menu, loads the dock layout, wires events and restores the view;
 * other users get only a report selection form. Refresh clears the trees and caches and rebuilds
 * them whenever the project structure changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Forms;
using System.Windows.Input;
using System.Windows.Media;
using Infragistics.Windows.DockManager;
using Prime.Client.Caching;
using Prime.Client.Controller;
using Prime.Client.Controls;
using Prime.Client.Controls.ComboBox;
using Prime.Client.Controls.Menu;
using Prime.Client.Controls.MainForm.Base;
using Prime.Client.Forms;
using Prime.Client.Forms.Reporting;
using Prime.Client.MainSettings;
using Prime.Client.Properties;
using Prime.Client.Resources.Globalisation;
using Prime.Client.Resources.ResourceHelper;
using Prime.Client.Windows;
using Prime.Common;
using Application = System.Windows.Application;
using MenuItem = Prime.Client.Controls.Menu.MenuItem;
using MessageBox = System.Windows.MessageBox;
using Prime.Client.WebService;
using Prime.CacheInterfaces;
using Prime.DataObjects;

namespace Prime.Client
{
    public partial class MainWindow : Infragistics.Windows.Ribbon.XamRibbonWindow
    {
        public string LastDestinationPane { get; set; }

        #region fields

        string lastActivePane;

        /// <summary>
        /// Caption templates for the entity commands, assigned only on Init's editing branch. The
        /// show-active and show-inactive ones contain a {0} placeholder, so they need string.Format
        /// with one argument before they can be shown.
        /// </summary>
        string newCommandName;
        string editCommandName;
        string deleteCommandName;
        string deactivateCommandName;
        string activateCommandName;
        string showInactiveCommandName;
        string showActiveCommandName;
        string showInactiveCommandToolTip;
        string showActiveCommandToolTip;

        /// <summary>
        /// Holds five command keys. Init appends them to mainCommandIcons, so each one also gets an
        /// image resource for every entity in activationEntities.
        /// </summary>
        List<string> mainCommands;
        /// <summary>
        /// Entity names, 37 in all. For each one, Init registers one image per command in
        /// mainCommandIcons, a Report alias, a folder image and an Export image keyed by the entity
        /// name plus Report.
        /// </summary>
        List<string> activationEntities;
        List<string> iconEntities;
        /// <summary>
        /// Starts with 13 keys and grows to 18 once mainCommands is appended. For the 37 entities
        /// that gives 666 command image registrations, or 777 calls in the loop once the three
        /// extra calls per entity are counted.
        /// </summary>
        List<string> mainCommandIcons;
        string lastSelection;


        bool mustHandleFocus;
        List<bool> viewLock = new List<bool>();

        bool preventMenu;

        /// <summary>
        /// Serialized dock layout, captured right after navigationPane.Initialize and before any
        /// user layout is applied, so it holds the default arrangement. It stays null if Init takes
        /// the report-only branch or throws before that point.
        /// </summary>
        public string mainLayoutDefault;

        /// <summary>
        /// Holds the position that LoadWindowPos restored while the window sits at -32000 during
        /// login. Only Init's editing branch copies it back; the report-only branch never does.
        /// </summary>
        double restoreLeft;
        double restoreTop;
        #endregion

        #region Constructor

        /// <summary>
        /// Only creates the visual tree, sets the icon and hooks Loaded and Closing. Cache, login
        /// and menu work all happen later in MainWindowLoaded and Init.
        /// </summary>
        public MainWindow()
        {
            InitializeComponent();
            Icon = ResourceHelper.GetImageResource("Prime");

            ResizeMode = ResizeMode.CanResize;
            Loaded += MainWindowLoaded;
            Closing += MainWindowClosing;
        }
        #endregion

        public bool ContextOpen { get; set; }
        public string CurrentView { get; set; }
        public bool NoExecute { get; set; }
        /// <summary>
        /// Each access looks the brush up again through ResourceHelper and casts it. A resource of
        /// another type throws InvalidCastException, and a null result is returned as null.
        /// </summary>
        public SolidColorBrush ActiveBrush => (SolidColorBrush)ResourceHelper.GetResource("ActiveBrush");

        public SolidColorBrush SelectedBrush => (SolidColorBrush)ResourceHelper.GetResource("SelectedBrush");
        public SolidColorBrush HoverBrush => (SolidColorBrush)ResourceHelper.GetResource("HoverBrush");
        public SolidColorBrush MainBrush => (SolidColorBrush)ResourceHelper.GetResource("MainBrush");

        public bool IsShutDown { get; set; }
        /// <summary>
        /// Set at the end of MainWindowLoaded's try block; an exception before that point leaves it
        /// false.
        /// </summary>
        public bool FinishedLogin { get; set; }
        /// <summary>
        /// Becomes true only as the last step of Init's editing branch, so it stays false for
        /// report-only users and whenever Init throws earlier.
        /// </summary>
        public bool FinishedLoading { get; set; }
        /// <summary>
        /// True while Refresh clears and rebuilds the data. It is reset before RestoreView, so the
        /// restored view runs with the flag already false.
        /// </summary>
        public bool IsReloading { get; set; }

        #region Form Events

        /// <summary>
        /// Runs once the window is loaded. The cache is initialized first because the window
        /// position and login steps that follow can depend on it; an exception anywhere here goes
        /// to Globals.HandleException, and FinishedLogin stays false.
        /// </summary>
        void MainWindowLoaded(object sender, RoutedEventArgs e)
        {
            try
            {
                CacheManager.Instance.Init();

                // Restores the saved position, records it, then moves the window far off-screen.
                // The window can still act as the login dialog's owner without being seen, and
                // Init later moves it back.
                CommonLayoutMethods.LoadWindowPos(this);
                restoreLeft = Left;
                restoreTop = Top;
                Left = -32000;
                Top = -32000;

                SetEnabledStatus(false, false, "", true);

                var version = Globals.GetExecutingAssemblyVersion();
                Title = string.Format("PRIME {0}.{1}.{2}", version.Major, version.Minor, version.Build);

                var loginWindow = new LoginWindow{Owner = this};

                // ShowDialog blocks here until the login window closes, so LastLoginResult is
                // final when it is checked.
                loginWindow.ShowDialog();
                // Any result other than Success closes the window and shuts the application down;
                // success leaves the window parked off-screen for Init.
                if (loginWindow.LastLoginResult != LoginResult.Success)
                {
                    Close();
                    Globals.ShutDown();
                }

                FinishedLogin = true;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Initializing the MainWindow
        /// </summary>
        /// <param name="autoLogin">Indicates we've done autologin</param>
        public void Init(bool autoLogin)
        {
            // The whole body is one try block, so a failure in any step, including menu building,
            // skips everything after it and is reported by Globals.HandleException.
            try
            {
                // User info and settings are refreshed first because the rights check and the
                // AutoLogin value below both read them from CacheManager.
                CacheManager.Instance.UpdateUserInfo(null);
                CacheManager.Instance.UpdatePrimeSettings(null);
                GetAlls.IsDebugging = true;

                UltraWinGridResources.InitResources();
                SupportDialogResources.InitSupportDialogResources();

                // Loads the saved connections, then copies AutoLogin from PrimeSettings into
                // ConnectionSettings before saving. The stored settings therefore carry the
                // current AutoLogin value together with the autoLogin argument.
                var controller = new LoginConnectionsController();
                controller.LoadSavedConnections();

                ConnectionSettings.Instance.AutoLoginAllowed = CacheManager.Instance.PrimeSettings.AutoLogin;
                controller.SaveConnectionSettings(ConnectionSettings.Instance, autoLogin);

                //-------------------------- MAIN WINDOW BEGINS HERE

                if (CacheManager.Instance.UserInfo.EditOrganisationTree || CacheManager.Instance.UserInfo.EditEmployees || CacheManager.Instance.UserInfo.EditCustomers || CacheManager.Instance.UserInfo.EditProjects)
                {
                    // Reached when the user has at least one of the four edit rights. The window
                    // returns from -32000 to the position stored in MainWindowLoaded and becomes
                    // visible.
                    Left = restoreLeft;
                    Top = restoreTop;
                    Visibility = Visibility.Visible;
                    
                    // Fills the caption templates declared among the fields. The two show-active
                    // strings are identical to each other, and so are the two show-inactive
                    // strings.
                    newCommandName = "anlege_n";
                    editCommandName = "_bearbeiten";
                    deleteCommandName = "_löschen";
                    deactivateCommandName = "_deaktivieren";
                    activateCommandName = "_aktivieren";
                    showActiveCommandToolTip = "_Inaktive {0} anzeigen";
                    showActiveCommandName = "_Inaktive {0} anzeigen";
                    showInactiveCommandToolTip = "_Inaktive {0} ausblenden";
                    showInactiveCommandName = "_Inaktive {0} ausblenden";

                    activationEntities = new List<string>
                        {
                            "Project",
                            "ProjectTask",
                            "ProjectTaskTemplate",
                            "PriceListItem",
                            "PriceList",
                            "Customer",
                            "Product",
                            "Category",
                            "Employee",
                            "AbsenceType",
                            "DayRule",
                            "Absence",
                            "ColorDefinition",
                            "ActivityType",
                            "EmployeeActivityTypeAssignment",
                            "Department",
                            "Branch",
                            "ProjectRefEmployee",
                            "Accounting",
                            "Budget",
                            "BudgetPosition",
                            "BudgetPayment",
                            "PayScale",
                            "ActiveDirectory",
                            "Travel",
                            "TravelCost",
                            "Todo",
                            "EmployeePrivilegeTemplate",
                            "EmployeeWorkTimeSettings",
                            "EmployeeContractSettings",
                            "EmployeeHolidaySettings",
                            "EmployeeRestHoliday",
                            "WorkFreeDay",
                            "ProjectTasksGanttPrintPreview",
                            "TimeRecord",
                            "TimeRoundingRule",
                            "PrimaveraChangeSet"
                        };

                    // These five keys are also item keys in the ribbon below; ShowInActive, for
                    // example, names both a command icon and the parent item for showing inactive
                    // entries.
                    mainCommands = new List<string>{
                                  "New",        
                                  "Edit",       
                                  "Delete",     
                                  "Deactivate",
                                  "ShowInActive"
                    };

                    mainCommandIcons = new List<string>{
                        "Activate",
                        "ShowActive",
                        "Search",
                        "Settings",
                        "Copy",
                        "Paste",
                        "Cut",
                        "Execute",
                        "Zoom",
                        "Refresh",
                        "Save",
                        "SaveAs",
                        "Apply"
                    };
                    // The append happens after the 13 base keys are listed, so the entity loop
                    // below covers all 18 commands.
                    mainCommandIcons.AddRange(mainCommands);
                               
                    foreach (string entity in activationEntities)
                    {
                        foreach (string command in mainCommandIcons)
                        {
                            // Registers one image resource from the command and entity names, for
                            // example command Edit with entity Customer. How the two names combine
                            // into a key is decided by ResourceHelper.
                            ResourceHelper.AddImageResource(0, command, entity);
                        }
                        ResourceHelper.AddImageResourceAlias(entity, "Report");

                        ResourceHelper.AddImageResource(1, entity, "Folder", string.Empty, "Folder",false);
                        // Registers the Export image under the entity name plus Report; entity
                        // Customer, for example, gives CustomerReport.
                        ResourceHelper.AddImageResource(0, "Export", entity + "Report");
                    }
                    // ExcelReport, QuickReport and ResourceReport match no entity name in
                    // activationEntities, so the entity loop does not cover them and they are
                    // registered here.
                    ResourceHelper.AddImageResource(0, "Export", "ExcelReport");
                    ResourceHelper.AddImageResource(0, "Export", "QuickReport");
                    ResourceHelper.AddImageResource(0, "Export", "ResourceReport");
                    ResourceHelper.AddImageResource(0, "Export", "BranchReport");
                    ResourceHelper.AddImageResource(0, "Export", "ProjectTaskReport");
                    ResourceHelper.AddImageResource(0, "Export", "AbsenceTypeReport");
                    ResourceHelper.AddImageResource(0, "Export", "BranchReport");
                    ResourceHelper.AddImageResource(0, "Export", "EmployeeReport");
                    ResourceHelper.AddImageResource(0, "Export", "ProjectReport");

                    #region Setup Menu

                    // The caption is the user name, an @ and the lower-cased host of
                    // WebServiceCache.PrimeInfo.Url. Uri.Host never includes a scheme. An empty or
                    // relative Url makes the Uri constructor throw, which ends Init through the
                    // outer handler.
                    var menuUser = MenuManager.AddMenuItem("UserName", CacheManager.Instance.UserInfo.UserName + "@" + new Uri(WebServiceCache.PrimeInfo.Url).Host.ToLower().Replace("https://", string.Empty).Replace("http://", string.Empty), "Employee");
                    var menuUserOpenForm = MenuManager.AddMenuItem("EditLoginDataForm", "_Anmeldedaten");
                    var menuResetLayout = MenuManager.AddMenuItem("ResetLayout", "_Layout zurücksetzen", null, true, true, false, "Layout der Fentster auf Standard setzen.");
                    // The login data item and the layout reset item become children of the user
                    // item, and that item becomes a drop-down quick button.
                    menuUser.AddChild(menuUserOpenForm);
                    menuUser.AddChild(menuResetLayout);

                    MenuManager.AddDropQuickButton(menuUser);

                    var menuShowRibbon = MenuManager.AddQuickButton(MenuManager.AddMenuItem("ShowRibbon", string.Empty, "ArrowUpLine", true, true, false, string.Empty, false));
                    menuShowRibbon.NoWait = true;

                    #region Raw
                    // Builds the Start tab from seven AddMainSubGroup calls. Every child added to
                    // these groups is later copied into the Main context menu, so a new item here
                    // also appears there.
                    var mainMenuRaw = MenuManager.AddMainMenu("MenuMain", "_Start");

                        var menuNew = MenuManager.AddMainSubGroup(mainMenuRaw, "MenuNew_Group_Edit", "Stammdaten");
                                
                            // "New" is a parent item with one child per entity kind. Its key, like
                            // Edit, Delete, Deactivate and ShowInActive below, matches one of the
                            // mainCommands keys.
                            var menuMenuNew = menuNew.AddChild(MenuManager.AddMenuItem("New", "_neu", captionImageKey: "New"));
                                    menuMenuNew.AddChild(MenuManager.AddMenuItem("NewProject", "Neues Projekt anlegen", captionImageKey: "New"));
                                    menuMenuNew.AddChild(MenuManager.AddMenuItem("AddProjectTemplates", "Projekt_vorlagen hinzufügen", captionImageKey: "New"));
                                    menuMenuNew.AddChild(MenuManager.AddMenuItem("NewPriceList", "Neue Pre_islite anlegen", captionImageKey: "New"));
                                    menuMenuNew.AddChild(MenuManager.AddMenuItem("NewCustomer", "Neuen _Kunde anlegen", captionImageKey: "Customer"));
                                    menuMenuNew.AddChild(MenuManager.AddMenuItem("NewEmployee", "Neuen _Mitarbeiter anlegen", captionImageKey: "New"));
                                    menuMenuNew.AddChild(MenuManager.AddMenuItem("NewDepartment", "Neue _Abteilung anlegen", captionImageKey: "New"));
                                    menuMenuNew.AddChild(MenuManager.AddMenuItem("NewBranch", "Neue _Filiale anlegen", captionImageKey: "New"));

                            var menuMenuEdit = menuNew.AddChild(MenuManager.AddMenuItem("Edit", "_Bearbeiten", captionImageKey: "Edit"));
                                    menuMenuEdit.AddChild(MenuManager.AddMenuItem("EditProject", "Projekt bearbeiten", captionImageKey: "Edit"));
                                    menuMenuEdit.AddChild(MenuManager.AddMenuItem("EditPriceList", "Pre_islite bearbeiten", captionImageKey: "Edit"));
                                    menuMenuEdit.AddChild(MenuManager.AddMenuItem("EditCustomer", "_Kunde bearbeiten", captionImageKey: "Edit"));
                                    menuMenuEdit.AddChild(MenuManager.AddMenuItem("EditCategory", "K_ategorie bearbeiten", captionImageKey: "Edit"));
                                    menuMenuEdit.AddChild(MenuManager.AddMenuItem("EditEmployee", "_Mitarbeiter bearbeiten", captionImageKey: "Edit"));
                                    menuMenuEdit.AddChild(MenuManager.AddMenuItem("EditDepartment", "_Abteilung bearbeiten", captionImageKey: "Edit"));
                                    menuMenuEdit.AddChild(MenuManager.AddMenuItem("EditBranch", "_Filiale bearbeiten", captionImageKey: "Edit"));

                    var menuNewFunction = MenuManager.AddMainSubGroup(mainMenuRaw, "MenuEdit_Group_Functions", "Bearbeiten");
                            // Here the third positional argument names the image directly, for
                            // example EditBudget, instead of the captionImageKey named argument
                            // used in the Stammdaten group.
                            menuNewFunction.AddChild(MenuManager.AddMenuItem("EditBudget", "_Zahlungen bearbeiten", "EditBudget"));
                            menuNewFunction.AddChild(MenuManager.AddMenuItem("EditProjectTask", "_Vorgänge bearbeiten", "ProjectFolder"));
                            menuNewFunction.AddChild(MenuManager.AddMenuItem("EditProjectRefEmployeeSpecific", "_Zuweisungen bearbeiten", "EditProjectRefEmployee"));
                            menuNewFunction.AddChild(MenuManager.AddMenuItem("EditEmployeeActivityTypeAssignment", "_Leistungsarten bearbeiten", "EditEmployeeActivityTypeAssignment"));
                      
                            menuNewFunction.AddChild(MenuManager.AddMenuItem("EditAccountingSpecific", "_Abrechnung bearbeiten", "EditAccounting"));

                    var menuReportMain = MenuManager.AddMainSubGroup(mainMenuRaw, "MenuEdit_Group_Reports", "_Berichte");
                            // Every image key in this group has the form Export plus a report
                            // name, and each one matches an AddImageResource(0, "Export", ...)
                            // registration above.
                            menuReportMain.AddChild(MenuManager.AddMenuItem("ExportExcelReport", "_Standardbericht", "ExportExcelReport"));
                            menuReportMain.AddChild(MenuManager.AddMenuItem("ExportExcelQuickReport", "_Buchungsübersicht", "ExportQuickReport"));
                            menuReportMain.AddChild(MenuManager.AddMenuItem("ExportResourceReport", "_Ressourcenbericht", "ExportResourceReport"));
                            menuReportMain.AddChild(MenuManager.AddMenuItem("ExportOrganizationReport", "_Organisationsbericht", "ExportBranchReport"));
                            menuReportMain.AddChild(MenuManager.AddMenuItem("ExportAbsenceTypeReport", "_Abwesenheitsbericht", "ExportAbsenceTypeReport"));
                            menuReportMain.AddChild(MenuManager.AddMenuItem("ExportEmployeeReport", "_Mitarbeiter Export", "ExportEmployeeReport"));
                            menuReportMain.AddChild(MenuManager.AddMenuItem("ExportProjectReport", "_Projektbericht", "ExportProjectReport"));
                            menuReportMain.AddChild(MenuManager.AddMenuItem("ExportPlanningReport", "_Planungsbericht", "ExportProjectTaskReport"));

                    var menuReportFunction = MenuManager.AddMainSubGroup(mainMenuRaw, "MenuEdit_Group_Functions2", "_Module");
                            menuReportFunction.AddChild(MenuManager.AddMenuItem("ExportTravelCostSpecific", "_Reisekosten exportieren", "ExportTravelCostReport"));
                    var menuModify = MenuManager.AddMainSubGroup(mainMenuRaw, "MenuNew_Group_Modify", "Verwaltung");
                        // The Delete parent item is kept in menuMenuDelete because the Delete key
                        // binding below invokes it.
                        var menuMenuDelete = menuModify.AddChild(MenuManager.AddMenuItem("Delete", "_Löschen", captionImageKey: "Delete"));
                                menuMenuDelete.AddChild(MenuManager.AddMenuItem("DeleteProject", "Projekt löschen", captionImageKey: "Delete"));
                                menuMenuDelete.AddChild(MenuManager.AddMenuItem("DeletePriceList", "Pre_islite löschen", captionImageKey: "Delete"));
                                menuMenuDelete.AddChild(MenuManager.AddMenuItem("DeleteCustomer", "_Kunde löschen", captionImageKey: "Delete"));
                                menuMenuDelete.AddChild(MenuManager.AddMenuItem("DeleteEmployee", "_Mitarbeiter löschen", captionImageKey: "Delete"));
                                menuMenuDelete.AddChild(MenuManager.AddMenuItem("DeleteDepartment", "_Abteilung löschen", captionImageKey: "Delete"));
                                menuMenuDelete.AddChild(MenuManager.AddMenuItem("DeleteBranch", "_Filiale löschen", captionImageKey: "Delete"));

                        var menuMenuDectivate = menuModify.AddChild(MenuManager.AddMenuItem("Deactivate", "_Deaktivieren", captionImageKey: "Deactivate"));
                                menuMenuDectivate.AddChild(MenuManager.AddMenuItem("DeactivateProject", "_Projekt deaktivieren", captionImageKey: "Deactivate"));
                                menuMenuDectivate.AddChild(MenuManager.AddMenuItem("DeactivateCustomer", "_Kunde deaktivieren", captionImageKey: "Deactivate"));
                                menuMenuDectivate.AddChild(MenuManager.AddMenuItem("DeactivateEmployee", "_Mitarbeiter deaktivieren", captionImageKey: "Deactivate"));
                                menuMenuDectivate.AddChild(MenuManager.AddMenuItem("DeactivateDepartment", "_Abteilung deaktivieren", captionImageKey: "Deactivate"));
                                menuMenuDectivate.AddChild(MenuManager.AddMenuItem("DeactivateBranch", "_Filiale deaktivieren", captionImageKey: "Deactivate"));

                        // The separator name ViewSeperator only has to be unique among the item
                        // keys; the context menu separators below use the EditSeperator prefix.
                        menuModify.AddChild(MenuManager.AddSeperator("ViewSeperator"));
                        // Child keys are ShowInActive followed by an entity name, for example
                        // ShowInActiveCustomer for the Customer entity.
                        var menuMenuViewItems = menuModify.AddChild(MenuManager.AddMenuItem("ShowInActive", "Deaktiviert_e anzeigen", captionImageKey: "ShowInActive"));
                                menuMenuViewItems.AddChild(MenuManager.AddMenuItem("ShowInActiveProjectTask", "_InActive deaktivieren", captionImageKey: "ShowInActive"));
                                menuMenuViewItems.AddChild(MenuManager.AddMenuItem("ShowInActiveProject", "_Projekt deaktivieren", captionImageKey: "ShowInActive"));
                                menuMenuViewItems.AddChild(MenuManager.AddMenuItem("ShowInActivePriceList", "_Projekt deaktivieren", captionImageKey: "ShowInActive"));
                                menuMenuViewItems.AddChild(MenuManager.AddMenuItem("ShowInActivePriceListItem", "_Projekt deaktivieren", captionImageKey: "ShowInActive"));
                                menuMenuViewItems.AddChild(MenuManager.AddMenuItem("ShowInActiveCustomer", "_Kunde deaktivieren", captionImageKey: "ShowInActive"));
                                menuMenuViewItems.AddChild(MenuManager.AddMenuItem("ShowInActiveEmployee", "_Mitarbeiter deaktivieren", captionImageKey: "ShowInActive"));
                                menuMenuViewItems.AddChild(MenuManager.AddMenuItem("ShowInActiveEmployeeActivityTypeAssignment", "_MitarbeiterLeistungsarten deaktivieren", captionImageKey: "ShowInActive"));
                                menuMenuViewItems.AddChild(MenuManager.AddMenuItem("ShowInActiveDepartment", "_Abteilung deaktivieren", captionImageKey: "ShowInActive"));
                                menuMenuViewItems.AddChild(MenuManager.AddMenuItem("ShowInActiveBranch", "_Filiale deaktivieren", captionImageKey: "ShowInActive"));
                                menuMenuViewItems.AddChild(MenuManager.AddMenuItem("ShowInActiveProjectRefEmployee", "_Filiale deaktivieren", captionImageKey: "ShowInActive"));
                        menuModify.AddChild(MenuManager.AddMenuItem("ShowCategories", "Kategorien anzeigen", captionImageKey: "Folder"));

                    // Holds a single item, ShowHours, shown with the ViewDay image.
                    var menuViewMain = MenuManager.AddMainSubGroup(mainMenuRaw, "MenuEdit_Group_View", "Ansicht");
                        menuViewMain.AddChild(MenuManager.AddMenuItem("ShowHours", "Stunden", "ViewDay"));
                    var menuFunctionMain = MenuManager.AddMainSubGroup(mainMenuRaw, "MenuEdit_Group_", "Fun_ktionen");
                            // menuSearch is kept because the F3 binding below invokes it; the two
                            // specific search items are added to the same group.
                            var menuSearchEmployees = menuFunctionMain.AddChild(MenuManager.AddMenuItem("SearchEmployee", "_Mitarbeiter Suchen", "SearchEmployee"));
                                    var menuSearchProjects = menuFunctionMain.AddChild(MenuManager.AddMenuItem("SearchProject", "_Projekt Suchen", "SearchProject"));
                                    var menuSearch = menuFunctionMain.AddChild(MenuManager.AddMenuItem("Search", "_Suchen", "Search", false, true));
                 
                    // Added to the Verwaltung group after ShowCategories. The group copy below
                    // runs later, so Refresh also ends up in the Main context menu.
                    var menuMenuRefresh = menuModify.AddChild(MenuManager.AddMenuItem("Refresh", "_Aktualisieren", "Refresh"));
                    menuMenuRefresh.ToolTip = "Alle Daten aktualisieren (F5)";
                    
                    // Setup accelerators
                    InputBindings.Add(new KeyBinding(menuMenuRefresh, Key.F5, ModifierKeys.None));
                    InputBindings.Add(new KeyBinding(menuSearch, Key.F3, ModifierKeys.None));
                    InputBindings.Add(new KeyBinding(menuMenuDelete, Key.Delete, ModifierKeys.None));

                 // The Functions tab has a single group. ExportTravelCost appears here as well as
                 // under the Start tab's Module group, with a different key.
                 var mainMenuFunctions = MenuManager.AddMainMenu("MenuFunctions", "_Funktionen");
                    var baseGroupFunctions = MenuManager.AddMainSubGroup(mainMenuFunctions, "MenuFunctions_Group1", "_Funktionen");
                        baseGroupFunctions.AddChild(MenuManager.AddMenuItem("EditLockedProjects", "_Gesperrte Projekte", "EditLockedProjects"));
                        baseGroupFunctions.AddChild(MenuManager.AddMenuItem("EditTimeEntries", "_Zeitbuchungen bearbeiten", "EditTimeEntries"));
                        baseGroupFunctions.AddChild(MenuManager.AddMenuItem("RestoreTimeEntries", "Zeitbuchungen _wiederherstellen", "RestoreTimeEntries"));
                        baseGroupFunctions.AddChild(MenuManager.AddMenuItem("ArchiveTimeEntries", "Zeitbuchungen Archivieren", "ArchiveTimeEntries"));
                        baseGroupFunctions.AddChild(MenuManager.AddMenuItem("EditAccountings", "_Abrechnungsbearbeitung", "EditAccounting"));
                        baseGroupFunctions.AddChild(MenuManager.AddMenuItem("EditProjectRefEmployees", "_Zuweisungen bearbeiten", "EditAssignments"));
                        baseGroupFunctions.AddChild(MenuManager.AddMenuItem("ExportTravelCost", "_Reisekosten exportieren", "ExportTravelCostReport"));
                        baseGroupFunctions.AddChild(MenuManager.AddMenuItem("EditGlobalAbsences", "_Globale Abwesenheiten", "EditGlobalAbsences"));
                        baseGroupFunctions.AddChild(MenuManager.AddMenuItem("Resources", "_Ressourcenplanung", "ResourceReport"));
                    

                    // The Reports tab has two groups with the same caption. Their image keys are
                    // the plain report names registered earlier, such as ExcelReport and
                    // BranchReport.
                    var mainMenuReports = MenuManager.AddMainMenu("MenuReports", "Berich_te");
                        var baseGroupReports1 = MenuManager.AddMainSubGroup(mainMenuReports, "MenuReport_Group1", "_Berichte");
                        baseGroupReports1.AddChild(MenuManager.AddMenuItem("ExcelReport", "_Standardbericht", "ExcelReport"));
                        baseGroupReports1.AddChild(MenuManager.AddMenuItem("ExcelQuickReport", "_Buchungsübersicht", "QuickReport"));
                        var baseGroupReports2 = MenuManager.AddMainSubGroup(mainMenuReports, "MenuReport_Group2", "_Berichte");
                        baseGroupReports2.AddChild(MenuManager.AddMenuItem("OrganizationReport", "_Organisationsbericht", "BranchReport"));
                        baseGroupReports2.AddChild(MenuManager.AddMenuItem("AbsenceTypeReport", "_Abwesenheitsbericht", "AbsenceTypeReport"));
                        baseGroupReports2.AddChild(MenuManager.AddMenuItem("EmployeeReport", "_Mitarbeiter Export", "EmployeeReport"));
                        baseGroupReports2.AddChild(MenuManager.AddMenuItem("ResourceReport", "_Ressourcenbericht", "ResourceReport"));
                        baseGroupReports2.AddChild(MenuManager.AddMenuItem("ProjectReport", "_Projektbericht", "ProjectReport"));
                    // The application menu is filled in the order of these calls, with separators
                    // between the informational, master data, integration, payment, settings and
                    // close sections.
                    MenuManager.AddApplicationMenu("About", "Informationen", "Prime", true, false);
                    MenuManager.AddApplicationMenu(MenuManager.AddSeperator("ExtrasSeperator0"));

                    MenuManager.AddApplicationMenu("EditTeams", "_Teams", "Team");
                    MenuManager.AddApplicationMenu("EditDayRules", "_Tagesregeln", "SettingsDayRule");
                    MenuManager.AddApplicationMenu("EditAbsenceTypes", "_Abwesenheiten", "SettingsAbsenceType");
                    MenuManager.AddApplicationMenu("EditActivityTypes", "_Leistungsarten", "SettingsActivityType");
                    
                    MenuManager.AddApplicationMenu(MenuManager.AddSeperator("ExtrasSeperator1"));
                    
                    MenuManager.AddApplicationMenu("ActiveDirectorySettings", "_ActiveDirectory", "SettingsActiveDirectory");
                    MenuManager.AddApplicationMenu("ActiveDirectoryMassSync", "ActiveDirectory _Synchronisation", "ActiveDirectoryMassSync");
                    MenuManager.AddApplicationMenu("BlueAnt", "_BlueAnt", "Blueant");
                    MenuManager.AddApplicationMenu("Navision", "_Navision", "Navision");
                    MenuManager.AddApplicationMenu("EuroFibu", "_EuroFibu", "EuroFibu");
                    MenuManager.AddApplicationMenu("Primavera", "_Primavera", "Primavera");
                    MenuManager.AddApplicationMenu("RedMine", "_RedMine", "RedMine");
                    MenuManager.AddApplicationMenu("TravelCostSettings", "Reise_kosten", "SettingsTravel");
                    MenuManager.AddApplicationMenu(MenuManager.AddSeperator("ExtrasSeperator3"));
                    MenuManager.AddApplicationMenu("EditBudgetSettings", "_Zahlungen", "SettingsBudget");
                    MenuManager.AddApplicationMenu(MenuManager.AddSeperator("ExtrasSeperator4"));
                    MenuManager.AddApplicationMenu("EditSettings", "_Einstellungen", "settings");
                    MenuManager.AddApplicationMenu("EditLoginData", "_Anmeldedaten", "prime", true, false);
                    
                    MenuManager.AddApplicationMenu(MenuManager.AddSeperator("ExtrasSeperator5"));
                    MenuManager.AddApplicationMenu("Close", "_Beenden", "Close", false, true);

                    // The context menu has to exist under the key Main before AddContextChild can
                    // add entries to it.
                    MenuManager.AddContextMenu("Main");
                    // Counts the Start tab's groups so the copy loop can tell which one is last.
                    // With no groups, lastGroupIndex is -1 and the second loop does not run.
                    int groupIndex = 0;
                    foreach (MenuItem menuItem in mainMenuRaw.Children)
                    {
                        groupIndex++;
                    }
                    int lastGroupIndex = groupIndex - 1;
                    groupIndex = 0;
                    // Copy the children of every Start-tab group into the "Main" context menu,
                    // with a separator between groups but none after the last. With 6 groups,
                    // lastGroupIndex is 5, so separators EditSeperator0 to EditSeperator4 are added,
                    // five in all.
                    foreach (MenuItem menuItem in mainMenuRaw.Children)
                    {
                        // Only the group's direct children are copied; nested entries such as
                        // NewProject under New come along as children of their parent item.
                        foreach (MenuItem childMenuItem in menuItem.Children)
                        {
                            MenuManager.AddContextChild("Main", childMenuItem);
                        }

                        // Separator names include groupIndex, so each one stays distinct within the
                        // context menu.
                        if (groupIndex != lastGroupIndex)                            
                            MenuManager.AddContextChild("Main", MenuManager.AddSeperator("EditSeperator" + groupIndex));
                        groupIndex++;
                    }

                    #endregion

                    // Initializes the navigation pane before taking the snapshot, so
                    // mainLayoutDefault already includes its panes.
                    navigationPane.Initialize();
                    mainLayoutDefault = MainDockManager.SaveLayout();

                    // A saved user layout replaces the default. If loading it throws, the error
                    // goes to Globals.HandleException and startup continues.
                    if (!string.IsNullOrEmpty(UserSettings.Default.MainLayout))
                    {
                        try
                        {
                            MainDockManager.LoadLayout(UserSettings.Default.MainLayout);
                        }
                        catch(Exception ex)
                        {
                            Globals.HandleException(ex, string.Empty, true);
                        }
                    }

                    #endregion

                    // Subscribed once menu building has finished, so UpdateMenu is not raised for
                    // the items created above.
                    MenuManager.UpdateMenu += UpdateMenu;
                    // Both trees have RegisterActualEvents switched off only while RestoreView
                    // runs, so whatever that call attaches is inactive during the restore and
                    // active again afterwards.
                    navigationPane.projectTree.RegisterActualEvents(false);
                    navigationPane.organisationTree.RegisterActualEvents(false);
                    RestoreView();
                    navigationPane.projectTree.RegisterActualEvents(true);
                    navigationPane.organisationTree.RegisterActualEvents(true);

                    // These handlers are attached after RestoreView, so they do not fire during
                    // the restore. OnClose runs after MainWindowClosing, which the constructor
                    // subscribed first.
                    ContextMenuOpening += MenuManager.UpdateLastInput;
                    MainDockManager.PaneDragEnded += UpdatePaneLayout;
                    Closing += OnClose;
                    MenuManager.PreMenuClick += PreMenuManagerMenuClick;
                    MenuManager.MenuClick += MenuManagerMenuClick;

                    MainDockManager.ActivePaneChanged += MainDockManagerActivePaneChanged;
                    // Activate visible tabIetm
                    foreach (Infragistics.Windows.Ribbon.RibbonTabItem t in MenuManager.Tabs)
                    {
                        if (t.IsVisible)
                        {
                            t.IsSelected = true;
                            break;
                        }
                    }
                    
                    navigationPane.UpdatePaneLayout();

                    // Restores the minimized state of the ribbon from user settings after the tabs
                    // exist.
                    MenuManager.IsMinimized = UserSettings.Default.MainMenuMiniMized;
                

                    // Processes pending UI-thread messages until App.MyMainWindow is enabled or
                    // null. The loop keeps running as long as the window stays disabled.
                    while (App.MyMainWindow != null && !App.MyMainWindow.IsEnabled)
                    {
                        System.Windows.Forms.Application.DoEvents();
                    }

                    // Refresh is attached last, so a project structure change can only trigger it
                    // once the trees and menus have been built.
                    UserInterfaceSettings.Instance.ProjectStructureChanged += Refresh;

                    navigationPane.ShowSearch();
                    // Marks the end of setup; it is not reached if any earlier step throws.
                    FinishedLoading = true;
                }
                else
                {
                    // Report-only path. Hide is queued on the dispatcher, so it runs after Init
                    // returns. A transparent report selection form stays reachable through the
                    // taskbar, and closing it shuts down the application.
                    Dispatcher.BeginInvoke(new Action(Hide));
                    var reportSelection = new FormReportSelection();
                    reportSelection.ShowInTaskbar = true;
                    reportSelection.Opacity = 0;
                    reportSelection.FormClosed += (sender, args) =>
                    {
                        Globals.ShutDown();
                        return;
                    };
                    reportSelection.Show();
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }
        #endregion

        #region Form Methods

        /// <summary>
        /// Handler for ProjectStructureChanged. It saves the current view, clears the trees,
        /// content and caches, rebuilds them, and then restores the saved view.
        /// </summary>
        void Refresh()
        {
            try
            {
                // The flag is set and the view saved before any clearing, so SaveView still sees
                // the current selection and panes.
                IsReloading = true;
                this.SaveView();
                // The loading indicator is switched on here and not switched off anywhere in this
                // method; RestoreView or later code has to handle it.
                mainContent.SetIsLoading(true, string.Empty);
                navigationPane.projectTree.ClearRootNodes();
                navigationPane.organisationTree.ClearRootNodes();
                // Clears the project task cache through its ICacheBase interface, then the whole
                // CacheManager, so the rebuilt root nodes load fresh data.
                mainContent.ClearData();
                
                ((ICacheBase<Guid, ProjectTaskData>)CacheManager.Instance.ProjectTaskCache).Clear();
                CacheManager.Instance.Clear();
                // The trees are rebuilt before ReferenceComboBoxes.UpdateAll and the pane layout
                // update, which run against the reloaded caches.
                navigationPane.projectTree.InitializeRootNodes();
                navigationPane.organisationTree.InitializeRootNodes();
                ReferenceComboBoxes.UpdateAll();
                navigationPane.UpdatePaneLayout();
                // The flag is reset before RestoreView. If any earlier step throws, the exception
                // is reported and the flag stays true.
                IsReloading = false;
                RestoreView();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }
        #endregion
    }
}
