/*
 * Five toggle editors (levels 1 to 4 and an "all" button) act as a single-choice selector whose
 * state lives in the intendation field, and a caller's tree can be expanded to match that state.
 * The Intendation setter brings each editor's check state in line with the field while
 * dontRaiseChange blocks the shared handler. User clicks reach that handler, which maps the
 * sender's Name to a state, stores it through the setter and raises IntendattionStateChanged only
 * when the state really changed. Hidden buttons add Alt+digit shortcuts that go through the same
 * handler.
 */
namespace Prime.Client.Controls
{
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using Infragistics.Win.UltraWinTree;
    using Prime.Common;
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using System.Drawing;
    using Infragistics.Win.UltraWinEditors;

    public partial class IntendationSelectorControl : UserControl
    {
        public delegate void IntendattionStateChangedDelegate();

        /// <summary>
        /// Raised only by user clicks or shortcuts that change the state; assigning Intendation in
        /// code never raises it.
        /// </summary>
        public event IntendattionStateChangedDelegate IntendattionStateChanged;

        /// <summary>
        /// Set while the Intendation setter runs, so the handler ignores the CheckedChanged events
        /// that the setter causes.
        /// </summary>
        private bool dontRaiseChange;
        private IntendationState intendation;
        public IntendationSelectorControl()
        {
            this.InitializeComponent();

            for (int i = 0; i <= 4; i++)
            {
                // Buttons named "0" to "4" with the text "&0" to "&4" give Alt+digit mnemonics;
                // they stay Visible but sit at (-1000,-1000), outside the 100x26 control.
                var button = new System.Windows.Forms.Button { Name = i.ToString(), Text = "&" + i.ToString(), Visible=true, Location = new Point(-1000,-1000) };
                this.Controls.Add(button);
            }
            foreach (var item in this.Controls)
            {
                // The Button test lets the hidden shortcut buttons share the check editors'
                // handler, which tells the sources apart by Name.
                if (item is System.Windows.Forms.Button)
                {
                    (item as System.Windows.Forms.Button).Click += CheckChachChangedHandler;
                }

            }
            
            this.dontRaiseChange = false;

            // attach event handlers
            this.ultraCheckEditor1.CheckedChanged += CheckChachChangedHandler;
            this.ultraCheckEditor2.CheckedChanged += CheckChachChangedHandler;
            this.ultraCheckEditor3.CheckedChanged += CheckChachChangedHandler;
            this.ultraCheckEditor4.CheckedChanged += CheckChachChangedHandler;
            this.ultraCheckEditorInfinite.CheckedChanged += CheckChachChangedHandler;

            this.Intendation = IntendationState.None;
        }

        public IntendationState Intendation
        {
            get { return this.intendation; }
            set
            {
                this.intendation = value;

                this.dontRaiseChange = true;

                // Each editor is written only when its state differs, so no needless
                // CheckedChanged is fired; afterwards only the editor matching the state is
                // checked, and none is checked for None.
                if (this.ultraCheckEditor1.Checked != (this.intendation == IntendationState.Level1))
                {
                    this.ultraCheckEditor1.Checked = this.intendation == IntendationState.Level1;
                }

                if (this.ultraCheckEditor2.Checked != (this.intendation == IntendationState.Level2))
                {
                    this.ultraCheckEditor2.Checked = this.intendation == IntendationState.Level2;
                }

                if (this.ultraCheckEditor3.Checked != (this.intendation == IntendationState.Level3))
                {
                    this.ultraCheckEditor3.Checked = this.intendation == IntendationState.Level3;
                }

                if (this.ultraCheckEditor4.Checked != (this.intendation == IntendationState.Level4))
                {
                    this.ultraCheckEditor4.Checked = this.intendation == IntendationState.Level4;
                }

                if (this.ultraCheckEditorInfinite.Checked != (this.intendation == IntendationState.Infinite))
                {
                    this.ultraCheckEditorInfinite.Checked = this.intendation == IntendationState.Infinite;
                }

                this.dontRaiseChange = false;
            }
        }

        /// <summary>
        /// Current Intendation will be applied recursivly to nodes beginning from the given rootNode
        /// </summary>
        /// <param name="rootNode"></param>
        public void ApplyCurrentIntendation(UltraTreeNode rootNode)
        {
            // None leaves the tree as it is, Infinite expands everything, and any other state
            // collapses the tree and then reopens it level by level.
            if (rootNode == null || this.intendation == IntendationState.None)
            {
                return;
            }

            // expand all
            if (this.intendation == IntendationState.Infinite)
            {
                rootNode.ExpandAll(ExpandAllType.Always);
            }
            else // select intendation level
            {
                // collapse all nodes
                rootNode.CollapseAll();
                // check every node if it needs expanding
                this.ApplyCurrentIntendation(rootNode, 0);
            }
        }

        /// <summary>
        /// Currnt Intendation will be applied recursivly to nodes bigger then the given SelectedIntendationLevel
        /// </summary>
        /// <param name="rootNode"></param>
        /// <param name="intendationCount"></param>
        private void ApplyCurrentIntendation(UltraTreeNode rootNode, int intendationCount)
        {
            rootNode.Expanded = true;
            intendationCount++;

            // The depth count starts at 1 for rootNode and stops once it reaches the state's
            // integer value; with a value of 2, the root opens (count 1), its children that have
            // children open (count 2), and the recursion ends there.
            if (intendationCount >= (int)this.intendation)
                return;

            foreach (UltraTreeNode childNode in rootNode.Nodes)
            {
                // Leaf nodes are skipped because there is nothing under them to expand.
                if (childNode.Nodes != null && childNode.Nodes.Count > 0)
                {
                    this.ApplyCurrentIntendation(childNode, intendationCount);
                }
            }
        }

        private void CheckChachChangedHandler(object sender, EventArgs e)
        {
            if (this.dontRaiseChange || sender == null)
            {
                return;
            }
            var oldIntendation = this.intendation;
            // Any sender that is not an UltraCheckEditor is taken to be one of the hidden Buttons;
            // unknown names fall through to default and keep the state.
            switch (sender is UltraCheckEditor ? ((UltraCheckEditor)sender).Name : ((System.Windows.Forms.Button)sender).Name)
            {
                case "ultraCheckEditor1":
                case "1":
                    // Clicking an already checked editor unchecks it, but setting the same level
                    // again re-checks it through the setter, so a button cannot be switched off
                    // and no event follows.
                    this.Intendation = IntendationState.Level1;
                    break;

                case "ultraCheckEditor2":
                case "2":
                    this.Intendation = IntendationState.Level2;
                    break;

                case "ultraCheckEditor3":
                case "3":
                    this.Intendation = IntendationState.Level3;
                    break;

                case "ultraCheckEditor4":
                case "4":
                    this.Intendation = IntendationState.Level4;
                    break;

                case "ultraCheckEditorInfinite":
                case "0":
                    this.Intendation = IntendationState.Infinite;
                    break;

                default:
                    break;
            }

            if (oldIntendation != this.intendation &&
                this.IntendattionStateChanged != null)
            {
                this.IntendattionStateChanged();
            }
        }
    }
}
