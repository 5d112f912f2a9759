/*
 * Wraps a BudgetPositionData object and exposes its twenty fields as write-through properties that
 * call SetPropertyChanged with the property name only when the value changes. The parameterless
 * constructor creates a data object, marks the entity new and then fills in defaults through the
 * setters, so the defaults pass the same change check as later edits. The constructor taking a
 * data object wraps it unchanged. ApplyChangesRaisingChanges copies every property from another
 * instance, including Id and CreateDate.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Prime.Entities
{
    [Serializable]
    public class BudgetPosition : EntityBase
    {
        /// <summary>
        /// The single store behind every property; InternalData returns this same object, and
        /// writes made through it do not call SetPropertyChanged.
        /// </summary>
        private readonly Prime.DataObjects.BudgetPositionData data;

        /// <summary>
        /// MarkAsNew runs before the defaults, so the default assignments below happen on an entity
        /// already marked new.
        /// </summary>
        public BudgetPosition()
        {
            this.data = new Prime.DataObjects.BudgetPositionData();
            this.MarkAsNew();

            // Each new position gets its own random Guid.
            this.Id = Guid.NewGuid();
            this.IsPeriod = false;
            this.IsRate = false;
            // FixAmount is nullable; this sets an explicit zero instead of leaving it null.
            this.FixAmount = Decimal.Zero;
            this.IsAdvance = true;
            this.PeriodInvervalUnit = "CW";
            this.PeriodIntervalCount = 1;
            this.PeriodCount = 0;
            // DateTime.Now gives local time including the current time of day, not a bare date.
            this.CreateDate = DateTime.Now;
            this.IsIncome = true;
            // The default budget class is a fixed Guid built from these sixteen bytes; the
            // Guid(byte[]) constructor throws unless the array has exactly sixteen.
            this.BudgetClassId = new Guid(new byte[] {
                219,
                173,
                164,
                20,
                87,
                243,
                174,
                67,
                171,
                105,
                28,
                224,
                89,
                191,
                172,
                67});
        }

        /// <summary>
        /// Keeps the caller's data object as it is: none of the defaults above are applied, and
        /// MarkAsNew is not called.
        /// </summary>
        public BudgetPosition(Prime.DataObjects.BudgetPositionData dataObject)
        {
            this.data = dataObject;
        }

        public Guid Id { get { return this.data.Id; } set { if (this.data.Id != value) { this.data.Id = value; this.SetPropertyChanged("Id"); } } }

        public int ProjectId { get { return this.data.ProjectId; } set { if (this.data.ProjectId != value) { this.data.ProjectId = value; this.SetPropertyChanged("ProjectId"); } } }

        public Guid TaskId { get { return this.data.TaskId; } set { if (this.data.TaskId != value) { this.data.TaskId = value; this.SetPropertyChanged("TaskId"); } } }

        public Guid BudgetClassId { get { return this.data.BudgetClassId; } set { if (this.data.BudgetClassId != value) { this.data.BudgetClassId = value; this.SetPropertyChanged("BudgetClassId"); } } }

        public bool IsIncome { get { return this.data.IsIncome; } set { if (this.data.IsIncome != value) { this.data.IsIncome = value; this.SetPropertyChanged("IsIncome"); } } }

        public string Description { get { return this.data.Description; } set { if (this.data.Description != value) { this.data.Description = value; this.SetPropertyChanged("Description"); } } }

        /// <summary>
        /// For nullable properties such as this one, null equals null, so reassigning null raises
        /// no notification.
        /// </summary>
        public Decimal? FixAmount { get { return this.data.FixAmount; } set { if (this.data.FixAmount != value) { this.data.FixAmount = value; this.SetPropertyChanged("FixAmount"); } } }

        public string InvoiceText { get { return this.data.InvoiceText; } set { if (this.data.InvoiceText != value) { this.data.InvoiceText = value; this.SetPropertyChanged("InvoiceText"); } } }

        public Guid? CostUnitId { get { return this.data.CostUnitId; } set { if (this.data.CostUnitId != value) { this.data.CostUnitId = value; this.SetPropertyChanged("CostUnitId"); } } }

        public Guid? CostCentreId { get { return this.data.CostCentreId; } set { if (this.data.CostCentreId != value) { this.data.CostCentreId = value; this.SetPropertyChanged("CostCentreId"); } } }

        public Guid? CostTypeId { get { return this.data.CostTypeId; } set { if (this.data.CostTypeId != value) { this.data.CostTypeId = value; this.SetPropertyChanged("CostTypeId"); } } }

        public Guid? CostAccountId { get { return this.data.CostAccountId; } set { if (this.data.CostAccountId != value) { this.data.CostAccountId = value; this.SetPropertyChanged("CostAccountId"); } } }

        public bool IsPeriod { get { return this.data.IsPeriod; } set { if (this.data.IsPeriod != value) { this.data.IsPeriod = value; this.SetPropertyChanged("IsPeriod"); } } }

        public bool IsRate { get { return this.data.IsRate; } set { if (this.data.IsRate != value) { this.data.IsRate = value; this.SetPropertyChanged("IsRate"); } } }

        public bool IsAdvance { get { return this.data.IsAdvance; } set { if (this.data.IsAdvance != value) { this.data.IsAdvance = value; this.SetPropertyChanged("IsAdvance"); } } }

        /// <summary>
        /// The property, the data field and the name passed to SetPropertyChanged all use the same
        /// spelling, so any rename has to change all three together.
        /// </summary>
        public string PeriodInvervalUnit { get { return this.data.PeriodInvervalUnit; } set { if (this.data.PeriodInvervalUnit != value) { this.data.PeriodInvervalUnit = value; this.SetPropertyChanged("PeriodInvervalUnit"); } } }

        public int? PeriodIntervalCount { get { return this.data.PeriodIntervalCount; } set { if (this.data.PeriodIntervalCount != value) { this.data.PeriodIntervalCount = value; this.SetPropertyChanged("PeriodIntervalCount"); } } }

        public int? PeriodCount { get { return this.data.PeriodCount; } set { if (this.data.PeriodCount != value) { this.data.PeriodCount = value; this.SetPropertyChanged("PeriodCount"); } } }

        public DateTime CreateDate { get { return this.data.CreateDate; } set { if (this.data.CreateDate != value) { this.data.CreateDate = value; this.SetPropertyChanged("CreateDate"); } } }

        public int? OrderNumber { get { return this.data.OrderNumber; } set { if (this.data.OrderNumber != value) { this.data.OrderNumber = value; this.SetPropertyChanged("OrderNumber"); } } }

        public Prime.DataObjects.BudgetPositionData InternalData
        {
            get
            {
                return this.data;
            }
        }

        /// <summary>
        /// Overwrites all twenty properties, including Id and CreateDate, so the target ends up
        /// with the source's identity and creation time. Only values that differ raise
        /// notifications. A null argument throws NullReferenceException on the first read.
        /// </summary>
        public void ApplyChangesRaisingChanges(BudgetPosition budgetPositionData)
        {
            this.Id = budgetPositionData.Id;
            this.ProjectId = budgetPositionData.ProjectId;
            this.TaskId = budgetPositionData.TaskId;
            this.BudgetClassId = budgetPositionData.BudgetClassId;
            this.IsIncome = budgetPositionData.IsIncome;
            this.Description = budgetPositionData.Description;
            this.FixAmount = budgetPositionData.FixAmount;
            this.InvoiceText = budgetPositionData.InvoiceText;
            this.CostUnitId = budgetPositionData.CostUnitId;
            this.CostCentreId = budgetPositionData.CostCentreId;
            this.CostTypeId = budgetPositionData.CostTypeId;
            this.CostAccountId = budgetPositionData.CostAccountId;
            this.IsPeriod = budgetPositionData.IsPeriod;
            this.IsRate = budgetPositionData.IsRate;
            this.IsAdvance = budgetPositionData.IsAdvance;
            this.PeriodInvervalUnit = budgetPositionData.PeriodInvervalUnit;
            this.PeriodIntervalCount = budgetPositionData.PeriodIntervalCount;
            this.PeriodCount = budgetPositionData.PeriodCount;
            this.CreateDate = budgetPositionData.CreateDate;
            this.OrderNumber = budgetPositionData.OrderNumber;
        }
    }
}
