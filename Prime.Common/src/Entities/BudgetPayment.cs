/*
 * Wraps a BudgetPaymentData object and exposes its fields as properties that write through to it.
 * Each setter calls SetPropertyChanged with the property name only when the new value differs. The
 * parameterless constructor creates a fresh data object and marks the entity new, while the other
 * constructor wraps an existing object without that mark. ApplyChangesRaisingChanges copies all
 * fourteen properties from another instance through the setters, so only values that actually
 * differ raise change notifications.
 */
using System;
using System.Runtime.CompilerServices;

namespace Prime.Entities
{
    [Serializable()]
    public class BudgetPayment : EntityBase
    {
        /// <summary>
        /// The single store behind every property. InternalData hands out this same object, so
        /// writes made through it do not pass the setters' SetPropertyChanged calls.
        /// </summary>
        private readonly Prime.DataObjects.BudgetPaymentData data;

        public BudgetPayment()
        {
            this.data = new Prime.DataObjects.BudgetPaymentData();
            this.MarkAsNew();
        }

        /// <summary>
        /// Does not call MarkAsNew, unlike the parameterless constructor. A null dataObject is
        /// accepted here and fails on the first property access.
        /// </summary>
        public BudgetPayment(Prime.DataObjects.BudgetPaymentData dataObject)
        {
            this.data = dataObject;
        }

        public System.Guid Id { get { return this.data.Id; } set { if (this.data.Id != value) { this.data.Id = value; this.SetPropertyChanged("Id"); } } }

        public int ProjectId { get { return this.data.ProjectId; } set { if (this.data.ProjectId != value) { this.data.ProjectId = value; this.SetPropertyChanged("ProjectId"); } } }

        /// <summary>
        /// Nullable values compare by value and null equals null, so assigning null over null
        /// raises nothing while null over a date does.
        /// </summary>
        public System.Nullable<System.DateTime> ExpectedPaymentDate { get { return this.data.ExpectedPaymentDate; } set { if (this.data.ExpectedPaymentDate != value) { this.data.ExpectedPaymentDate = value; this.SetPropertyChanged("ExpectedPaymentDate"); } } }

        public System.Guid BudgetPositionId { get { return this.data.BudgetPositionId; } set { if (this.data.BudgetPositionId != value) { this.data.BudgetPositionId = value; this.SetPropertyChanged("BudgetPositionId"); } } }

        public System.Nullable<decimal> Income { get { return this.data.Income; } set { if (this.data.Income != value) { this.data.Income = value; this.SetPropertyChanged("Income"); } } }

        public System.Nullable<decimal> Expense { get { return this.data.Expense; } set { if (this.data.Expense != value) { this.data.Expense = value; this.SetPropertyChanged("Expense"); } } }

        public System.Nullable<System.Guid> MilestoneId { get { return this.data.MilestoneId; } set { if (this.data.MilestoneId != value) { this.data.MilestoneId = value; this.SetPropertyChanged("MilestoneId"); } } }

        public System.Nullable<System.DateTime> InvoiceDate { get { return this.data.InvoiceDate; } set { if (this.data.InvoiceDate != value) { this.data.InvoiceDate = value; this.SetPropertyChanged("InvoiceDate"); } } }

        public string TimeRelation { get { return this.data.TimeRelation; } set { if (this.data.TimeRelation != value) { this.data.TimeRelation = value; this.SetPropertyChanged("TimeRelation"); } } }

        public bool IsPartialPaymentAbsolute { get { return this.data.IsPartialPaymentAbsolute; } set { if (this.data.IsPartialPaymentAbsolute != value) { this.data.IsPartialPaymentAbsolute = value; this.SetPropertyChanged("IsPartialPaymentAbsolute"); } } }

        public decimal PartialPaymentAmount { get { return this.data.PartialPaymentAmount; } set { if (this.data.PartialPaymentAmount != value) { this.data.PartialPaymentAmount = value; this.SetPropertyChanged("PartialPaymentAmount"); } } }

        public string DelayRelationPoint { get { return this.data.DelayRelationPoint; } set { if (this.data.DelayRelationPoint != value) { this.data.DelayRelationPoint = value; this.SetPropertyChanged("DelayRelationPoint"); } } }

        public string DelayUnit { get { return this.data.DelayUnit; } set { if (this.data.DelayUnit != value) { this.data.DelayUnit = value; this.SetPropertyChanged("DelayUnit"); } } }

        public int DelayAmount { get { return this.data.DelayAmount; } set { if (this.data.DelayAmount != value) { this.data.DelayAmount = value; this.SetPropertyChanged("DelayAmount"); } } }

        public Prime.DataObjects.BudgetPaymentData InternalData
        {
            get
            {
                return this.data;
            }
        }

        /// <summary>
        /// Also overwrites Id, so afterwards this entity carries the source's identity. A null
        /// argument throws NullReferenceException on the first read. A source that differs only in
        /// Income and DelayAmount raises exactly two notifications.
        /// </summary>
        public void ApplyChangesRaisingChanges(BudgetPayment budgetPayment)
        {
            this.Id = budgetPayment.Id;
            this.ProjectId = budgetPayment.ProjectId;
            this.InvoiceDate = budgetPayment.InvoiceDate;
            this.BudgetPositionId = budgetPayment.BudgetPositionId;
            this.Income = budgetPayment.Income;
            this.Expense = budgetPayment.Expense;
            this.MilestoneId = budgetPayment.MilestoneId;
            this.ExpectedPaymentDate = budgetPayment.ExpectedPaymentDate;
            this.TimeRelation = budgetPayment.TimeRelation;
            this.IsPartialPaymentAbsolute = budgetPayment.IsPartialPaymentAbsolute;
            this.PartialPaymentAmount = budgetPayment.PartialPaymentAmount;
            this.DelayRelationPoint = budgetPayment.DelayRelationPoint;
            this.DelayUnit = budgetPayment.DelayUnit;
            this.DelayAmount = budgetPayment.DelayAmount;
        }
    }
}
