/*
 * Wraps an Infragistics combo editor in a UserControl and fills it from the absence type cache,
 * pairing each entry with a colored square icon. Initialize must be called after construction to
 * load the items; until then the list is empty. AbsenceId reads and writes the editor's value
 * directly. Selection changes in the editor are forwarded as SelectedAbsenceTypeChanged.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Prime.Client.Caching;
using System.Drawing;

namespace Prime.Client.Controls.ComboBox
{
    /// <summary>
    /// Base-Control für AbsenceTypes, dadurch dass das ComboBox-Child von UserControl erbt, ist Databinding am Child-ComboBox nicht möglich,
    /// das ist damit umgangen worden.
    /// </summary>
    public partial class ComboBoxAbsenceType : UserControl
    {
        /// <summary>
        /// Id of the first absence type returned by the cache during Initialize; stays -1 when the
        /// cache yields nothing, the same value as the "Keine" entry.
        /// </summary>
        private int firstAbssence = -1;

#region Public Events

        public event EventHandler SelectedAbsenceTypeChanged;

#endregion


#region Public Properties

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public int AbsenceId
        {
            get { return (int)ultraCombo.Value; }
            set { ultraCombo.Value = value; }
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public int FirstAbssence
        {
            get { return firstAbssence; }
        }
#endregion

#region Constructors

        public ComboBoxAbsenceType()
        {
            InitializeComponent();

            ultraCombo.SelectionChanged += UltraComboSelectionChanged;
        }

#endregion


#region Public Functions

        public void Initialize()
        {
            ultraCombo.BeginUpdate();

            // The "Keine" entry uses value -1 and a transparent fill, so only the black outline of
            // its icon shows.
            ultraCombo.Items.Add(new Infragistics.Win.ValueListItem(-1, "Keine") { Appearance = { Image = DrawIcon(Color.Transparent) } });
            var i = 0;
            foreach (var absenceTypeData in CacheManager.Instance.AbsenceTypeCache.GetAll())
            {
                // Only the first pass through the loop (i == 0) records its Id, so FirstAbssence
                // follows the cache's enumeration order.
                if (i == 0)
                {
                    firstAbssence = absenceTypeData.Id;
                }
                ultraCombo.Items.Add(new Infragistics.Win.ValueListItem(absenceTypeData.Id, absenceTypeData.Description) { Appearance = { Image = DrawIcon(Color.FromArgb(absenceTypeData.BackColor)) } });
                i++;
            }

            ultraCombo.EndUpdate();
        }

        /// <summary>
        /// Builds a 16x16 bitmap with a 14x14 colored fill inset by one pixel on each side and a
        /// black rectangle drawn around it.
        /// </summary>
        private static Bitmap DrawIcon(Color iconColor)
        {
            var imageIcon = new Bitmap(16, 16);
            var gr = Graphics.FromImage(imageIcon);
            gr.FillRectangle(new SolidBrush(iconColor), new Rectangle(1, 1, 14, 14));
            gr.DrawRectangle(new Pen(Color.Black), new Rectangle(0, 0, 16, 16));

            return imageIcon;
        }

#endregion


#region Event Handlers

        /// <summary>
        /// Subscribers receive this control as sender rather than the inner editor.
        /// </summary>
        private void UltraComboSelectionChanged(object sender, EventArgs e)
        {
            // Neues Event wurfen
            if (SelectedAbsenceTypeChanged != null) SelectedAbsenceTypeChanged(this, new EventArgs());
        }

#endregion
    }
}
