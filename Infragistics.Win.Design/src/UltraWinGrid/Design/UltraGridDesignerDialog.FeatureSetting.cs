/*
 * Holds the state of a user control that shows a tree of grid features beside a preview grid,
 * declares string keys for the tree's feature nodes, and sets the control up and tears it down.
 * The constructor builds the child controls, marks the preview grid as being in design mode, and
 * hooks a static theme-change event and the tree's element enter and leave events. When the
 * control is created, OnCreateControl sets two boolean fields and then posts
 * OnPropertyChangedDeferred to the message queue, so that call sees those values when it runs
 * later. Dispose releases the component container and removes the theme handler that the
 * constructor added.
 */
using System;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using System.Windows.Forms;
using System.ComponentModel;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using Infragistics.Shared;


namespace Infragistics.Win.UltraWinGrid.Design
{
    partial class FeaturePickerPageControl : System.Windows.Forms.UserControl, Infragistics.Win.IToolTipItem
    {
        #region member declarations

        /// <summary>
        /// None of the control fields in this region has an initializer. The constructor reads
        /// gridPreviewFeatures, treeFeatures and lblFeatureDescription right after
        /// InitializeComponent, so that call must assign at least those three before anything else
        /// touches them.
        /// </summary>
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.PictureBox pictureBox19;

        private System.Windows.Forms.Panel pnlLeft;
        private System.Windows.Forms.Panel pnlRight;

        /// <summary>
        /// This is the preview grid. The constructor sets DesignMode on it through IGridDesignInfo
        /// immediately after InitializeComponent.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid gridPreviewFeatures;
        /// <summary>
        /// This is the feature tree. Its MouseEnterElement and MouseLeaveElement handlers are
        /// attached in the constructor, after InitializeComponent has assigned this field.
        /// </summary>
        private Infragistics.Win.UltraWinTree.UltraTree treeFeatures;
        private Infragistics.Win.Misc.UltraButton cmdApplyFeatures;
 
        /// <summary>
        /// This is the container that Dispose(true) disposes. Anything added to it is released
        /// together with this control.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList imageList1;
        private Infragistics.Win.UltraLabelEx lblPreviewDescription;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Panel pnlMain;

        /// <summary>
        /// This holds a Type, not a grid instance. It starts as typeof(UltraGrid) until some other
        /// type is assigned.
        /// </summary>
        private Type typeOfGridBeingDesigned = typeof(UltraGrid);
        private Infragistics.Win.UltraLabelEx lblFeatureDescriptionTitle;
        private Infragistics.Win.UltraLabelEx lblFeatureDescription;
        
        private bool useApplyMode = true;
        /// <summary>
        /// This field starts as true. OnCreateControl sets it to false just before posting the
        /// first OnPropertyChangedDeferred call, so that queued call runs with it false unless it
        /// is set back to true in between.
        /// </summary>
        private bool fireDirtyStateChangedInOnPropertyChangedDeferred = true;

        private System.Windows.Forms.Splitter splitterVert;
        private Infragistics.Win.Misc.UltraLabel lblHeading1;

        /// <summary>
        /// Both this field and gridTemp are typed as UltraGridBase, so either one can hold any grid
        /// derived from that base, not only an UltraGrid.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGridBase gridBeingDesigned;
        private Infragistics.Win.UltraWinGrid.UltraGridBase gridTemp;
        /// <summary>
        /// These flags start false because that is the C# default for bool fields.
        /// deferredOnPropertyChangedPending becomes true in OnCreateControl at the point where a
        /// deferred call is posted.
        /// </summary>
        private bool tempGridCreated;
        private bool featuresAddedToTree;
        private bool dontSetDirtyOnTreeCheck;
        private bool ignorePreviewGridPropertyChangedEvent;
        private bool inHostInitialize;
        private bool deferredOnPropertyChangedPending;
        private bool isInSummaryDisplayAreaProcessing;
        /// <summary>
        /// This field is internal, so other types in the same assembly can read or assign the
        /// dialog reference directly. It is null until assigned.
        /// </summary>
        internal UltraGridDesignerDialog gridDesignerDialog;

        #endregion //member declarations

        #region feature node keys

