/*
 * Placeholder content that shows only a loading message. It implements IContentControl, but nearly
 * every member is empty or returns null, false or a fixed text, so a host can treat it like any
 * list page without it doing any list work. Its one piece of state is the loading text: the
 * constructor sets it to a default message, and it is mirrored into loadingTextControl from the
 * XAML part.
 */
using Prime.Client.Controls.Menu;
using Prime.Client.Tools;
using System.Windows.Controls;
using System.Windows.Threading;

namespace Prime.Client.Controls.MainForm.Base
{
    /// <summary>
    /// Ermöglicht die Anzeige eines Lade-vorgangs
    /// </summary>
    public partial class ContentLoading : UserControl, IContentControl
    {
        private MenuDependencyItem currentParent;
        private string loadingText;

        public ISelectedItemHandler ItemHandler { get; set; }
        public string Header { get; set; }
        public string Key { get; set; }
        public string DisplayType { get; set; }
        public MenuDependencyItem CurrentMenuItem { get { return null; } }

        public ContentLoading()
        {
            this.InitializeComponent();
            // This goes through the LoadingText setter, so InitializeComponent must run first;
            // until then loadingTextControl is still null.
            this.LoadingText = "Daten werden geladen...";
        }
        public void Hide()
        {
            
        }

        public bool EnsureItemselected()
        {
            return false;
        }

        public void ClearLoad()
        {
        }

        public bool FocusChild(object node, bool showInactive)
        {
            return false;
        }

        public void ReFocus()
        {
            
        }

        /// <summary>
        /// The getter always returns "Lade", and any assigned value is discarded.
        /// </summary>
        public string ListDescription { get { return "Lade"; } set { } }

        public void Initialize()
        {
            
        }

        public MenuDependencyItem CurrentParent { get { return this.currentParent; } }
        public void UpdateIsActive(bool deactivate)
        {
            
        }

        public void InitializeLayout()
        {
            
        }

        public void UpdateData(MenuDependencyItem currentItem)
        {
            
        }

        public MenuDependencyItem GetMenuHandler(object dataItem)
        {
            return null;
        }

        public void Initialize(object item)
        {
            // The call is marshalled onto this control's Dispatcher before RunInitialize is
            // called, and RunInitialize does nothing, so the call has no effect beyond the
            // dispatch.
            DispatchHelper.Invoke(this.Dispatcher, this.RunInitialize, item);
        }
        public string LoadingText
        {
            get
            {
                return this.loadingText;
            }
            set
            {
                // The field and the displayed Text are kept in step, and the getter returns the
                // field, not the control's Text.
                this.loadingText = value;
                this.loadingTextControl.Text = value;
            }
        }

        private void RunInitialize(object item)
        {
            // NOTE: Keine Initialisierung nötig
        }

    }
}
