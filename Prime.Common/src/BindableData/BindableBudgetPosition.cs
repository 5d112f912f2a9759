/*
 * Wraps a budget position's stored data together with its project task for data binding. The
 * position exposes FixAmount as Income or as Expense depending on IsIncome. It keeps PaymentSum,
 * the sum of its payments, outside the stored data, and passes task changes on as a "ProjectTask"
 * notification.
 */
using Prime.DataObjects;
using Prime.Entities;
using Prime.Entities.ProjectControlling;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Prime.BindableData
{
    public class BindableBudgetPosition : Entities.BudgetPosition
    {
        /// <summary>
        /// Held only in this object, not in InternalData, so Clone and ApplyChangesRaisingChanges
        /// copy it explicitly.
        /// </summary>
        private decimal paymentSum;

        #region Properties

        public ProjectTask ProjectTask { get; set; }

        #endregion Properties

        #region metods

        /// <summary>
        /// Subscribes to the task at once; each clone made with the same task adds its own
        /// subscription.
        /// </summary>
        public BindableBudgetPosition(Entities.BudgetPosition budgetPosition, ProjectTask projectTaskData) : base(budgetPosition.InternalData)
        {
            this.State = budgetPosition.State;
            ProjectTask = projectTaskData;
            ProjectTask.PropertyChanged += ProjectTaskPropertyChanged;
        }

        private void ProjectTaskPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            RaisePropertyChangedEvent("ProjectTask");
        }
        #endregion

        #region Data Bindables

        public string Image
        {
            get { return "BudgetPosition16"; }
        }

        

        /// <summary>
        /// The getter returns null for an expense position, but the setter writes FixAmount
        /// whatever IsIncome says. Expense works the same way.
        /// </summary>
        public decimal? Income
        {
            get 
            {
                if (IsIncome)
                  return FixAmount;
                else
                    return null;
            }
            
            set { FixAmount = value; }
        }

        

        public string ProjectTaskName
        {
            get { return ProjectTask.Name; }

            set { ProjectTask.Name = value; }
        }

     

        /// <summary>
        /// True when the absolute payment sum and the absolute fixed amount differ. A missing
        /// FixAmount counts as 0.
        /// </summary>
        public bool HighLightFixAmount
        {
            get
            {
                return ((Math.Abs(PaymentSum * 100)) / 100 != (Math.Abs(FixAmount.GetValueOrDefault()) * 100) / 100);
            }
        }


        public decimal? Expense
        {
            get 
            {
                if (!IsIncome)
                    return FixAmount;
                else
                    return null;   
            }
            set { FixAmount = value; }
        }


        #endregion

        #region Methods

        #region ICloneable

        public new BindableBudgetPosition Clone()
        {
            return new BindableBudgetPosition(new Entities.BudgetPosition((BudgetPositionData)this.InternalData.Clone()), ProjectTask)
            { PaymentSum = this.PaymentSum };
        }

        /// <summary>
        /// A change to FixAmount or IsIncome also notifies the properties derived from them. The
        /// cascaded names do not match the condition, so the recursion stops after one level.
        /// </summary>
        public override void RaisePropertyChangedEvent(string propertyName)
        {
            base.RaisePropertyChangedEvent(propertyName);

            if (propertyName == "FixAmount" || propertyName == "IsIncome")
            {
                RaisePropertyChangedEvent("HighLightFixAmount");
                RaisePropertyChangedEvent("Income");
                RaisePropertyChangedEvent("Expense");
            }
        }

        #endregion

        #region Interface

        public decimal PaymentSum 
        {
            get { return paymentSum; } 
            set 
            { 
                paymentSum = value;

                // Only HighLightFixAmount depends on this value here, so only it is notified.
                RaisePropertyChangedEvent("HighLightFixAmount");
            } 
        }

        #endregion

        #region Apply

        public void ApplyChangesRaisingChanges(BindableBudgetPosition bindableBudgetPosition)
        {
            // PaymentSum is set first because the base apply does not include it, as it is not
            // part of the stored data.
            this.PaymentSum = bindableBudgetPosition.PaymentSum;
            base.ApplyChangesRaisingChanges(bindableBudgetPosition);
        }

      #endregion

        #endregion
    }
}
