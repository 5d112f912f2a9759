/*
 * Wraps an employee's contract settings record, holding validity date, contract period and number,
 * salary variants, two prices, two costs and a note, as a change-tracked entity. Every setter
 * writes into the data record and goes through the overridden SetPropertyChanged, which marks the
 * entity changed and raises the notification. IsCurrent and ValidFromNotValid are exceptions: they
 * are held in fields on the entity and only notify. The Price and Cost setters also announce their
 * derived NotValid flags, which treat zero or negative amounts as invalid.
 */
using System;
using System.ComponentModel;
using Prime.DataObjects;

namespace Prime.Entities
{
    [Serializable]
    public class EmployeeContractSettings : EntityBase, INotifyPropertyChanged
    {
        private EmployeeContractSettingsData data;
        /// <summary>
        /// Entity-only flag, not stored in the data record; changing it does not mark the entity
        /// changed.
        /// </summary>
        private bool isCurrent;
        private bool isValid;
        /// <summary>
        /// Set by callers; not stored in the data record and never marks the entity changed.
        /// </summary>
        private bool validFromNotValid;

        public EmployeeContractSettings()
        {
            data = new EmployeeContractSettingsData();
            MarkAsNew();
            // Note is assigned after MarkAsNew through its setter, so a new instance starts with
            // an empty note rather than null.
            Note = string.Empty;
        }

        /// <summary>
        /// Wraps loaded data without calling MarkAsNew.
        /// </summary>
        public EmployeeContractSettings(EmployeeContractSettingsData dataObject)
        {
            data = dataObject;
        }
        /// <summary>
        /// Public method that hides the inherited MarkAsNew and only delegates to it.
        /// </summary>
        public new void MarkAsNew()
        {
            base.MarkAsNew();
        }
        public Guid Id
        {
            get { return data.Id; }
            set
            {
                if (data.Id != value)
                {
                    data.Id = value;
                    SetPropertyChanged("Id");
                }
            }
        }

        public int EmployeeId
        {
            get { return data.EmployeeId; }
            set
            {
                if (data.EmployeeId != value)
                {
                    data.EmployeeId = value;
                    SetPropertyChanged("EmployeeId");
                }
            }
        }

        public DateTime ValidFrom
        {
            get { return data.ValidFrom; }
            set
            {
                if (data.ValidFrom != value)
                {
                    data.ValidFrom = value;
                    SetPropertyChanged("ValidFrom");
                }
            }
        }
        
        public DateTime? ContractFrom
        {
            get { return data.ContractFrom; }
            set
            {
                // Lifted != treats two nulls as equal, so clearing an already empty ContractFrom
                // raises nothing; the other nullable setters behave the same way.
                if (data.ContractFrom != value)
                {
                    data.ContractFrom = value;
                    SetPropertyChanged("ContractFrom");
                }
            }
        }

        public DateTime? ContractTo
        {
            get { return data.ContractTo; }
            set
            {
                if (data.ContractTo != value)
                {
                    data.ContractTo = value;
                    SetPropertyChanged("ContractTo");
                }
            }
        }

        public string ContractNumber
        {
            get { return data.ContractNumber; }
            set
            {
                if (data.ContractNumber != value)
                {
                    data.ContractNumber = value;
                    SetPropertyChanged("ContractNumber");
                }
            }
        }

        public bool FixedSalary
        {
            get { return data.FixedSalary; }
            set
            {
                if (data.FixedSalary != value)
                {
                    data.FixedSalary = value;
                    SetPropertyChanged("FixedSalary");
                }
            }
        }

        /// <summary>
        /// Salary, SalaryGross, SalaryPerHour and SalaryMonthly are nullable and, unlike Price and
        /// Cost, have no validity flag.
        /// </summary>
        public decimal? Salary
        {
            get { return data.Salary; }
            set
            {
                if (data.Salary != value)
                {
                    data.Salary = value;
                    SetPropertyChanged("Salary");
                }
            }
        }

        public decimal? SalaryGross
        {
            get { return data.SalaryGross; }
            set
            {
                if (data.SalaryGross != value)
                {
                    data.SalaryGross = value;
                    SetPropertyChanged("SalaryGross");
                }
            }
        }

