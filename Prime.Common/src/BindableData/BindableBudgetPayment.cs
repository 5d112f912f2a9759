/*
 * Wraps a budget payment's stored data and presents it for data binding next to the budget
 * position it belongs to. Amounts are read and written through the position's IsIncome flag. Paid
 * and remaining totals are worked out from the position's PaymentSum, with this payment's original
 * share replaced by its current amount. A time relation code or milestone Guid decides the invoice
 * date, and a delay unit plus a relation point turn that date into the expected payment date. Call
 * Registerevents after construction, so that changes to the position, its task or the milestone
 * keep the dates and bindings current.
 */
using Prime.DataObjects;
using Prime.Entities;
using Prime.Entities.ProjectControlling;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Prime.BindableData
{
    public class BindableBudgetPayment : Entities.BudgetPayment
    {
        #region Properties

        public BindableBudgetPosition BindableBudgetPosition { get; set; }
        /// <summary>
        /// Milestone task whose StartDate serves as the invoice date when the time relation is a
        /// milestone. SetInvoiceDateByTimeRelation replaces it and moves its PropertyChanged
        /// subscription to the new task.
        /// </summary>
        public ProjectTask MileStoneProjectTask { get; set; }
        /// <summary>
        /// Amount this payment had at construction. It is already counted in the position's
        /// PaymentSum, so Payed and PayedWithoutMe subtract it to avoid counting this payment
        /// twice.
        /// </summary>
        public decimal OriginalPaymentAmount { get; set; }

        #endregion Properties

        #region metods

        /// <summary>
        /// The position must be assigned before OriginalPaymentAmount is read, because
        /// PaymentAmount uses the position's IsIncome to choose between Income and Expense.
        /// </summary>
        public BindableBudgetPayment(
            BindableBudgetPosition bindableBudgetPosition, 
            Entities.BudgetPayment budgetPayment,
            ProjectTask mileStoneProjectTask
            ) : base(budgetPayment.InternalData)
        {
            this.BindableBudgetPosition = bindableBudgetPosition;
            this.MileStoneProjectTask = mileStoneProjectTask;
            OriginalPaymentAmount = this.PaymentAmount;
            this.State = budgetPayment.State;
        }

        /// <summary>
        /// Subscriptions are not made in the constructor, so a new instance, including one from
        /// Clone, reacts to nothing until this is called.
        /// </summary>
        public void Registerevents()
        {
            BindableBudgetPosition.PropertyChanged += BindableBudgetPositionPropertyChanged;
            BindableBudgetPosition.ProjectTask.PropertyChanged += ProjectTaskPropertyChanged;
            if (MileStoneProjectTask != null)
                MileStoneProjectTask.PropertyChanged += ProjectTaskPropertyChanged;
        }

        /// <summary>
        /// An empty property name tells bindings that every property may have changed, so all
        /// values derived from the position are read again.
        /// </summary>
        private void BindableBudgetPositionPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            RaisePropertyChangedEvent(string.Empty);
        }

        /// <summary>
        /// Only relations tied to task or milestone dates need recalculating when a task changes; a
        /// fixed date keeps its value.
        /// </summary>
        private void ProjectTaskPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (TimeRelation != "FD")
                SetInvoiceDateByTimeRelation();
        }

        #endregion

        #region Data Bindables

        /// <summary>
        /// True when the absolute amount paid, including this payment's current value, is greater
        /// than the absolute position amount.
        /// </summary>
        public bool HighLightPositionInformation
        {
            get
            {
                return Math.Abs((Payed * 100)) / 100 > Math.Abs((PositionAmount * 100)) / 100;
            }
        }

        public decimal PositionAmount
        {
            get 
            {
                return BindableBudgetPosition.FixAmount.GetValueOrDefault();
            }
        }

        public string Image
        {
            get { return "BudgetPayment16"; }
        }

        /// <summary>
        /// Sum of the position's payments without this one. Example: PaymentSum 1000 and
        /// OriginalPaymentAmount 200 give 800.
        /// </summary>
        public decimal PayedWithoutMe
        {
            get 
            { 
                return BindableBudgetPosition.PaymentSum - OriginalPaymentAmount; 
            }
        }

        /// <summary>
        /// Replaces this payment's original share with its current amount. Example: PaymentSum
        /// 1000, original 200 and current 300 give 1100, so edits show up before PaymentSum is
        /// updated.
        /// </summary>
        public decimal Payed
        {
            get 
            { 
                return BindableBudgetPosition.PaymentSum - OriginalPaymentAmount + PaymentAmount; 
            }
        }

        public string Description
        {
            get 
            { 
                return BindableBudgetPosition.Description; 
            }

            set 
            { 
                BindableBudgetPosition.Description = value; 
            }
        }

        public string InvoiceText
        {
            get 
            { 
                return BindableBudgetPosition.InvoiceText; 
            }

            set 
            { 
                BindableBudgetPosition.InvoiceText = value; 
            }
        }

        public string ProjectTaskName
        {
            get 
            { 
                return BindableBudgetPosition.ProjectTaskName; 
            }

            set 
            { 
                BindableBudgetPosition.ProjectTaskName = value; 
            }
        }

        public Guid? CostUnitId
        {
            get 
            { 
                return BindableBudgetPosition.CostUnitId; 
            }

            set 
            { 
                BindableBudgetPosition.CostUnitId = value; 
            }
        }

        public Guid? CostCentreId
        {
            get 
            { 
                return BindableBudgetPosition.CostCentreId; 
            }

            set 
            { 
                BindableBudgetPosition.CostCentreId = value; 
            }
        }

        public Guid? CostAccountId
        {
            get 
            { 
                return BindableBudgetPosition.CostAccountId; 
            }

            set 
            { 
                BindableBudgetPosition.CostAccountId = value; 
            }
        }

        public Guid? CostTypeId
        {
            get 
            { 
                return BindableBudgetPosition.CostTypeId; 
            }

            set 
            { 
                BindableBudgetPosition.CostTypeId = value; 
            }
        }

        /// <summary>
        /// Example: Payed 1100 against a PositionAmount of 2000 gives 55. A position amount of zero
        /// or less gives 0.
        /// </summary>
        public decimal PayedPercent
        {
            get { return PositionAmount > 0 ? (Payed / PositionAmount) * 100 : 0; }
        }

        public decimal Rest
        {
            get { return PositionAmount - Payed; }
        }

        public decimal RestWithoutMe
        {
            get { return PositionAmount - PayedWithoutMe; }
        }

        public decimal RestPercent
        {
            get { return PositionAmount > 0 ? ((PositionAmount - Payed) / PositionAmount) * 100 : 0; }
        }

        public decimal ResttWithoutMePercent
        {
            get { return PositionAmount > 0 ? ((PositionAmount - PayedWithoutMe) / PositionAmount) * 100 : 0; }
        }

        /// <summary>
        /// For a non-absolute partial payment, PartialPaymentAmount already holds the percentage
        /// and is returned as it is. Otherwise the percentage is derived, e.g. 500 of 2000 gives
        /// 25.
        /// </summary>
        public decimal PaymentPercent
        {
            get 
            {
                if (!IsPartialPaymentAbsolute)
                    return PartialPaymentAmount;
                // A position amount of 0 gives 0 percent.
                return PositionAmount != 0 ? (PaymentAmount / PositionAmount) * 100 : 0;
            }
            set 
            {
                // Example: 25 percent of a PositionAmount of 2000 gives 500. That amount is
                // stored, while PartialPaymentAmount keeps 25.
                decimal paymentAmount = (value / 100) * PositionAmount; 
                if (BindableBudgetPosition.IsIncome) 
                    Income = paymentAmount; 
                else 
                    Expense = paymentAmount;
                PartialPaymentAmount = value; 

                // These values are derived from the amount just written, so their bindings are
                // told to read it again.
                RaisePropertyChangedEvent("Payed");
                RaisePropertyChangedEvent("PayedPercent");
                RaisePropertyChangedEvent("Rest");
                RaisePropertyChangedEvent("RestPercent");
                RaisePropertyChangedEvent("PaymentAmount"); 
            }
        }

        public decimal PaymentAmount 
        { 
            get { return (BindableBudgetPosition.IsIncome ? Income : Expense).GetValueOrDefault(); }

            set 
            {
                // An out-of-range value is dropped. Raising the notification anyway makes bindings
                // read back the unchanged amount.
                if (value > 922337203685477 || value < -922337203685477)
                {
                    RaisePropertyChangedEvent("PaymentAmount");
                    return;
                }

                if (BindableBudgetPosition.IsIncome) 
                    Income = value; 
                else 
                    Expense = value;
                // PartialPaymentAmount receives the absolute amount here, unlike the percentage
                // setter, which stores the percentage.
                PartialPaymentAmount = value; 

                RaisePropertyChangedEvent("Payed");
                RaisePropertyChangedEvent("PayedPercent");
                RaisePropertyChangedEvent("Rest");
                RaisePropertyChangedEvent("RestPercent");
                RaisePropertyChangedEvent("PaymentPercent"); 
            }
        }

        #region InvoiceDate und erwartetePaymentDate

        /// <summary>
        /// A handler registered for PaymentNeedsMilestones supplies the milestone tasks that a
        /// payment can refer to.
        /// </summary>
        public delegate List<Entities.ProjectControlling.ProjectTask> MilestoneRetrievalDelegate();

        public event MilestoneRetrievalDelegate PaymentNeedsMilestones;

        /// <summary>
        /// The handler is copied to a local first, so the null check and the call use the same
        /// delegate. With no handler the result is null.
        /// </summary>
        public List<Entities.ProjectControlling.ProjectTask> InvokePaymentNeedsMilestones()
        {
            var temp = PaymentNeedsMilestones;
            if (temp != null)
                return temp();

            return null;
        }

        /// <summary>
        /// The keys are the values TimeRelation accepts. Two-letter codes are stored as they are,
        /// and a milestone's Guid string selects that milestone. Only the labels of the two date
        /// codes depend on whether the position's task is the root.
        /// </summary>
        public Dictionary<string, string> InvoiceDateSelection
        {
            get
            {
                Dictionary<string, string> dictionary = new Dictionary<string, string>();

                dictionary.Add("FD", "Festes Datum");
                if (BindableBudgetPosition.ProjectTask.IsRoot)
                {
                    dictionary.Add("VA", "Projektanfang");
                    dictionary.Add("VE", "Projektende");
                }
                else
                {
                    dictionary.Add("VA", "Vorgangsanfang");
                    dictionary.Add("VE", "Vorgangsende");
                }

                List<Entities.ProjectControlling.ProjectTask> milestones = InvokePaymentNeedsMilestones();

                foreach (var milestone in milestones)
                {
                    // Milestone keys come from Guid.ToString(), the same form the TimeRelation
                    // getter returns for a milestone, so a bound selection matches its entry.
                    dictionary.Add(milestone.Guid.ToString(), milestone.Position.ToString() + " " + milestone.Name);
                }

                return dictionary;
            }

            
        }

        /// <summary>
        /// Pulls the invoice date from the task or milestone that the stored relation code names.
        /// Any other code, such as "FD", leaves the date unchanged. The expected payment date is
        /// recalculated in every case.
        /// </summary>
        private void SetInvoiceDateByTimeRelation()
        {
            switch (base.TimeRelation)
            {
                case "VA":
                    // The date is only overwritten when the task has one, so a task without dates
                    // keeps the previous invoice date.
                    if (BindableBudgetPosition.ProjectTask.StartDate.HasValue)
                        InvoiceDate = BindableBudgetPosition.ProjectTask.StartDate.Value;
                    break;

                case "VE":
                    if (BindableBudgetPosition.ProjectTask.FinishDate.HasValue)
                        InvoiceDate = BindableBudgetPosition.ProjectTask.FinishDate.Value;
                    break;

                case "MS":
                    if (MilestoneId.HasValue)
                    {
                        Guid milestoneID = MilestoneId.Value;
                        // The list of milestones is only searched when none is linked yet or the
                        // linked one has a different Guid. Otherwise the cached task is read
                        // directly.
                        if (MileStoneProjectTask == null || MileStoneProjectTask.Guid != milestoneID)
                        {
                            List<Entities.ProjectControlling.ProjectTask> milestones = InvokePaymentNeedsMilestones();
                            foreach (var milestone in milestones)
                            {
                                if (milestoneID == milestone.Guid && milestone.StartDate.HasValue)
                                {
                                    // The handler is moved from the old milestone to the new one,
                                    // so only the current milestone triggers recalculation.
                                    if (MileStoneProjectTask != null)
                                        MileStoneProjectTask.PropertyChanged -= ProjectTaskPropertyChanged;

                                    // Because TimeRelation is now a Guid string, the InvoiceDate
                                    // setter clears the stored date instead, and the getter then
                                    // reads it from the milestone.
                                    InvoiceDate = milestone.StartDate.Value;
                                    MileStoneProjectTask = milestone;
                                    MileStoneProjectTask.PropertyChanged += ProjectTaskPropertyChanged;
                                       
                                    break;
                                }
                            }
                        }
                        else
                        {
                            if (MileStoneProjectTask.StartDate.HasValue)
                                InvoiceDate = MileStoneProjectTask.StartDate.Value; 
                        }
                    }

                    break;
            }

            // ExpectedPaymentDate is written through base, not through this class's setter, which
            // would turn the new date back into a delay.
            base.ExpectedPaymentDate = RecalcExpectedPaymentDate();
            RaisePropertyChangedEvent("InvoiceDate");
            RaisePropertyChangedEvent("InvoiceDateEnabled");
        }

        public string TimeRelationType
        {
            get { return base.TimeRelation; }
        }

        /// <summary>
        /// For a milestone the stored code is "MS" and the getter returns the MilestoneId as a
        /// string instead. TimeRelationType gives the raw code.
        /// </summary>
        public new string TimeRelation
        {
            get 
            {
                if (base.TimeRelation == "MS")
                    return MilestoneId.ToString(); 

                return base.TimeRelation;
            }

            set 
            {
                if (value != null)
                {
                    // Values of up to two characters are treated as codes and clear MilestoneId.
                    // Longer values must parse as a Guid, or the Guid constructor throws
                    // FormatException. A null value is ignored completely.
                    base.TimeRelation = string.IsNullOrEmpty(value) || value.Length <= 2 ? value : "MS";
                    MilestoneId = string.IsNullOrEmpty(value) || value.Length <= 2 ? (Guid?)null : new Guid(value);
                 
                    SetInvoiceDateByTimeRelation();
                }
            }
        }

        public bool InvoiceDateEnabled
        {
            get 
            {
                return TimeRelation == "FD";
            }
        }

        /// <summary>
        /// The length check detects a milestone relation, whose TimeRelation is a Guid string. In
        /// that case the date comes from the milestone task and is not stored in base.
        /// </summary>
        public new DateTime? InvoiceDate
        {
            get 
            {
                if (TimeRelation.Length > 5 && MileStoneProjectTask != null)
                    return MileStoneProjectTask.StartDate;
                return base.InvoiceDate;
            }
            set 
            {
                // In milestone mode the stored date is set to null and any value passed in is
                // ignored.
                if (TimeRelation.Length > 5)
                {
                    if (base.InvoiceDate != null)
                    {
                        base.InvoiceDate = null;
                        base.ExpectedPaymentDate = RecalcExpectedPaymentDate();
                    }
                    return;
                }

                if (base.InvoiceDate != value)
                {
                    base.InvoiceDate = value;
                    base.ExpectedPaymentDate = RecalcExpectedPaymentDate();
                }
            }
        }

        public new int DelayAmount
        {
            get 
            {
                return base.DelayAmount; 
            }
            set 
            {
                if (base.DelayAmount != value)
                {
                    base.DelayAmount = value;
                    base.ExpectedPaymentDate = RecalcExpectedPaymentDate();
                    RaisePropertyChangedEvent("DelayAmount");
                }
            }
        }

        public new string DelayUnit
        {
            get 
            { 
                return base.DelayUnit; 
            }
            set 
            {
                if (base.DelayUnit != value)
                {
                    base.DelayUnit = value;
                    base.ExpectedPaymentDate = RecalcExpectedPaymentDate();
                    RaisePropertyChangedEvent("DelayUnit");
                }
            }
        }

        public new string DelayRelationPoint
        { 
            get
            { 
                return base.DelayRelationPoint; 
            } 
            set
            {
                if (base.DelayRelationPoint != value)
                {
                    base.DelayRelationPoint = value;
                    base.ExpectedPaymentDate = RecalcExpectedPaymentDate();
                    RaisePropertyChangedEvent("DelayRelationPoint");
                }
            }
        }

        /// <summary>
        /// Setting a date turns it into a delay in calendar days from the invoice date, or from now
        /// when there is none, with no relation point. Example: an invoice date of 1 March and a
        /// chosen date of 31 March give DelayAmount 30. A date before the invoice date gives 0, so
        /// the result falls back to the invoice date.
        /// </summary>
        public new DateTime? ExpectedPaymentDate
        {
            get 
            {
                return base.ExpectedPaymentDate;
            }
            set 
            {
                if (base.ExpectedPaymentDate != value)
                {
                    base.DelayUnit = "CD";
                    base.DelayRelationPoint = string.Empty;
                    // TimeSpan.Days drops partial days. Against DateTime.Now the time of day can
                    // therefore shorten the count by one.
                    int delay = value == null ? 0 : (value.Value - (InvoiceDate == null ? DateTime.Now : InvoiceDate.Value)).Days;
                    base.DelayAmount = (delay >= 0 ? delay : 0);

                    RaisePropertyChangedEvent("DelayUnit");
                    RaisePropertyChangedEvent("DelayRelationPoint");
                    RaisePropertyChangedEvent("DelayAmount");

                    // The stored date is recalculated from the new delay rather than taken
                    // directly from value.
                    base.ExpectedPaymentDate = RecalcExpectedPaymentDate();
                }
            }
        }

        /// <summary>
        /// First moves the start date to the relation point, then adds the delay in the chosen
        /// unit. Codes not listed leave the date unchanged at that step.
        /// </summary>
        private DateTime RecalcExpectedPaymentDate()
        {
            DateTime calculatedInvoiceDate = InvoiceDate == null ? DateTime.Now : InvoiceDate.Value;
            int delayAmount = base.DelayAmount;
            switch (base.DelayRelationPoint)
            {
                case "CDS":
                    // The next weekday: one day is added, then Saturday and Sunday are skipped.
                    calculatedInvoiceDate = calculatedInvoiceDate.AddDays(1);
                    break;

                case "WDS":
                    calculatedInvoiceDate = calculatedInvoiceDate.AddDays(1);
                    while (calculatedInvoiceDate.DayOfWeek == DayOfWeek.Sunday || calculatedInvoiceDate.DayOfWeek == DayOfWeek.Saturday)
                        calculatedInvoiceDate = calculatedInvoiceDate.AddDays(1);
                    break;

                case "WS":
                    // Moves to the next Monday. A date that is already a Monday stays where it is.
                    while (calculatedInvoiceDate.DayOfWeek != DayOfWeek.Monday)
                        calculatedInvoiceDate = calculatedInvoiceDate.AddDays(1);
                    break;

                case "MS":
                    // Steps forward day by day until the milestone's start date is reached.
                    while (calculatedInvoiceDate < MileStoneProjectTask.StartDate)
                        calculatedInvoiceDate = calculatedInvoiceDate.AddDays(1);
                    break;

                case "QS":
                    // Only the first day of January, April, July or October satisfies this loop, so the
                    // date rolls forward to the next of those days; a date already on one of them
                    // is left as it is.
                    while (calculatedInvoiceDate.Day != 1 || (calculatedInvoiceDate.Month != 1 && calculatedInvoiceDate.Month != 4 && calculatedInvoiceDate.Month != 7 && calculatedInvoiceDate.Month != 10))
                        calculatedInvoiceDate = calculatedInvoiceDate.AddDays(1);
                    break;

                case "HS":
                    // Moves to the next 1 January or 1 July, staying put if the date is already on
                    // one of them.
                    while (calculatedInvoiceDate.Day != 1 || (calculatedInvoiceDate.Month != 1 && calculatedInvoiceDate.Month != 7))
                        calculatedInvoiceDate = calculatedInvoiceDate.AddDays(1);
                    break;

                case "YS":
                    while (calculatedInvoiceDate.Day != 1 || calculatedInvoiceDate.Month != 1)
                        calculatedInvoiceDate = calculatedInvoiceDate.AddDays(1);
                    break;
            }

            switch (base.DelayUnit)
            {
                case "WD":
                    // Only weekdays count toward the delay. Example: Friday plus 1 gives Monday. A
                    // delay of zero or less adds nothing.
                    for(int i = 0; i < delayAmount;)
                    {
                        calculatedInvoiceDate = calculatedInvoiceDate.AddDays(1);
                        if (calculatedInvoiceDate.DayOfWeek != DayOfWeek.Sunday && calculatedInvoiceDate.DayOfWeek != DayOfWeek.Saturday)
                            i++;
                    }
                    break;

                case "CD":
                    calculatedInvoiceDate = calculatedInvoiceDate.AddDays(delayAmount);
                    break;

                case "CW":
                    calculatedInvoiceDate = calculatedInvoiceDate.AddDays(delayAmount * 7);
                    break;

                case "CM":
                    // AddMonths keeps the date inside the target month, so 31 January plus 1 gives
                    // the last day of February.
                    calculatedInvoiceDate = calculatedInvoiceDate.AddMonths(delayAmount);
                    break;
            }

            return calculatedInvoiceDate;
        }

        #endregion

        #endregion

        #region ICloneable

        /// <summary>
        /// The position is cloned, but the milestone task is shared. OriginalPaymentAmount is
        /// copied over the value the constructor derived, so the clone still subtracts the share
        /// that PaymentSum counts. The milestone handler is copied too, but event subscriptions
        /// still need Registerevents.
        /// </summary>
        public new BindableBudgetPayment Clone()
        {
          return new BindableBudgetPayment(BindableBudgetPosition.Clone(),
                                           new Entities.BudgetPayment((BudgetPaymentData)this.InternalData.Clone()),
                                           this.MileStoneProjectTask)
                 {
                     OriginalPaymentAmount = this.OriginalPaymentAmount,
                     PaymentNeedsMilestones = this.PaymentNeedsMilestones
                 };
        }

        #endregion
    }
}