        /// <summary>
        /// Key values encode position in the tree. A single letter marks a top-level feature, a
        /// letter plus a digit marks its child, and underscore-separated numbers mark deeper
        /// levels. For example, FILTEROPERATORDEFAULTVALUE_EQUALS is G5_3_2; it sits under G5_3
        /// (default filter operator), which sits under G5 (filter row), which sits under G
        /// (filtering). A new constant needs a value that no other key here uses, or two constants
        /// would name the same node.
        /// </summary>
        private const string FEATURENODE_CARDVIEW = "A";
        private const string FEATURENODE_CARDVIEW_BAND = "A1";
        private const string FEATURENODE_OUTLOOKGROUPBY = "B";
        private const string FEATURENODE_OUTLOOKGROUPBY_ACTIVE = "B1";
        private const string FEATURENODE_OUTLOOKGROUPBY_SHOWGROUPBYBOX = "B2";
        private const string FEATURENODE_FIXEDHEADERS = "C";
        private const string FEATURENODE_FIXEDHEADERS_ACTIVE = "C1";
        private const string FEATURENODE_FIXEDHEADERS_BAND = "C2";
        private const string FEATURENODE_AUTOFITSTYLE = "D";
        private const string FEATURENODE_AUTOFITSTYLE_NONE = "D1";
        private const string FEATURENODE_AUTOFITSTYLE_RESIZEALLCOLUMNS = "D2";
        private const string FEATURENODE_AUTOFITSTYLE_EXTENDLASTCOLUMN = "D3";
        private const string FEATURENODE_SCROLLING = "E";
        private const string FEATURENODE_SCROLLBOUNDS = "E1";
        private const string FEATURENODE_SCROLLBOUNDS_LASTROW = "E1_1";
        private const string FEATURENODE_SCROLLBOUNDS_FULLVIEW = "E1_2";
        private const string FEATURENODE_SCROLLSTYLE = "E2";
        private const string FEATURENODE_SCROLLSTYLE_DEFERRED = "E2_1";
        private const string FEATURENODE_SCROLLSTYLE_IMMEDIATE = "E2_2";
        private const string FEATURENODE_SCROLL_SHOW_ROW_REGION_SPLITTER = "E3";
        private const string FEATURENODE_SCROLL_SHOW_COL_REGION_SPLITTER = "E4";
        private const string FEATURENODE_SCROLLTIPS = "E5";
        /// <summary>
        /// The scroll tip choices sit one level deeper, with an E5_1_ prefix, than the sibling band
        /// option E5_2.
        /// </summary>
        private const string FEATURENODE_SCROLLTIPS_DEFAULT = "E5_1_1";
        private const string FEATURENODE_SCROLLTIPS_HIDE = "E5_1_2";
        private const string FEATURENODE_SCROLLTIPS_SHOW = "E5_1_3";
        private const string FEATURENODE_SCROLLTIPS_BAND = "E5_2";
        private const string FEATURENODE_SORTING = "F";
        private const string FEATURENODE_SORTING_DEFAULT = "F1";
        private const string FEATURENODE_SORTING_SINGLE = "F2";
        private const string FEATURENODE_SORTING_MULTI = "F3";
        private const string FEATURENODE_FILTERING = "G";
        private const string FEATURENODE_FILTERING_ALLOW = "G1";
        private const string FEATURENODE_FILTERING_ALLOW_DEFAULT = "G1_1";
        private const string FEATURENODE_FILTERING_ALLOW_YES = "G1_2";
        private const string FEATURENODE_FILTERING_ALLOW_NO = "G1_3";
        private const string FEATURENODE_FILTERING_ACTION = "G2";
        private const string FEATURENODE_FILTERING_ACTION_DEFAULT = "G2_1";
        private const string FEATURENODE_FILTERING_ACTION_APPEARANCES = "G2_2";
        private const string FEATURENODE_FILTERING_ACTION_HIDE = "G2_3";
        private const string FEATURENODE_FILTERING_ACTION_DISABLE = "G2_4";
        private const string FEATURENODE_FILTERING_RANGE = "G3";
        private const string FEATURENODE_FILTERING_RANGE_DEFAULT = "G3_1";
        private const string FEATURENODE_FILTERING_RANGE_ALLROWS = "G3_2";
        private const string FEATURENODE_FILTERING_RANGE_SIBLINGROWS = "G3_3";
        /// <summary>
        /// G4 holds the filter UI type choices, including the filter-row option G4_2. The separate
        /// G5 subtree holds the settings that apply to the filter row itself.
        /// </summary>
        private const string FEATURENODE_FILTERING_FILTERUITYPE = "G4";
        private const string FEATURENODE_FILTERING_FILTERROW_DEFAULT = "G4_1";
        private const string FEATURENODE_FILTERING_FILTERROW_FILTERROW = "G4_2";
        private const string FEATURENODE_FILTERING_FILTERROW_HEADERICONS = "G4_3";
        private const string FEATURENODE_FILTERING_FILTERROW = "G5";
        private const string FEATURENODE_FILTERING_FILTEROPERANDSTYLE = "G5_1";
        private const string FEATURENODE_FILTERING_FILTEROPERANDSTYLE_DEFAULT = "G5_1_1";
        private const string FEATURENODE_FILTERING_FILTEROPERANDSTYLE_NONE = "G5_1_2";
        private const string FEATURENODE_FILTERING_FILTEROPERANDSTYLE_DISABLED = "G5_1_3";
        private const string FEATURENODE_FILTERING_FILTEROPERANDSTYLE_EDIT = "G5_1_4";
        private const string FEATURENODE_FILTERING_FILTEROPERANDSTYLE_COMBO = "G5_1_5";
        private const string FEATURENODE_FILTERING_FILTEROPERANDSTYLE_DROPDOWNLIST = "G5_1_6";
        private const string FEATURENODE_FILTERING_FILTEROPERANDSTYLE_USECOLUMNEDITOR = "G5_1_7";
        private const string FEATURENODE_FILTERING_FILTEROPERATORLOCATION = "G5_2";
        private const string FEATURENODE_FILTERING_FILTEROPERATORLOCATION_DEFAULT = "G5_2_1";
        private const string FEATURENODE_FILTERING_FILTEROPERATORLOCATION_HIDDEN = "G5_2_2";
        private const string FEATURENODE_FILTERING_FILTEROPERATORLOCATION_ABOVEOPERAND = "G5_2_3";
        private const string FEATURENODE_FILTERING_FILTEROPERATORLOCATION_WITHOPERAND = "G5_2_4";
        private const string FEATURENODE_FILTERING_FILTEROPERATORDEFAULTVALUE = "G5_3";
        private const string FEATURENODE_FILTERING_FILTEROPERATORDEFAULTVALUE_DEFAULT = "G5_3_1";
        private const string FEATURENODE_FILTERING_FILTEROPERATORDEFAULTVALUE_EQUALS = "G5_3_2";
        private const string FEATURENODE_FILTERING_FILTEROPERATORDEFAULTVALUE_NOTEQUALS = "G5_3_3";
        private const string FEATURENODE_FILTERING_FILTEROPERATORDEFAULTVALUE_LESSTHAN = "G5_3_4";
        private const string FEATURENODE_FILTERING_FILTEROPERATORDEFAULTVALUE_LESSTHANOREQUALTO = "G5_3_5";
        private const string FEATURENODE_FILTERING_FILTEROPERATORDEFAULTVALUE_GREATERTHAN = "G5_3_6";
        private const string FEATURENODE_FILTERING_FILTEROPERATORDEFAULTVALUE_GREATERTHANOREQUALTO = "G5_3_7";
        private const string FEATURENODE_FILTERING_FILTEROPERATORDEFAULTVALUE_LIKE = "G5_3_8";
        private const string FEATURENODE_FILTERING_FILTEROPERATORDEFAULTVALUE_MATCH = "G5_3_9";
        private const string FEATURENODE_FILTERING_FILTEROPERATORDEFAULTVALUE_NOTLIKE = "G5_3_10";
        private const string FEATURENODE_FILTERING_FILTEROPERATORDEFAULTVALUE_DOESNOTMATCH = "G5_3_11";
        private const string FEATURENODE_FILTERING_FILTEROPERATORDEFAULTVALUE_STARTSWITH = "G5_3_12";
        private const string FEATURENODE_FILTERING_FILTEROPERATORDEFAULTVALUE_DOESNOTSTARTWITH = "G5_3_13";
        private const string FEATURENODE_FILTERING_FILTEROPERATORDEFAULTVALUE_ENDSWITH = "G5_3_14";
        private const string FEATURENODE_FILTERING_FILTEROPERATORDEFAULTVALUE_DOESNOTENDWITH = "G5_3_15";
        private const string FEATURENODE_FILTERING_FILTEROPERATORDEFAULTVALUE_CONTAINS = "G5_3_16";
        private const string FEATURENODE_FILTERING_FILTEROPERATORDEFAULTVALUE_DOESNOTCONTAIN = "G5_3_17";
        /// <summary>
        /// Filter clear button location uses the suffixes _1 through _5. G5_4_5 means row and cell
        /// together, not a fifth independent location.
        /// </summary>
        private const string FEATURENODE_FILTERING_FILTERCLEARBUTTONLOCATION = "G5_4";
        private const string FEATURENODE_FILTERING_FILTERCLEARBUTTONLOCATION_DEFAULT = "G5_4_1";
        private const string FEATURENODE_FILTERING_FILTERCLEARBUTTONLOCATION_HIDDEN = "G5_4_2";
        private const string FEATURENODE_FILTERING_FILTERCLEARBUTTONLOCATION_ROW = "G5_4_3";
        private const string FEATURENODE_FILTERING_FILTERCLEARBUTTONLOCATION_CELL = "G5_4_4";
        private const string FEATURENODE_FILTERING_FILTERCLEARBUTTONLOCATION_ROWANDCELL = "G5_4_5";
        private const string FEATURENODE_FILTERING_FILTEREVALUATIONTRIGGER = "G5_5";
        private const string FEATURENODE_FILTERING_FILTEREVALUATIONTRIGGER_DEFAULT = "G5_5_1";
        private const string FEATURENODE_FILTERING_FILTEREVALUATIONTRIGGER_ONCELLVALUECHANGE = "G5_5_2";
        private const string FEATURENODE_FILTERING_FILTEREVALUATIONTRIGGER_ONLEAVECELL = "G5_5_3";
        private const string FEATURENODE_FILTERING_FILTEREVALUATIONTRIGGER_ONLEAVEROW = "G5_5_4";
        private const string FEATURENODE_FILTERING_FILTEREVALUATIONTRIGGER_ONENTERKEY = "G5_5_5";
        private const string FEATURENODE_FILTERING_FILTEREVALUATIONTRIGGER_ONENTERKEYORLEAVECELL = "G5_5_6";
        private const string FEATURENODE_FILTERING_FILTEREVALUATIONTRIGGER_ONENTERKEYORLEAVEROW = "G5_5_7";
        /// <summary>
        /// Top-level letters run G, then I, then J and M. Letters do not need to be consecutive;
        /// they only need to stay distinct.
        /// </summary>
        private const string FEATURENODE_UPDATING = "I";
        private const string FEATURENODE_SHOWADDNEWBOX = "I1";
        private const string FEATURENODE_ALLOWADDNEW = "I2";
        private const string FEATURENODE_ALLOWADDNEW_DEFAULT = "I2_1";
        private const string FEATURENODE_ALLOWADDNEW_YES = "I2_2";
        private const string FEATURENODE_ALLOWADDNEW_NO = "I2_3";
        private const string FEATURENODE_ALLOWADDNEW_TABREPEAT = "I2_4";
        private const string FEATURENODE_ALLOWADDNEW_TEMPLATETOP = "I2_5";
        private const string FEATURENODE_ALLOWADDNEW_TEMPLATETOPREP = "I2_6";
        private const string FEATURENODE_ALLOWADDNEW_TEMPLATEBOTTOM = "I2_7";
        private const string FEATURENODE_ALLOWADDNEW_FIXEDADDROWONTOP = "I2_8";
        private const string FEATURENODE_ALLOWADDNEW_FIXEDADDROWONBOTTOM = "I2_9";
        private const string FEATURENODE_ALLOWDELETE = "I3";
        private const string FEATURENODE_ALLOWDELETE_DEFAULT = "I3_1";
        private const string FEATURENODE_ALLOWDELETE_YES = "I3_2";
        private const string FEATURENODE_ALLOWDELETE_NO = "I3_3";
        private const string FEATURENODE_ALLOWUPDATE = "I4";
        private const string FEATURENODE_ALLOWUPDATE_DEFAULT = "I4_1";
        private const string FEATURENODE_ALLOWUPDATE_YES = "I4_2";
        private const string FEATURENODE_ALLOWUPDATE_NO = "I4_3";
        private const string FEATURENODE_SELECTION = "J";
        private const string FEATURENODE_SELECTROWS = "J1";
        private const string FEATURENODE_SELECTROWS_DEFAULT = "J1_1";
        private const string FEATURENODE_SELECTROWS_NONE = "J1_2";
        private const string FEATURENODE_SELECTROWS_SINGLE = "J1_3";
        private const string FEATURENODE_SELECTROWS_EXTENDED = "J1_4";
        private const string FEATURENODE_SELECTROWS_EXTENDEDAUTODRAG = "J1_5";
        private const string FEATURENODE_SELECTROWS_SINGLEAUTODRAG = "J1_6";
        private const string FEATURENODE_SELECTCOLUMNS = "J2";
        private const string FEATURENODE_SELECTCOLUMNS_DEFAULT = "J2_1";
        private const string FEATURENODE_SELECTCOLUMNS_NONE = "J2_2";
        private const string FEATURENODE_SELECTCOLUMNS_SINGLE = "J2_3";
        private const string FEATURENODE_SELECTCOLUMNS_EXTENDED = "J2_4";
        private const string FEATURENODE_SELECTCOLUMNS_EXTENDEDAUTODRAG = "J2_5";
        private const string FEATURENODE_SELECTCOLUMNS_SINGLEAUTODRAG = "J2_6";
        private const string FEATURENODE_SELECTCELLS = "J3";
        private const string FEATURENODE_SELECTCELLS_DEFAULT = "J3_1";
        private const string FEATURENODE_SELECTCELLS_NONE = "J3_2";
        private const string FEATURENODE_SELECTCELLS_SINGLE = "J3_3";
        private const string FEATURENODE_SELECTCELLS_EXTENDED = "J3_4";
        private const string FEATURENODE_SELECTCELLS_EXTENDEDAUTODRAG = "J3_5";
        private const string FEATURENODE_SELECTCELLS_SINGLEAUTODRAG = "J3_6";
        private const string FEATURENODE_COLUMNMOVING = "M";
        private const string FEATURENODE_COLUMNMOVING_DEFAULT = "M1";
        private const string FEATURENODE_COLUMNMOVING_NOTALLOWED = "M2";
        private const string FEATURENODE_COLUMNMOVING_WITHINGROUP = "M3";
        private const string FEATURENODE_COLUMNMOVING_WITHINBAND = "M4";
        private const string FEATURENODE_COLUMNSWAPPING = "N";
        private const string FEATURENODE_COLUMNSWAPPING_DEFAULT = "N1";
        private const string FEATURENODE_COLUMNSWAPPING_NOTALLOWED = "N2";
        private const string FEATURENODE_COLUMNSWAPPING_WITHINGROUP = "N3";
        private const string FEATURENODE_COLUMNSWAPPING_WITHINBAND = "N4";
        private const string FEATURENODE_COLUMNSIZING = "O";
        private const string FEATURENODE_COLUMNSIZING_ALLOW = "O1";
        private const string FEATURENODE_COLUMNSIZING_DEFAULT = "O1_1";
        private const string FEATURENODE_COLUMNSIZING_NONE = "O1_2";
        private const string FEATURENODE_COLUMNSIZING_SYNCHRONIZED = "O1_3";
        private const string FEATURENODE_COLUMNSIZING_FREE = "O1_4";
        private const string FEATURENODE_COLUMNSIZINGAREA = "O2";
        private const string FEATURENODE_COLUMNSIZINGAREA_DEFAULT = "O2_1";
        private const string FEATURENODE_COLUMNSIZINGAREA_HEADERSONLY = "O2_2";
        private const string FEATURENODE_COLUMNSIZINGAREA_CELLSONLY = "O2_3";
        private const string FEATURENODE_COLUMNSIZINGAREA_ENTIRECOLUMN = "O2_4";
        private const string FEATURENODE_SHOWROWSELECTORS = "P";
        private const string FEATURENODE_SHOWROWSELECTORS_DEFAULT = "P1";
        private const string FEATURENODE_SHOWROWSELECTORS_YES = "P2";
        private const string FEATURENODE_SHOWROWSELECTORS_NO = "P3";
        private const string FEATURENODE_ROWSELECTORHEADERSTYLE = "P4";
        private const string FEATURENODE_ROWSELECTORHEADERSTYLE_DEFAULT = "P4_1";
        private const string FEATURENODE_ROWSELECTORHEADERSTYLE_NONE = "P4_2";
        private const string FEATURENODE_ROWSELECTORHEADERSTYLE_EXTENDFIRSTCOLUMN = "P4_3";
        private const string FEATURENODE_ROWSELECTORHEADERSTYLE_SEPARATEELEMENT = "P4_4";
        private const string FEATURENODE_ROWSELECTORHEADERSTYLE_COLUMNCHOOSERBUTTON = "P4_5";
        private const string FEATURENODE_ROWSIZING = "Q";
        private const string FEATURENODE_ROWSIZING_ALLOW = "Q1";
        private const string FEATURENODE_ROWSIZING_DEFAULT = "Q1_1";
        private const string FEATURENODE_ROWSIZING_FIXED = "Q1_2";
        private const string FEATURENODE_ROWSIZING_FREE = "Q1_3";
        private const string FEATURENODE_ROWSIZING_SYNCHRONIZED = "Q1_4";
        private const string FEATURENODE_ROWSIZING_AUTOFIXED = "Q1_5";
        private const string FEATURENODE_ROWSIZING_AUTOFREE = "Q1_6";
        /// <summary>
        /// Row sizing area is keyed Q7, not Q2. A sibling's suffix digit does not have to follow
        /// the previous sibling's number.
        /// </summary>
        private const string FEATURENODE_ROWSIZINGAREA = "Q7";
        private const string FEATURENODE_ROWSIZINGAREA_DEFAULT = "Q7_1";
        private const string FEATURENODE_ROWSIZINGAREA_ROWSELECTORSONLY = "Q7_2";
        private const string FEATURENODE_ROWSIZINGAREA_ROWBORDERSONLY = "Q7_3";
        private const string FEATURENODE_ROWSIZINGAREA_ENTIREROW = "Q7_4";
        private const string FEATURENODE_MERGEDCELL = "R";
        private const string FEATURENODE_MERGEDCELLSTYLE = "R1";
        private const string FEATURENODE_MERGEDCELLSTYLE_DEFAULT = "R1_1";
        private const string FEATURENODE_MERGEDCELLSTYLE_ALWAYS = "R1_2";
        private const string FEATURENODE_MERGEDCELLSTYLE_ONLYWHENSORTED = "R1_3";
        private const string FEATURENODE_MERGEDCELLSTYLE_NEVER = "R1_4";
        private const string FEATURENODE_MERGEDCELLCONTENTAREA = "R2";
        private const string FEATURENODE_MERGEDCELLCONTENTAREA_DEFAULT = "R2_1";
        private const string FEATURENODE_MERGEDCELLCONTENTAREA_VIRTUALRECT = "R2_2";
        private const string FEATURENODE_MERGEDCELLCONTENTAREA_VISIBLERECT = "R2_3";
        private const string FEATURENODE_IDATAERRORINFOSUPPORT = "S";
        private const string FEATURENODE_IDATAERRORINFOSUPPORT_DEFAULT = "S1";
        private const string FEATURENODE_IDATAERRORINFOSUPPORT_NONE = "S2";
        private const string FEATURENODE_IDATAERRORINFOSUPPORT_CELLSONLY = "S3";
        private const string FEATURENODE_IDATAERRORINFOSUPPORT_ROWSONLY = "S4";
        private const string FEATURENODE_IDATAERRORINFOSUPPORT_ROWSANDCELLS = "S5";
        private const string FEATURENODE_FIXEDROWS = "T";
        private const string FEATURENODE_FIXEDROWS_FIXEDROWINDICATOR = "T1";
        private const string FEATURENODE_FIXEDROWS_FIXEDROWINDICATOR_DEFAULT = "T1_1";
        private const string FEATURENODE_FIXEDROWS_FIXEDROWINDICATOR_BUTTON = "T1_2";
        private const string FEATURENODE_FIXEDROWS_FIXEDROWINDICATOR_NONE = "T1_3";
        private const string FEATURENODE_FIXEDROWS_FIXEDROWSORTORDER = "T2";
        private const string FEATURENODE_FIXEDROWS_FIXEDROWSORTORDER_DEFAULT = "T2_1";
        private const string FEATURENODE_FIXEDROWS_FIXEDROWSORTORDER_FIXORDER = "T2_2";
        private const string FEATURENODE_FIXEDROWS_FIXEDROWSORTORDER_SORTED = "T2_3";
        private const string FEATURENODE_FIXEDROWS_FIXEDROWSTYLE = "T3";
        private const string FEATURENODE_FIXEDROWS_FIXEDROWSTYLE_DEFAULT = "T3_1";
        private const string FEATURENODE_FIXEDROWS_FIXEDROWSTYLE_BOTTOM = "T3_2";
        private const string FEATURENODE_FIXEDROWS_FIXEDROWSTYLE_TOP = "T3_3";
        private const string FEATURENODE_SUMMARIES = "U";
        private const string FEATURENODE_SUMMARIES_ALLOWROWSUMMARIES = "U1";
        private const string FEATURENODE_SUMMARIES_ALLOWROWSUMMARIES_DEFAULT = "U1_1";
        private const string FEATURENODE_SUMMARIES_ALLOWROWSUMMARIES_TRUE = "U1_2";
        private const string FEATURENODE_SUMMARIES_ALLOWROWSUMMARIES_FALSE = "U1_3";
        private const string FEATURENODE_SUMMARIES_ALLOWROWSUMMARIES_BASEDONDATATYPE = "U1_4";
        private const string FEATURENODE_SUMMARIES_ALLOWROWSUMMARIES_SINGLESUMMARY = "U1_5";
        private const string FEATURENODE_SUMMARIES_ALLOWROWSUMMARIES_SINGLESUMMARYBASEDONDATATYPE = "U1_6";
        private const string FEATURENODE_SUMMARIES_GROUPBYSUMMARYDISPLAYSTYLE = "U2";
        private const string FEATURENODE_SUMMARIES_GROUPBYSUMMARYDISPLAYSTYLE_DEFAULT = "U2_1";
        private const string FEATURENODE_SUMMARIES_GROUPBYSUMMARYDISPLAYSTYLE_SUMMARYCELLS = "U2_2";
        private const string FEATURENODE_SUMMARIES_GROUPBYSUMMARYDISPLAYSTYLE_SUMMARYCELLSALWAYSBELOWDESCRIPTION = "U2_3";
        private const string FEATURENODE_SUMMARIES_GROUPBYSUMMARYDISPLAYSTYLE_TEXT = "U2_4";
        private const string FEATURENODE_SUMMARIES_SUMMARYDISPLAYAREA = "U3";
        /// <summary>
        /// Here U3_1 is None and U3_2 is Default, unlike most groups, where _1 is the default
        /// choice. Code should use the constants rather than assume that a _1 suffix means default.
        /// </summary>
        private const string FEATURENODE_SUMMARIES_SUMMARYDISPLAYAREA_NONE = "U3_1";
        private const string FEATURENODE_SUMMARIES_SUMMARYDISPLAYAREA_DEFAULT = "U3_2";
        private const string FEATURENODE_SUMMARIES_SUMMARYDISPLAYAREA_BOTTOM = "U3_3";
        private const string FEATURENODE_SUMMARIES_SUMMARYDISPLAYAREA_BOTTOMFIXED = "U3_4";
        private const string FEATURENODE_SUMMARIES_SUMMARYDISPLAYAREA_GROUPBYROWSFOOTER = "U3_5";
        private const string FEATURENODE_SUMMARIES_SUMMARYDISPLAYAREA_INGROUPBYROWS = "U3_6";
        private const string FEATURENODE_SUMMARIES_SUMMARYDISPLAYAREA_TOP = "U3_7";
        private const string FEATURENODE_SUMMARIES_SUMMARYDISPLAYAREA_TOPFIXED = "U3_8";
        private const string FEATURENODE_SUMMARIES_SUMMARYDISPLAYAREA_HIDEDATAROWFOOTERS = "U3_9";
        private const string FEATURENODE_SUMMARIES_SUMMARYDISPLAYAREA_ROOTROWSFOOTERSONLY = "U3_10";
        private const string FEATURENODE_SUMMARIES_SUMMARYFOOTERCAPTIONVISIBLE = "U4";
        private const string FEATURENODE_SUMMARIES_SUMMARYFOOTERCAPTIONVISIBLE_DEFAULT = "U4_1";
        private const string FEATURENODE_SUMMARIES_SUMMARYFOOTERCAPTIONVISIBLE_TRUE = "U4_2";
        private const string FEATURENODE_SUMMARIES_SUMMARYFOOTERCAPTIONVISIBLE_FALSE = "U4_3";
        /// <summary>
        /// Some keys, such as V1, E3, E4 and I1, have no child keys defined in this list. V2, by
        /// contrast, has five style choices under it.
        /// </summary>
        private const string FEATURENODE_EMPTYROWS = "V";
        private const string FEATURENODE_EMPTYROWS_SHOWEMPTYROWS = "V1";
        private const string FEATURENODE_EMPTYROWS_STYLE = "V2";
        private const string FEATURENODE_EMPTYROWS_STYLE_ALIGNWITHDATAROWS = "V2_1";
        private const string FEATURENODE_EMPTYROWS_STYLE_EXTENDFIRSTCELL = "V2_2";
        private const string FEATURENODE_EMPTYROWS_STYLE_EXTENDROWSELECTOR = "V2_3";
        private const string FEATURENODE_EMPTYROWS_STYLE_HIDEROWSELECTOR = "V2_4";
        private const string FEATURENODE_EMPTYROWS_STYLE_PREFIXWITHEMPTYCELL = "V2_5";

