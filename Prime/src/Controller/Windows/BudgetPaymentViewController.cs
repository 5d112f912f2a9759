using Prime.BindableData;
using Prime.Common;
using Prime.Entities;
using System.ComponentModel;

namespace Prime.Client.Controller.Windows
{
    /// <summary>
    /// Edits a clone of a budget payment and only copies it back to the original on Save.
    /// </summary>
    public class BudgetPaymentViewController
    {

        bool hasChanges;

        public BudgetPaymentViewController(BindableBudgetPayment bindableBudgetPayment)
        {
            // The clone is what the view binds to, so edits leave the original untouched until
            // Save.
            EditBindableBudgetPayment = bindableBudgetPayment.Clone();
            OriginalBindableBudgetPayment = bindableBudgetPayment;
            EditBindableBudgetPayment.PropertyChanged += DetailPropertyChanged;
            // A new payment counts as changed from the start so it can be saved without any edit.
            hasChanges = EditBindableBudgetPayment.State == EntityState.New;
        }

        public BindableBudgetPayment EditBindableBudgetPayment { get; set; }

        public BindableBudgetPayment OriginalBindableBudgetPayment { get; set; }

        /// <summary>
        /// Event raised when a value of any of the properties in the payment takes effect.
        /// </summary>
        public event PropertyChangedEventHandler PropertiesChanged;

        /// <summary>
        /// Method updating and invoking the change event of the payment data.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">Event parameters.</param>
        public void DetailPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            hasChanges = true;
            InvokePropertyChanged(sender, e);
        }

        /// <summary>
        /// Invokes the payment changed event.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Event parameter.</param>
        public void InvokePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            PropertyChangedEventHandler handler = PropertiesChanged;
            // The controller, not the original sender, is passed as the event source.
            if (handler != null) handler(this, e);
        }

        public void InitializeData()
        {
        }

        /// <summary>
        /// Save the edited object.
        /// </summary>
        /// <returns>True if save succeed.</returns>
        public bool Save()
        {
            // Copies the edited values onto the original and raises its change notifications.
            OriginalBindableBudgetPayment.ApplyChangesRaisingChanges(EditBindableBudgetPayment);
            

            InitializeData();
            hasChanges = false;
            // The "saved" property name tells listeners that a save completed.
            InvokePropertyChanged(this, new PropertyChangedEventArgs("saved"));
            return true;
        }


        public bool HasChanges
        {
            get { return hasChanges; }
        }

        public bool IsValid
        {
            get
            {
                return true;
            }
        }

    }
}
