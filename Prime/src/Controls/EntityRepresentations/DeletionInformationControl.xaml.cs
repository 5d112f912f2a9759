/*
 * Shows which references block the deletion of an entity and which would be removed along with it,
 * taken from a ChangeInformation. Undeletable and deletable references fill separate text blocks
 * with one entry per line, and an empty list collapses its block. When both lists are empty, the
 * undeletable block is reused to show a German "no references found" message. CanBeDeleted is true
 * exactly when there are no undeletable references.
 */
using Prime.Messaging;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Prime.Client.Controls.EntityRepresentations
{
    /// <summary>
    /// Interaktionslogik für DeletionInformationControl.xaml
    /// </summary>
    public partial class DeletionInformationControl : UserControl
    {
        public string EntityName { get; set; }

        private ChangeInformation ChangeInformation { get; set; }

        public bool CanBeDeleted { get; set; }
        public DeletionInformationControl(ChangeInformation changeInformation, string entityName)
        {
            InitializeComponent();
            EntityName = entityName;
            ChangeInformation = changeInformation;
            // Each entry is followed by "\r\n", so ["A","B"] becomes "A\r\nB\r\n", with a trailing
            // line break.
            if (ChangeInformation.UnDeletableReferences.Count > 0)
            {
                foreach (string unDeletableReference in ChangeInformation.UnDeletableReferences)
                {
                    TextBlockUndeletable.Text += unDeletableReference + "\r\n";
                }
            }
            else
            {
                TextBlockUndeletable.Visibility = Visibility.Collapsed;
            }


            if (ChangeInformation.DeletableReferences.Count > 0)
            {
                foreach (string dereferences in changeInformation.DeletableReferences)
                {
                    TextBlockDeletable.Text += dereferences + "\r\n";
                }
            }
            else
            {
                TextBlockDeletable.Visibility = Visibility.Collapsed;
            }

            // Runs after both blocks have been collapsed above and makes the undeletable block
            // visible again to carry the message.
            if (ChangeInformation.UnDeletableReferences.Count == 0 && ChangeInformation.DeletableReferences.Count == 0)
            {
                TextBlockUndeletable.Text = "Es wurden keine bezüge gefunden";
                TextBlockUndeletable.Visibility = Visibility.Visible;
            }

            // Only undeletable references block deletion; deletable ones never affect this flag.
            CanBeDeleted = ChangeInformation.UnDeletableReferences.Count <= 0;
        }
    }
}