        #endregion //feature node keys
        
        #region constructor/Dispose


        /// <summary>
        /// Order matters in this constructor. InitializeComponent must run first because every
        /// following line dereferences a child control field that it assigns; moving those lines
        /// above it would throw a NullReferenceException.
        /// </summary>
        public FeaturePickerPageControl()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            ((IGridDesignInfo)gridPreviewFeatures).DesignMode = true;

            // XPThemes.ThemeChanged is reached through the type name, so it is a static event. It
            // holds a reference to this control until Dispose removes the handler, and each
            // instance constructed adds one subscription of its own.
            Infragistics.Win.XPThemes.ThemeChanged += new System.EventHandler( this.OnThemeChanged );

            // The gradient color is read once, at construction time. This line alone does not
            // update the label if that color value changes later.
            this.lblFeatureDescription.Appearance.BackColor = Infragistics.Win.Office2003Colors.OutlookNavPaneGroupHeaderGradientLight;

            // Element-level enter and leave events let the handlers respond as the pointer moves
            // between individual UI elements inside the tree, not only when it enters or leaves
            // the tree control as a whole.
            this.treeFeatures.MouseEnterElement += new Infragistics.Win.UIElementEventHandler(this.treeFeatures_MouseEnterElement);
            this.treeFeatures.MouseLeaveElement += new Infragistics.Win.UIElementEventHandler(this.treeFeatures_MouseLeaveElement);
        }

