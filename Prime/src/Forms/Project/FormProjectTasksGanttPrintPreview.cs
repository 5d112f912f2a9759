/*
 * Shows a print preview of a Gantt document with its own toolbar entries for display options and
 * printer choice. Page settings are kept per printer name in a dictionary, loaded for the current
 * printer when the form opens and after each printer change, and written back with the zoom and
 * thumbnail layout when the form closes. The three-argument constructor must set the project
 * string and the document before strings and settings are loaded. The public read-only properties
 * expose the working copy of the display options chosen through the settings dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Printing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.Printing;
using Infragistics.Win.UltraWinToolbars;
using Prime.Client.Properties;
using Prime.Client.Resources.ResourceHelper;
using Prime.Client.Settings;
using Prime.Common;

namespace Prime.Client.Forms.Project
{
    public class FormProjectTasksGanttPrintPreview : UltraPrintPreviewDialog
    {
        /// <summary>
        /// Captured once at construction and handed to the settings dialog with the current
        /// FocusProject value on every call.
        /// </summary>
        readonly bool projectWasFocused;

        /// <summary>
        /// Starts at 1 and is replaced by the page count the settings dialog returns when the user
        /// accepts it.
        /// </summary>
        private int pageCount = 1;

        private ButtonTool buttonToolShowSettingsMenu;

        /// <summary>
        /// Working copy of the display options, set by LoadSettings and replaced by the settings
        /// dialog; it stays null with the parameterless constructor alone, so the properties that
        /// read it need the three-argument constructor to have run.
        /// </summary>
        private GanttPrintViewSettings chosenPrintViewSettings;

        private IContainer components;

        /// <summary>
        /// Updated from the settings dialog result and passed back into it, so the dialog opens
        /// with the last accepted choice.
        /// </summary>
        public bool FocusProject { get; set; }

        private ButtonTool buttonToolShowPrinterSelectionMenu;

        public bool ShowGantt { get { return chosenPrintViewSettings.ShowGantt; } }

        public bool ShowGrid { get { return chosenPrintViewSettings.ShowGrid; } }

        /// <summary>
        /// True only when both flags are set: AlwaysShowGrid true with ShowGrid false yields false.
        /// </summary>
        public bool AlwaysShowGrid { get { return chosenPrintViewSettings.AlwaysShowGrid && ShowGrid; } }

        public int PageCount { get { return pageCount; } set { pageCount = value; } }

        /// <summary>
        /// Appended to the localized dialog caption in SetStrings, so it has to be assigned before
        /// SetStrings runs.
        /// </summary>
        public string ProjectString { get; set; }

        public bool FitRowsToPage { get { return chosenPrintViewSettings.FitRowsToPage; } }

        public bool ShowFishEye { get { return chosenPrintViewSettings.ShowFishEye; } }

        public bool ShowPageNumbers { get { return chosenPrintViewSettings.ShowPageNumbers; } }

        public bool ShowDate { get { return chosenPrintViewSettings.ShowDate; } }

        public bool ShowTime { get { return chosenPrintViewSettings.ShowTime; } }

        public bool ShowTitle { get { return chosenPrintViewSettings.ShowPageTitle; } }

        /// <summary>
        /// Hides the form from the taskbar; the three-argument constructor chains here first and
        /// turns the taskbar entry back on at its end.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public FormProjectTasksGanttPrintPreview()
        {
            ShowInTaskbar = false;
        }

        /// <summary>
        /// The order of steps matters: ProjectString feeds the caption in SetStrings, and Document
        /// must be set before LoadSettings because that method reads the printer name and writes
        /// the default page settings of the document.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public FormProjectTasksGanttPrintPreview(string projectString, PrintDocument document, bool projectFocused)
            : this()
        {
            projectWasFocused = projectFocused;
            ProjectString = projectString;

            // Runs the layout setup before any toolbar changes.
            InitializeComponent();

            // Adds the custom tools to the toolbars the base dialog already created, so the
            // toolbar keys used there must exist at this point.
            InitToolBar();

            SetStrings();

            // From here on the printer name of this document decides which stored page settings
            // apply.
            Document = document;

            LoadSettings();

            // Dragging in the thumbnail area moves the view box rather than doing another drag
            // action.
            ThumbnailViewBoxDragMode = ViewBoxDragMode.MoveViewBox;

            // Takes the ClosePreview tool off the Standard toolbar.
            ToolbarsManager.Toolbars["Standard"].Tools.Remove(ToolbarsManager.Toolbars[0].Tools["ClosePreview"]);

            // One handler serves both custom tools and tells them apart by tool key.
            ToolbarsManager.ToolClick += new ToolClickEventHandler(ToolbarsManager_ToolClick);

            // Puts a printer dialog in front of every print started from the preview.
            Printing += new PrintingEventHandler(FormProjectTasksGanttPrintPreview_Printing);

            // Without a minimize box the preview can only be closed or resized while it is open.
            this.MinimizeBox = false;
            this.ShowInTaskbar = true;
        }

        /// <summary>
        /// Shows a printer dialog seeded with the current printer settings, keeps whatever settings
        /// the dialog holds afterwards, then reloads the page settings for that printer and lets
        /// printing go on only when the user confirmed.
        /// </summary>
        void FormProjectTasksGanttPrintPreview_Printing(object sender, PrintingEventArgs e)
        {
            var dialog = new PrintDialog { PrinterSettings = Document.PrinterSettings };
            var dialogResult = dialog.ShowDialog();
            // Written back even on cancel, so a printer picked before cancelling still becomes the
            // document printer.
            Document.PrinterSettings = dialog.PrinterSettings;
            // Picks the stored page settings for the chosen printer, or landscape defaults with 60
            // margins if none are stored; this also re-reads the display options from the stored
            // layout.
            LoadSettings();

            // Any result other than OK, such as Cancel, stops the print job.
            e.Cancel = !(dialogResult == DialogResult.OK);
        }

        /// <summary>
        /// Restores the saved window position before the base load, then makes sure exactly the
        /// stored zoom mode buttons are checked.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            Globals.LoadWindowPos(this);
            base.OnLoad(e);

            // If no zoom mode was stored (all three flags false, as with fresh settings), Whole
            // Page becomes the default so one zoom button is always checked.
            if (!FormLayout.Default.ProjecttasksGanttPrinterSettings.FocusPageWidth &&
                !FormLayout.Default.ProjecttasksGanttPrinterSettings.FocusWholePage &&
                !FormLayout.Default.ProjecttasksGanttPrinterSettings.FocusMarginWidth)
            {
                FormLayout.Default.ProjecttasksGanttPrinterSettings.FocusWholePage = true;
            }

            ((StateButtonTool)ToolbarsManager.Tools["Page Width"]).Checked = FormLayout.Default.ProjecttasksGanttPrinterSettings.FocusPageWidth;
            ((StateButtonTool)ToolbarsManager.Tools["Margin Width"]).Checked = FormLayout.Default.ProjecttasksGanttPrinterSettings.FocusMarginWidth;
            ((StateButtonTool)ToolbarsManager.Tools["Whole Page"]).Checked = FormLayout.Default.ProjecttasksGanttPrinterSettings.FocusWholePage;
        }

        /// <summary>
        /// Builds a fresh copy of the stored print settings, updates it with the current state of
        /// the form and saves it before the base closing logic runs.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            // Works on a copy so the stored object is replaced in one assignment at the end rather
            // than changed step by step.
            var localSettingsClone = FormLayout.Default.ProjecttasksGanttPrinterSettings == null
                ? new GanttPrintViewSettings()
                : FormLayout.Default.ProjecttasksGanttPrinterSettings.Clone();
            
            // Settings loaded from an older or empty store may hold no dictionary yet.
            if (localSettingsClone.Settings == null)
            {
                localSettingsClone.Settings = new Dictionary<string, PageSettings>();
            }

            // The page settings are keyed by printer name, so each printer keeps its own paper,
            // orientation and margins; an existing entry is overwritten on the following line.
            if (!localSettingsClone.Settings.ContainsKey(Document.PrinterSettings.PrinterName))
            {
                localSettingsClone.Settings.Add(Document.PrinterSettings.PrinterName, Document.DefaultPageSettings);
            }

            localSettingsClone.Settings[Document.PrinterSettings.PrinterName] = Document.DefaultPageSettings;

            // The thumbnail splitter is looked up by name and its position saved only when such a
            // control exists.
            if (Controls.ContainsKey("spltThumbnail"))
            {
                localSettingsClone.SplitterPosition = ((Splitter)Controls["spltThumbnail"]).SplitPosition;
            }

            localSettingsClone.ThumbnailSettingsZoom = ThumbnailSettings.Zoom;
            localSettingsClone.ThumbnailAreaVisible = ThumbnailAreaVisible;
            // The three zoom mode button states are stored so OnLoad can check the same buttons
            // next time.
            localSettingsClone.FocusPageWidth = ((StateButtonTool)ToolbarsManager.Tools["Page Width"]).Checked;
            localSettingsClone.FocusMarginWidth = ((StateButtonTool)ToolbarsManager.Tools["Margin Width"]).Checked;
            localSettingsClone.FocusWholePage = ((StateButtonTool)ToolbarsManager.Tools["Whole Page"]).Checked;

            // Stores a further copy, so later changes to the local copy do not reach the saved
            // layout.
            FormLayout.Default.ProjecttasksGanttPrinterSettings = localSettingsClone.Clone();
            // Writes the user settings to disk; the layout assignment before it is not persisted
            // without this call.
            UserSettings.Default.Save();
            Globals.SaveWindowPos(this);
            base.OnClosing(e);
        }

        /// <summary>
        /// Handles the two custom tools added in InitToolBar; their keys must match the keys used
        /// there, and clicks on other tools are left to the base dialog.
        /// </summary>
        void ToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            if (e.Tool != null && e.Tool.Key == "ShowSettingsMenu")
            {
                // The returned tuple carries, in order, whether the user accepted, the chosen
                // display options, the FocusProject choice and the page count.
                var result = App.MyMainWindow.ShowFormProjectTasksGanttPrintPreviewSettings(PageCount, FocusProject, projectWasFocused);
                if (result.Item1)
                {
                    var chosenSettings = result.Item2;

                    // The dialog result carries no per-printer page settings, so the current
                    // dictionary is moved over to keep the page setup of each printer.
                    chosenSettings.Settings = chosenPrintViewSettings.Settings;

                    FocusProject = result.Item3;
                    PageCount = result.Item4;

                    // Stores a copy so the dialog result object stays independent of the working
                    // copy.
                    chosenPrintViewSettings = chosenSettings.Clone();
                    // Rebuilds the preview pages so the new options show at once.
                    ApplySettings();
                }
            }

            if (e.Tool != null && e.Tool.Key == "ShowPrinterSelectionMenu")
            {
                // Same printer choice as before printing, but the dialog result is ignored: the
                // settings are always taken over and the page settings reloaded for the printer
                // now selected.
                var dialog = new PrintDialog { PrinterSettings = Document.PrinterSettings };
                dialog.ShowDialog();
                Document.PrinterSettings = dialog.PrinterSettings;
                LoadSettings();
            }
        }

        /// <summary>
        /// Forces the preview control to regenerate its pages from the document; the properties of
        /// this form give the current options to callers that read them.
        /// </summary>
        private void ApplySettings()
        {
            PrintPreviewControl.GeneratePreview(true);
        }

        /// <summary>
        /// Initialize toolbar
        /// </summary>
        private void InitToolBar()
        {
            #region Init bars
            var newBar = new UltraToolbar("Gantt") { DockedPosition = DockedPosition.Top };

            // Toolbar layout: the menu bar alone on the first row, Standard at column 0 and View
            // at column 2 of the second row.
            ToolbarsManager.Toolbars["MenuBar"].DockedRow = 0;
            ToolbarsManager.Toolbars["Standard"].DockedRow = 1;
            ToolbarsManager.Toolbars["Standard"].DockedColumn = 0;
            ToolbarsManager.Toolbars["View"].DockedRow = 1;
            ToolbarsManager.Toolbars["View"].DockedColumn = 2;
            newBar.DockedRow = 1;
            newBar.DockedColumn = 1;
            #endregion

            #region Setting Button

            // Bar Anzeigeoptionen
            buttonToolShowSettingsMenu = new ButtonTool("ShowSettingsMenu");
            // Takes image and appearance from the resource entry keyed TaskMenuPreferences.
            ResourceHelper.SetAppearance(buttonToolShowSettingsMenu.SharedProps, "TaskMenuPreferences");
            buttonToolShowSettingsMenu.SharedProps.Caption = "Anzeigeoptionen";
            buttonToolShowSettingsMenu.SharedProps.ToolTipText = "Druck-Anzeigeoptionen";
            // The tool has to exist in the root Tools collection before toolbars or menus can add
            // it by key.
            ToolbarsManager.Tools.Add(buttonToolShowSettingsMenu);
            // Adds an instance of the root tool to the Standard toolbar by key, which is the key
            // ToolClick checks.
            ToolbarsManager.Toolbars["Standard"].Tools.AddToolRange(new[] { "ShowSettingsMenu" });

            // Menu Anzeigeoptionen
            ((PopupMenuTool)ToolbarsManager.Toolbars["MenuBar"].Tools["View"]).Tools.AddToolRange(new[] { "ShowSettingsMenu" });
            ((PopupMenuTool)ToolbarsManager.Toolbars["MenuBar"].Tools["View"]).Tools["ShowSettingsMenu"].CustomizedIsFirstInGroup = DefaultableBoolean.True;
            #endregion

            #region Druckerauswahl
            // Second custom tool; its click opens the printer selection in
            // ToolbarsManager_ToolClick.
            buttonToolShowPrinterSelectionMenu = new ButtonTool("ShowPrinterSelectionMenu");
            // Uses the resource appearance keyed Print.
            ResourceHelper.SetAppearance(buttonToolShowPrinterSelectionMenu.SharedProps, "Print");
            buttonToolShowPrinterSelectionMenu.SharedProps.Caption = "Druckerauswahl";
            ToolbarsManager.Tools.Add(buttonToolShowPrinterSelectionMenu);

            ((PopupMenuTool)ToolbarsManager.Toolbars["MenuBar"].Tools["File"]).Tools.InsertTool(1, "ShowPrinterSelectionMenu");
            ((PopupMenuTool)ToolbarsManager.Toolbars["MenuBar"].Tools["File"]).Tools["ShowPrinterSelectionMenu"].CustomizedIsFirstInGroup = DefaultableBoolean.True;
            #endregion
        }

        /// <summary>
        /// Reloads the working options from the stored layout and chooses the page settings for the
        /// current printer name, falling back to printer defaults when none are stored.
        /// </summary>
        private void LoadSettings()
        {
            // A missing stored layout yields fresh default options instead of a null reference.
            chosenPrintViewSettings = FormLayout.Default.ProjecttasksGanttPrinterSettings == null
                ? new GanttPrintViewSettings()
                : FormLayout.Default.ProjecttasksGanttPrinterSettings.Clone();

            // Stored page settings win when an entry exists for this exact printer name.
            if (chosenPrintViewSettings.Settings != null && chosenPrintViewSettings.Settings.ContainsKey(Document.PrinterSettings.PrinterName))
            {
                // Example: with entries for printers A and B and A as the current printer, the
                // page settings of A are applied to the document.
                Document.DefaultPageSettings = chosenPrintViewSettings.Settings[Document.PrinterSettings.PrinterName];
            }
            else
            {
                // Without a stored entry the printer defaults are taken and then changed to
                // landscape.
                Document.DefaultPageSettings = Document.PrinterSettings.DefaultPageSettings;
                Document.DefaultPageSettings.Landscape = true;
                // Margins in System.Drawing.Printing are in hundredths of an inch, so 60 on each
                // side is 0.6 inch.
                Document.DefaultPageSettings.Margins = new System.Drawing.Printing.Margins(60, 60, 60, 60);

                // Makes sure the dictionary exists before the new entry is added.
                if (chosenPrintViewSettings.Settings == null)
                {
                    chosenPrintViewSettings.Settings = new Dictionary<string, PageSettings>();
                }

                if (!chosenPrintViewSettings.Settings.ContainsKey(Document.PrinterSettings.PrinterName))
                {
                    chosenPrintViewSettings.Settings.Add(Document.PrinterSettings.PrinterName, Document.DefaultPageSettings);
                }

                // The new entry lives only in the working copy; OnClosing stores the page settings
                // of the document under the printer name when the form closes.
                chosenPrintViewSettings.Settings[Document.PrinterSettings.PrinterName] = Document.DefaultPageSettings;
            }

            ((Splitter)Controls[1]).SplitPosition = chosenPrintViewSettings.SplitterPosition;
            // Restores the thumbnail visibility and zoom stored together with the splitter
            // position above.
            ThumbnailAreaVisible = chosenPrintViewSettings.ThumbnailAreaVisible;
            ThumbnailSettings.Zoom = chosenPrintViewSettings.ThumbnailSettingsZoom;
        }

        /// <summary>
        /// Maps the resource keys of the Infragistics print preview to localized texts; the
        /// customizer comes from a static member, so the overrides are not tied to this instance
        /// alone.
        /// </summary>
        private void SetStrings()
        {
            // Customizer for the texts of the preview dialog and its tools.
            var customizer = Infragistics.Win.Printing.Resources.Customizer;

            customizer.SetCustomizedString("AccessibleDescription_Preview", ResourceProjectTaskGanttPrintPreview.AccessibleDescription_Preview);
            customizer.SetCustomizedString("AccessibleDescription_StatusBar", ResourceProjectTaskGanttPrintPreview.AccessibleDescription_StatusBar);
            customizer.SetCustomizedString("AccessibleDescription_Thumbnail", ResourceProjectTaskGanttPrintPreview.AccessibleDescription_Thumbnail);
            customizer.SetCustomizedString("AccessibleName_Preview", ResourceProjectTaskGanttPrintPreview.AccessibleName_Preview);
            customizer.SetCustomizedString("AccessibleName_StatusBar", ResourceProjectTaskGanttPrintPreview.AccessibleName_StatusBar);
            customizer.SetCustomizedString("AccessibleName_Thumbnail", ResourceProjectTaskGanttPrintPreview.AccessibleName_Thumbnail);
            customizer.SetCustomizedString("CustomizeImg_ToolBar_MenuBar", ResourceProjectTaskGanttPrintPreview.CustomizeImg_ToolBar_MenuBar);
            customizer.SetCustomizedString("CustomizeImg_ToolBar_Standard", ResourceProjectTaskGanttPrintPreview.CustomizeImg_ToolBar_Standard);
            customizer.SetCustomizedString("CustomizeImg_ToolBar_View", ResourceProjectTaskGanttPrintPreview.CustomizeImg_ToolBar_View);
            customizer.SetCustomizedString("PreviewRowColSelection_Cancel", ResourceProjectTaskGanttPrintPreview.PreviewRowColSelection_Cancel);
            customizer.SetCustomizedString("PreviewRowColSelection_SelectedPages", ResourceProjectTaskGanttPrintPreview.PreviewRowColSelection_SelectedPages);
            // The dialog caption is the localized prefix plus ProjectString, for example the
            // prefix followed by the project name given to the constructor.
            customizer.SetCustomizedString("PrintPreview_DialogCaption", ResourceProjectTaskGanttPrintPreview.PrintPreview_DialogCaption + ProjectString);
            customizer.SetCustomizedString("PrintPreview_Tool_ClosePreview", ResourceProjectTaskGanttPrintPreview.PrintPreview_Tool_ClosePreview);
            customizer.SetCustomizedString("PrintPreview_Tool_ClosePreview_AccessibleDescription", ResourceProjectTaskGanttPrintPreview.PrintPreview_Tool_ClosePreview_AccessibleDescription);
            customizer.SetCustomizedString("PrintPreview_Tool_ContextMenuPreviewHand", ResourceProjectTaskGanttPrintPreview.PrintPreview_Tool_ContextMenuPreviewHand);
            customizer.SetCustomizedString("PrintPreview_Tool_ContextMenuPreviewZoom", ResourceProjectTaskGanttPrintPreview.PrintPreview_Tool_ContextMenuPreviewZoom);
            customizer.SetCustomizedString("PrintPreview_Tool_ContextMenuThumbnail", ResourceProjectTaskGanttPrintPreview.PrintPreview_Tool_ContextMenuThumbnail);
            customizer.SetCustomizedString("PrintPreview_Tool_Continuous", ResourceProjectTaskGanttPrintPreview.PrintPreview_Tool_Continuous);
            customizer.SetCustomizedString("PrintPreview_Tool_Continuous_AccessibleDescription", ResourceProjectTaskGanttPrintPreview.PrintPreview_Tool_Continuous_AccessibleDescription);
            customizer.SetCustomizedString("PrintPreview_Tool_Current_Page", ResourceProjectTaskGanttPrintPreview.PrintPreview_Tool_Current_Page);
            customizer.SetCustomizedString("PrintPreview_Tool_Current_Page_AccessibleDescription", ResourceProjectTaskGanttPrintPreview.PrintPreview_Tool_Current_Page_AccessibleDescription);
            customizer.SetCustomizedString("PrintPreview_Tool_Dynamic_Zoom_Tool", ResourceProjectTaskGanttPrintPreview.PrintPreview_Tool_Dynamic_Zoom_Tool);
            customizer.SetCustomizedString("PrintPreview_Tool_Dynamic_Zoom_Tool_AccessibleDescription", ResourceProjectTaskGanttPrintPreview.PrintPreview_Tool_Dynamic_Zoom_Tool_AccessibleDescription);
            customizer.SetCustomizedString("PrintPreview_Tool_Enlarge_Page_Thumbnails", ResourceProjectTaskGanttPrintPreview.PrintPreview_Tool_Enlarge_Page_Thumbnails);
            customizer.SetCustomizedString("PrintPreview_Tool_Enlarge_Page_Thumbnails_AccessibleDescription", ResourceProjectTaskGanttPrintPreview.PrintPreview_Tool_Enlarge_Page_Thumbnails_AccessibleDescription);
            customizer.SetCustomizedString("PrintPreview_Tool_Exit", ResourceProjectTaskGanttPrintPreview.PrintPreview_Tool_Exit);
            customizer.SetCustomizedString("PrintPreview_Tool_Exit_AccessibleDescription", ResourceProjectTaskGanttPrintPreview.PrintPreview_Tool_Exit_AccessibleDescription);
            customizer.SetCustomizedString("PrintPreview_Tool_File", ResourceProjectTaskGanttPrintPreview.PrintPreview_Tool_File);
            customizer.SetCustomizedString("PrintPreview_Tool_File_AccessibleDescription", ResourceProjectTaskGanttPrintPreview.PrintPreview_Tool_File_AccessibleDescription);
            customizer.SetCustomizedString("PrintPreview_Tool_First_Page", ResourceProjectTaskGanttPrintPreview.PrintPreview_Tool_First_Page);
            customizer.SetCustomizedString("PrintPreview_Tool_First_Page_AccessibleDescription", ResourceProjectTaskGanttPrintPreview.PrintPreview_Tool_First_Page_AccessibleDescription);
            customizer.SetCustomizedString("PrintPreview_Tool_Go_To", ResourceProjectTaskGanttPrintPreview.PrintPreview_Tool_Go_To);
            customizer.SetCustomizedString("PrintPreview_Tool_Go_To_AccessibleDescription", ResourceProjectTaskGanttPrintPreview.PrintPreview_Tool_Go_To_AccessibleDescription);
            customizer.SetCustomizedString("PrintPreview_Tool_Hand_Tool", ResourceProjectTaskGanttPrintPreview.PrintPreview_Tool_Hand_Tool);
            customizer.SetCustomizedString("PrintPreview_Tool_Hand_Tool_AccessibleDescription", ResourceProjectTaskGanttPrintPreview.PrintPreview_Tool_Hand_Tool_AccessibleDescription);
            customizer.SetCustomizedString("PrintPreview_Tool_Last_Page", ResourceProjectTaskGanttPrintPreview.PrintPreview_Tool_Last_Page);
            customizer.SetCustomizedString("PrintPreview_Tool_Last_Page_AccessibleDescription", ResourceProjectTaskGanttPrintPreview.PrintPreview_Tool_Last_Page_AccessibleDescription);
            customizer.SetCustomizedString("PrintPreview_Tool_Margin_Width", ResourceProjectTaskGanttPrintPreview.PrintPreview_Tool_Margin_Width);
            customizer.SetCustomizedString("PrintPreview_Tool_Margin_Width_AccessibleDescription", ResourceProjectTaskGanttPrintPreview.PrintPreview_Tool_Margin_Width_AccessibleDescription);
            customizer.SetCustomizedString("PrintPreview_Tool_Next_Page", ResourceProjectTaskGanttPrintPreview.PrintPreview_Tool_Next_Page);
            customizer.SetCustomizedString("PrintPreview_Tool_Next_Page_AccessibleDescription", ResourceProjectTaskGanttPrintPreview.PrintPreview_Tool_Next_Page_AccessibleDescription);
            customizer.SetCustomizedString("PrintPreview_Tool_Next_View", ResourceProjectTaskGanttPrintPreview.PrintPreview_Tool_Next_View);
            customizer.SetCustomizedString("PrintPreview_Tool_Next_View_AccessibleDescription", ResourceProjectTaskGanttPrintPreview.PrintPreview_Tool_Next_View_AccessibleDescription);
            customizer.SetCustomizedString("PrintPreview_Tool_Page_Layout", ResourceProjectTaskGanttPrintPreview.PrintPreview_Tool_Page_Layout);
            customizer.SetCustomizedString("PrintPreview_Tool_Page_Layout_AccessibleDescription", ResourceProjectTaskGanttPrintPreview.PrintPreview_Tool_Page_Layout_AccessibleDescription);
            customizer.SetCustomizedString("PrintPreview_Tool_Page_Setup", ResourceProjectTaskGanttPrintPreview.PrintPreview_Tool_Page_Setup);
            customizer.SetCustomizedString("PrintPreview_Tool_Page_Setup_AccessibleDescription", ResourceProjectTaskGanttPrintPreview.PrintPreview_Tool_Page_Setup_AccessibleDescription);
            customizer.SetCustomizedString("PrintPreview_Tool_Page_Width", ResourceProjectTaskGanttPrintPreview.PrintPreview_Tool_Page_Width);
            customizer.SetCustomizedString("PrintPreview_Tool_Page_Width_AccessibleDescription", ResourceProjectTaskGanttPrintPreview.PrintPreview_Tool_Page_Width_AccessibleDescription);
            customizer.SetCustomizedString("PrintPreview_Tool_Previous_Page", ResourceProjectTaskGanttPrintPreview.PrintPreview_Tool_Previous_Page);
            customizer.SetCustomizedString("PrintPreview_Tool_Previous_Page_AccessibleDescription", ResourceProjectTaskGanttPrintPreview.PrintPreview_Tool_Previous_Page_AccessibleDescription);
            customizer.SetCustomizedString("PrintPreview_Tool_Previous_View", ResourceProjectTaskGanttPrintPreview.PrintPreview_Tool_Previous_View);
            customizer.SetCustomizedString("PrintPreview_Tool_Previous_View_AccessibleDescription", ResourceProjectTaskGanttPrintPreview.PrintPreview_Tool_Previous_View_AccessibleDescription);
            customizer.SetCustomizedString("PrintPreview_Tool_Print", ResourceProjectTaskGanttPrintPreview.PrintPreview_Tool_Print);
            customizer.SetCustomizedString("PrintPreview_Tool_Print_AccessibleDescription", ResourceProjectTaskGanttPrintPreview.PrintPreview_Tool_Print_AccessibleDescription);
            customizer.SetCustomizedString("PrintPreview_Tool_Reduce_Page_Thumbnails", ResourceProjectTaskGanttPrintPreview.PrintPreview_Tool_Reduce_Page_Thumbnails);
            customizer.SetCustomizedString("PrintPreview_Tool_Reduce_Page_Thumbnails_AccessibleDescription", ResourceProjectTaskGanttPrintPreview.PrintPreview_Tool_Reduce_Page_Thumbnails_AccessibleDescription);
            customizer.SetCustomizedString("PrintPreview_Tool_Show_Page_Numbers", ResourceProjectTaskGanttPrintPreview.PrintPreview_Tool_Show_Page_Numbers);
            customizer.SetCustomizedString("PrintPreview_Tool_Show_Page_Numbers_AccessibleDescription", ResourceProjectTaskGanttPrintPreview.PrintPreview_Tool_Show_Page_Numbers_AccessibleDescription);
            customizer.SetCustomizedString("PrintPreview_Tool_Snapshot_Tool", ResourceProjectTaskGanttPrintPreview.PrintPreview_Tool_Snapshot_Tool);
            customizer.SetCustomizedString("PrintPreview_Tool_Snapshot_Tool_AccessibleDescription", ResourceProjectTaskGanttPrintPreview.PrintPreview_Tool_Snapshot_Tool_AccessibleDescription);
            customizer.SetCustomizedString("PrintPreview_Tool_Thumbnails", ResourceProjectTaskGanttPrintPreview.PrintPreview_Tool_Thumbnails);
            customizer.SetCustomizedString("PrintPreview_Tool_Thumbnails_AccessibleDescription", ResourceProjectTaskGanttPrintPreview.PrintPreview_Tool_Thumbnails_AccessibleDescription);
            customizer.SetCustomizedString("PrintPreview_Tool_Tools", ResourceProjectTaskGanttPrintPreview.PrintPreview_Tool_Tools);
            customizer.SetCustomizedString("PrintPreview_Tool_Tools_AccessibleDescription", ResourceProjectTaskGanttPrintPreview.PrintPreview_Tool_Tools_AccessibleDescription);
            customizer.SetCustomizedString("PrintPreview_Tool_View", ResourceProjectTaskGanttPrintPreview.PrintPreview_Tool_View);
            customizer.SetCustomizedString("PrintPreview_Tool_View_AccessibleDescription", ResourceProjectTaskGanttPrintPreview.PrintPreview_Tool_View_AccessibleDescription);
            customizer.SetCustomizedString("PrintPreview_Tool_Whole_Page", ResourceProjectTaskGanttPrintPreview.PrintPreview_Tool_Whole_Page);
            customizer.SetCustomizedString("PrintPreview_Tool_Whole_Page_AccessibleDescription", ResourceProjectTaskGanttPrintPreview.PrintPreview_Tool_Whole_Page_AccessibleDescription);
            customizer.SetCustomizedString("PrintPreview_Tool_Zoom", ResourceProjectTaskGanttPrintPreview.PrintPreview_Tool_Zoom);
            customizer.SetCustomizedString("PrintPreview_Tool_Zoom_AccessibleDescription", ResourceProjectTaskGanttPrintPreview.PrintPreview_Tool_Zoom_AccessibleDescription);
            customizer.SetCustomizedString("PrintPreview_Tool_Zoom_In", ResourceProjectTaskGanttPrintPreview.PrintPreview_Tool_Zoom_In);
            customizer.SetCustomizedString("PrintPreview_Tool_Zoom_In_AccessibleDescription", ResourceProjectTaskGanttPrintPreview.PrintPreview_Tool_Zoom_In_AccessibleDescription);
            customizer.SetCustomizedString("PrintPreview_Tool_Zoom_In_Tool", ResourceProjectTaskGanttPrintPreview.PrintPreview_Tool_Zoom_In_Tool);
            customizer.SetCustomizedString("PrintPreview_Tool_Zoom_In_Tool_AccessibleDescription", ResourceProjectTaskGanttPrintPreview.PrintPreview_Tool_Zoom_In_Tool_AccessibleDescription);
            customizer.SetCustomizedString("PrintPreview_Tool_Zoom_Increments", ResourceProjectTaskGanttPrintPreview.PrintPreview_Tool_Zoom_Increments);
            customizer.SetCustomizedString("PrintPreview_Tool_Zoom_Out", ResourceProjectTaskGanttPrintPreview.PrintPreview_Tool_Zoom_Out);
            customizer.SetCustomizedString("PrintPreview_Tool_Zoom_Out_AccessibleDescription", ResourceProjectTaskGanttPrintPreview.PrintPreview_Tool_Zoom_Out_AccessibleDescription);
            customizer.SetCustomizedString("PrintPreview_Tool_Zoom_Out_Tool", ResourceProjectTaskGanttPrintPreview.PrintPreview_Tool_Zoom_Out_Tool);
            customizer.SetCustomizedString("PrintPreview_Tool_Zoom_Out_Tool_AccessibleDescription", ResourceProjectTaskGanttPrintPreview.PrintPreview_Tool_Zoom_Out_Tool_AccessibleDescription);
            customizer.SetCustomizedString("PrintPreview_ToolCategory_Context_Menus", ResourceProjectTaskGanttPrintPreview.PrintPreview_ToolCategory_Context_Menus);
            customizer.SetCustomizedString("PrintPreview_ToolCategory_File", ResourceProjectTaskGanttPrintPreview.PrintPreview_ToolCategory_File);
            customizer.SetCustomizedString("PrintPreview_ToolCategory_Menus", ResourceProjectTaskGanttPrintPreview.PrintPreview_ToolCategory_Menus);
            customizer.SetCustomizedString("PrintPreview_ToolCategory_Tools", ResourceProjectTaskGanttPrintPreview.PrintPreview_ToolCategory_Tools);
            customizer.SetCustomizedString("PrintPreview_ToolCategory_View", ResourceProjectTaskGanttPrintPreview.PrintPreview_ToolCategory_View);
            customizer.SetCustomizedString("PrintPreview_ToolCategory_Zoom_Mode", ResourceProjectTaskGanttPrintPreview.PrintPreview_ToolCategory_Zoom_Mode);
            customizer.SetCustomizedString("PrintPreview_ToolTip_ClosePreview", ResourceProjectTaskGanttPrintPreview.PrintPreview_ToolTip_ClosePreview);
            customizer.SetCustomizedString("PrintPreview_ToolTip_Zoom", ResourceProjectTaskGanttPrintPreview.PrintPreview_ToolTip_Zoom);
            customizer.SetCustomizedString("PrintPreview_ZoomListItem_MarginWidth", ResourceProjectTaskGanttPrintPreview.PrintPreview_ZoomListItem_MarginWidth);
            customizer.SetCustomizedString("PrintPreview_ZoomListItem_PageWidth", ResourceProjectTaskGanttPrintPreview.PrintPreview_ZoomListItem_PageWidth);
            customizer.SetCustomizedString("PrintPreview_ZoomListItem_WholePage", ResourceProjectTaskGanttPrintPreview.PrintPreview_ZoomListItem_WholePage);
            customizer.SetCustomizedString("StatusBar_DynamicZoom_Instructions", ResourceProjectTaskGanttPrintPreview.StatusBar_DynamicZoom_Instructions);
            customizer.SetCustomizedString("StatusBar_Hand_Instructions", ResourceProjectTaskGanttPrintPreview.StatusBar_Hand_Instructions);
            customizer.SetCustomizedString("StatusBar_Page_X_OF_X", ResourceProjectTaskGanttPrintPreview.StatusBar_Page_X_OF_X);
            customizer.SetCustomizedString("StatusBar_SnapShot_Instructions", ResourceProjectTaskGanttPrintPreview.StatusBar_SnapShot_Instructions);
            customizer.SetCustomizedString("StatusBar_ZoomIn_Instructions", ResourceProjectTaskGanttPrintPreview.StatusBar_ZoomIn_Instructions);
            customizer.SetCustomizedString("StatusBar_ZoomOut_Instructions", ResourceProjectTaskGanttPrintPreview.StatusBar_ZoomOut_Instructions);
            customizer.SetCustomizedString("UltraPrintPreviewDialogActionList_P_Document_DisplayName", ResourceProjectTaskGanttPrintPreview.UltraPrintPreviewDialogActionList_P_Document_DisplayName);
            customizer.SetCustomizedString("UltraPrintPreviewDialogActionList_P_Style_DisplayName", ResourceProjectTaskGanttPrintPreview.UltraPrintPreviewDialogActionList_P_Style_DisplayName);

            // Print status dialog
            customizer = Infragistics.Win.Misc.Resources.Customizer;
            // These four keys belong to the print status dialog, whose texts come from a second
            // customizer reached through a different resources class.
            customizer.SetCustomizedString("UltraStatusPrintDialog_Cancel", ResourceProjectTaskGanttPrintPreview.UltraStatusPrintDialog_Cancel);
            customizer.SetCustomizedString("UltraStatusPrintDialog_Label", ResourceProjectTaskGanttPrintPreview.UltraStatusPrintDialog_Label);
            customizer.SetCustomizedString("UltraStatusPrintDialog_PrintingTitle", ResourceProjectTaskGanttPrintPreview.UltraStatusPrintDialog_PrintingTitle);
            customizer.SetCustomizedString("UltraStatusPrintDialog_Title", ResourceProjectTaskGanttPrintPreview.UltraStatusPrintDialog_Title);
        }

        /// <summary>
        /// Disposes the designer container when called from Dispose, then lets the base dialog
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: font-based auto scaling with a 6 by 13 base unit and the form name;
        /// layout is suspended while these are set.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FormProjectTasksGanttPrintPreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "FormProjectTasksGanttPrintPreview";
            this.ResumeLayout(false);

        }
    }
}