        public decimal? SalaryPerHour
        {
            get { return data.SalaryPerHour; }
            set
            {
                if (data.SalaryPerHour != value)
                {
                    data.SalaryPerHour = value;
                    SetPropertyChanged("SalaryPerHour");
                }
            }
        }

        public bool MonthlyPayment
        {
            get { return data.MonthlyPayment; }
            set
            {
                if (data.MonthlyPayment != value)
                {
                    data.MonthlyPayment = value;
                    SetPropertyChanged("MonthlyPayment");
                }
            }
        }

        public decimal? SalaryMonthly
        {
            get { return data.SalaryMonthly; }
            set
            {
                if (data.SalaryMonthly != value)
                {
                    data.SalaryMonthly = value;
                    SetPropertyChanged("SalaryMonthly");
                }
            }
        }

        public decimal Price1
        {
            get { return data.Price1; }
            set
            {
                if (data.Price1 != value)
                {
                    data.Price1 = value;
                    SetPropertyChanged("Price1");
                    // Price1NotValid is computed from Price1, so its notification goes out with
                    // every real change of the value; both pass through SetPropertyChanged and
                    // mark the entity changed.
                    SetPropertyChanged("Price1NotValid");
                }
            }
        }

        public decimal Price2
        {
            get { return data.Price2; }
            set
            {
                if (data.Price2 != value)
                {
                    data.Price2 = value;
                    SetPropertyChanged("Price2");
                    SetPropertyChanged("Price2NotValid");
                }
            }
        }


        public decimal Cost1
        {
            get { return data.Cost1; }
            set
            {
                if (data.Cost1 != value)
                {
                    data.Cost1 = value;
                    // Here the flag is announced before the value itself; both are raised only
                    // after the new cost is stored, so listeners read the new value either way.
                    SetPropertyChanged("Cost1NotValid");
                    SetPropertyChanged("Cost1");
                }
            }
        }

        public decimal Cost2
        {
            get { return data.Cost2; }
            set
            {
                if (data.Cost2 != value)
                {
                    data.Cost2 = value;
                    SetPropertyChanged("Cost2NotValid");
                    SetPropertyChanged("Cost2");
                }
            }
        }

        public string Note
        {
            get { return data.Note; }
            set
            {
                // Null is stored as an empty string, so setting null on an empty note raises
                // nothing and Note never becomes null through this setter.
                value = value ?? "";
                if (data.Note != value)
                {
                    data.Note = value;
                    SetPropertyChanged("Note");
                }
            }
        }

        public bool IsCurrent
        {
            get { return isCurrent; }
            set
            {
                if (isCurrent != value)
                {
                    isCurrent = value;
                    SetPropertyChanged("IsCurrent");
                }
            }
        }

        public EmployeeContractSettingsData InternalData
        {
            get { return data; }
        }

        public bool ValidFromNotValid
        {
            get { return validFromNotValid; }
            set
            {
                // Unlike the other setters this raises a notification even when the value is
                // unchanged.
                validFromNotValid = value;
                SetPropertyChanged("ValidFromNotValid");
            }
        }

        /// <summary>
        /// Zero or negative amounts count as invalid: Cost1 of 0 gives true and 0.01 gives false;
        /// the other three flags apply the same rule to their own amount.
        /// </summary>
        public bool Cost1NotValid
        {
            get { return Cost1 <= 0; }
        }

        public bool Cost2NotValid
        {
            get { return Cost2 <= 0; }
        }

        public bool Price1NotValid
        {
            get { return Price1 <= 0; }
        }

        public bool Price2NotValid
        {
            get { return Price2 <= 0; }
        }

        /// <summary>
        /// All setters route through here: any property other than ValidFromNotValid and IsCurrent
        /// marks the entity changed, and the notification is raised in every case.
        /// </summary>
        protected override void SetPropertyChanged(string propertyName)
        {
            // The two excluded names are the entity-only flags, so toggling them does not make the
            // record look modified.
            if (propertyName != "ValidFromNotValid" && propertyName != "IsCurrent")
                MarkAsChanged();

             RaisePropertyChangedEvent(propertyName);
        }
    }
}