        /// <summary>
        /// This override runs when the control is created, after its window handle exists.
        /// BeginInvoke needs that handle, so posting the same call from the constructor would throw
        /// an InvalidOperationException.
        /// </summary>
        protected override void OnCreateControl()
        {
            // UserControl's base implementation raises the Load event here. Load handlers
            // therefore run before the deferred call is queued below.
            base.OnCreateControl ();

            // Both fields are set before posting, so they are already in place when
            // OnPropertyChangedDeferred runs. The pending flag records that a call is queued
            // between now and that later run.
            this.deferredOnPropertyChangedPending = true;
            this.fireDirtyStateChangedInOnPropertyChangedDeferred = false;
            // BeginInvoke posts the delegate to this control's message queue and returns at once.
            // OnPropertyChangedDeferred therefore runs only after the current creation work
            // finishes and control returns to the message loop.
            BeginInvoke( new MethodInvoker(OnPropertyChangedDeferred) );

        }

		/// <summary>
		/// disposing is true for an explicit Dispose call and false when called from the finalizer.
		/// The container and the event subscription are released only in the true case, while
		/// base.Dispose runs in both cases.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// components is tested before use because calling Dispose on a null reference
				// would throw.
				if (components != null)
				{
					components.Dispose();
				}

				// Removing a newly created delegate works because delegates compare equal when
				// they wrap the same method on the same target. Without this line, the static
				// event would keep the disposed control reachable and would still call
				// OnThemeChanged on it.
				Infragistics.Win.XPThemes.ThemeChanged -= new System.EventHandler( this.OnThemeChanged );
			}
			// The base call comes last, so the base class does its own cleanup after this
			// control's resources and subscription have been released.
			base.Dispose(disposing);
		}

        #endregion constructor/Dispose
    }

}
