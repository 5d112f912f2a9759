using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Prime.Common;

namespace Prime.Client.Controls
{
    /// <summary>
    /// Edits a payment delay: an amount, its unit and the point it counts from (the keys of the
    /// BudgetDelayUnit and BudgetDelayRelationPoint lists). Each change is reported through
    /// PropertyChanged with the name DelayAmount, DelayUnitIndex or DelayRelationPointIndex.
    /// </summary>
    public partial class DelayPropertiesControl : UserControl, INotifyPropertyChanged
    {
        private int delayAmount;
        private bool isFilling;

        public DelayPropertiesControl()
        {
            InitializeComponent();
            isFilling = true;
            comboBoxUnit.ItemsSource = PrimeEnums.StringValues[StaticTypes.BudgetDelayUnit];
            comboBoxRelationPoint.ItemsSource = PrimeEnums.StringValues[StaticTypes.BudgetDelayRelationPoint];
            textBoxAmount.Text = "0";
            isFilling = false;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>Lays the fields out side by side (Horizontal) or one below the other.</summary>
        public Orientation Orientation
        {
            get { return panel.Orientation; }
            set { panel.Orientation = value; }
        }

        public HorizontalAlignment Alignment
        {
            get { return panel.HorizontalAlignment; }
            set { panel.HorizontalAlignment = value; }
        }

        public int DelayAmount
        {
            get { return delayAmount; }
            set
            {
                isFilling = true;
                delayAmount = value;
                textBoxAmount.Text = value.ToString();
                isFilling = false;
            }
        }

        /// <summary>Key of the unit; null when none is chosen.</summary>
        public string DelayUnit
        {
            get { return (string)comboBoxUnit.SelectedValue; }
            set { Fill(() => comboBoxUnit.SelectedValue = value); }
        }

        public int DelayUnitIndex
        {
            get { return comboBoxUnit.SelectedIndex; }
            set { Fill(() => comboBoxUnit.SelectedIndex = value); }
        }

        /// <summary>Key of the relation point; null when none is chosen.</summary>
        public string DelayRelationPoint
        {
            get { return (string)comboBoxRelationPoint.SelectedValue; }
            set { Fill(() => comboBoxRelationPoint.SelectedValue = value); }
        }

        public int DelayRelationPointIndex
        {
            get { return comboBoxRelationPoint.SelectedIndex; }
            set { Fill(() => comboBoxRelationPoint.SelectedIndex = value); }
        }

        /// <summary>Values set by code are not reported as changes.</summary>
        private void Fill(System.Action action)
        {
            isFilling = true;
            action();
            isFilling = false;
        }

        private void OnPropertyChanged(string propertyName)
        {
            if (isFilling)
                return;
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>Only whole numbers are taken; other text keeps the last amount.</summary>
        private void TextBoxAmountTextChanged(object sender, TextChangedEventArgs e)
        {
            int value;
            if (int.TryParse(textBoxAmount.Text, out value) && value != delayAmount)
            {
                delayAmount = value;
                OnPropertyChanged("DelayAmount");
            }
        }

        private void ComboBoxUnitSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            OnPropertyChanged("DelayUnitIndex");
        }

        private void ComboBoxRelationPointSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            OnPropertyChanged("DelayRelationPointIndex");
        }
    }
}
