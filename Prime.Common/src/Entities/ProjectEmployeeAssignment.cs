/*
 * Wraps a ProjectRefEmployeeData record that ties an employee to a project, with role, percentage,
 * booking flag, active and deleted flags and four rates. Every setter writes straight into the
 * wrapped record and raises PropertyChanged only when the value actually differs. Active,
 * CanBookProject, Deleted, Role and the four rate setters also report the change to the optional
 * ProjectAssignmentsController before raising the event, while MitarbeiterId, ProjektId, Prozent,
 * Rolle, ProjektBuchungen and Aktiv only raise the event. Clone, Update, Equals and ApplyProject
 * let a controller copy, refresh, compare and move an assignment to another project id.
 */
using System.ComponentModel;
using System.Xml.Serialization;

using Prime.Common;
using Prime.Controller;
using Prime.DataObjects;

namespace Prime.Entities
{
    public class ProjectEmployeeAssignment : EntityBase, INotifyPropertyChanged
    {
        /// <summary>
        /// Null when built through the data-only constructor; every controller call below uses ?.
        /// so such instances just skip the notification.
        /// </summary>
        private readonly ProjectAssignmentsController controller;

        private readonly ProjectRefEmployeeData data;

        public ProjectEmployeeAssignment(ProjectRefEmployeeData data)
        {
            this.controller = null;
            // Stores the passed object itself, not a copy, so setters here change the caller's
            // record too.
            this.data = data;
            this.State = EntityState.Unchanged;
        }

        public ProjectEmployeeAssignment(ProjectAssignmentsController controller, ProjectRefEmployeeData data)
        {
            this.controller = controller;
            this.data = data;
            this.State = EntityState.Unchanged;
        }

        /// <summary>
        /// Builds a fresh assignment marked New: active, role 0, percentage 0, no project booking,
        /// rates copied from the contract. Example: a contract with Cost1 40 and Price1 65 yields
        /// StundensatzIntern 40 and StundensatzExtern 65; a null contract leaves all four rates at
        /// zero.
        /// </summary>
        public ProjectEmployeeAssignment(ProjectAssignmentsController controller, EmployeeData emplData, int projectId, EmployeeContractSettingsData contract)
        {
            this.controller = controller;
            data = new ProjectRefEmployeeData();
            data.ProjektId = projectId;
            data.MitarbeiterId = emplData.Id;

            // Default-Values
            data.Aktiv = true;
            data.Rolle = 0;
            data.Prozent = 0;
            data.ProjektBuchungen = false;

            // Taken from contract
            data.StundensatzIntern = contract != null ? contract.Cost1 : decimal.Zero;
            data.StundensatzExtern = contract != null ? contract.Price1 : decimal.Zero;
            data.KumulierteKosten = contract != null ? contract.Cost2 : decimal.Zero;
            data.Steuerselbstkosten = contract != null ? contract.Price2 : decimal.Zero;

            this.State = EntityState.New;
        }

        /// <summary>
        /// Raises PropertyChanged but does not call the controller.
        /// </summary>
        public int MitarbeiterId {
            get {
                return data.MitarbeiterId;
            }

            set {
                if (this.data.MitarbeiterId != value)
                {
                    this.data.MitarbeiterId = value;
                    this.SetPropertyChanged("MitarbeiterId");
                }
            }
        }

        public bool Active
        {
            get
            {
                return data.Aktiv;
            }

            set
            {
                // Writes the same field as Aktiv, but this path also tells the controller and
                // raises the event under the name Active, so listeners of Aktiv get no event from
                // here.
                if (this.data.Aktiv != value)
                {
                    this.data.Aktiv = value;
                    // The controller runs after the new value is stored but before PropertyChanged
                    // listeners, so its handler already sees the updated record.
                    this.controller?.OnEmployeeAssignmentChanged(this);
                    this.SetPropertyChanged("Active");
                }
            }
        }

        public bool CanBookProject
        {
            get
            {
                return data.ProjektBuchungen;
            }

            set
            {
                if (this.data.ProjektBuchungen != value)
                {
                    this.data.ProjektBuchungen = value;
                    this.controller?.OnEmployeeAssignmentChanged(this);
                    this.SetPropertyChanged("CanBookProject");
                }
            }
        }

        public bool Deleted
        {
            get
            {
                return data.Deleted;
            }

            set
            {
                if (this.data.Deleted != value)
                {
                    this.data.Deleted = value;
                    this.controller?.OnEmployeeAssignmentChanged(this);
                    this.SetPropertyChanged("Deleted");
                }
            }
        }

        public int EmployeeId
        {
            get
            {
                return data.MitarbeiterId;
            }
        }

        public decimal KumulierteKosten
        {
            get
            {
                return data.KumulierteKosten;
            }

            set
            {
                if (!this.data.KumulierteKosten.Equals(value))
                {
                    this.data.KumulierteKosten = value;
                    this.controller?.OnEmployeeAssignmentChanged(this);
                    this.SetPropertyChanged("KumulierteKosten");
                }
            }
        }

        public int Role
        {
            get
            {
                // A null Rolle reads as 0, so Role cannot tell no role from role 0.
                if (!data.Rolle.HasValue)
                    return 0;

                return data.Rolle.Value;
            }

            set
            {
                // Compares the int? field with the int value, so setting 0 while Rolle is null
                // still counts as a change: it stores 0, calls the controller and raises Role.
                if (data.Rolle != value)
                {
                    this.data.Rolle = value;
                    this.controller?.OnEmployeeAssignmentChanged(this);
                    this.SetPropertyChanged("Role");
                }
            }
        }

        public decimal Steuerselbstkosten
        {
            get
            {
                return data.Steuerselbstkosten;
            }

            set
            {
                if (this.data.Steuerselbstkosten != value)
                {
                    this.data.Steuerselbstkosten = value;
                    this.controller?.OnEmployeeAssignmentChanged(this);
                    this.SetPropertyChanged("Steuerselbstkosten");
                }
            }
        }

        public decimal StundensatzExtern
        {
            get
            {
                return data.StundensatzExtern;
            }

            set
            {
                if (this.data.StundensatzExtern != value)
                {
                    this.data.StundensatzExtern = value;
                    this.controller?.OnEmployeeAssignmentChanged(this);
                    this.SetPropertyChanged("StundensatzExtern");
                }
            }
        }

        public decimal StundensatzIntern
        {
            get
            {
                return data.StundensatzIntern;
            }

            set
            {
                if (this.data.StundensatzIntern != value)
                {
                    this.data.StundensatzIntern = value;
                    this.controller?.OnEmployeeAssignmentChanged(this);
                    this.SetPropertyChanged("StundensatzIntern");
                }
            }
        }

        public int ProjektId
        {
            get
            {
                return data.ProjektId;
            }

            // Raises PropertyChanged only; ApplyProject below changes the same field with no event
            // at all.
            set
            {
                if (this.data.ProjektId != value)
                {
                    this.data.ProjektId = value;
                    this.SetPropertyChanged("ProjektId");
                }
            }
        }

        public int? Prozent
        {
            get
            {
                return data.Prozent;
            }

            set
            {
                if (data.Prozent != value)
                {
                    this.data.Prozent = value;
                    this.SetPropertyChanged("Prozent");
                }
            }
        }

        /// <summary>
        /// Same field as Role, but keeps null visible, skips the controller and raises the event
        /// under the name Rolle.
        /// </summary>
        public int? Rolle
        {
            get
            {
                return data.Rolle;
            }

            set
            {
                if (data.Rolle != value)
                {
                    this.data.Rolle = value;
                    this.SetPropertyChanged("Rolle");
                }
            }
        }

        /// <summary>
        /// Same field as CanBookProject, without the controller call.
        /// </summary>
        public bool ProjektBuchungen
        {
            get
            {
                return data.ProjektBuchungen;
            }

            set
            {
                if (this.data.ProjektBuchungen != value)
                {
                    this.data.ProjektBuchungen = value;
                    this.SetPropertyChanged("ProjektBuchungen");
                }
            }
        }

        public bool Aktiv
        {
            get
            {
                return data.Aktiv;
            }

            set
            {
                if (this.data.Aktiv != value)
                {
                    this.data.Aktiv = value;
                    this.SetPropertyChanged("Aktiv");
                }
            }
        }

        public ProjectRefEmployeeData InternalData
        {
            get
            {
                return this.data;
            }
        }

        public string ImageProject => "Project16";

        public string ImageEmployee => "Employee16";

        public int InternalProjectId => ProjektId;

        public int InternalEmployeeId => EmployeeId;

        /// <summary>
        /// True only when Rolle holds exactly 1; a null role is not responsible.
        /// </summary>
        public bool IsResponsible => Rolle.HasValue && Rolle.Value == 1;

        /// <summary>
        /// The Employee names map onto the rate fields: EmployeePrice is StundensatzIntern,
        /// EmployeePrice2 StundensatzExtern, EmployeeCosts Steuerselbstkosten, EmployeeFullCosts
        /// KumulierteKosten.
        /// </summary>
        public decimal EmployeePrice => StundensatzIntern;

        public decimal EmployeePrice2 => StundensatzExtern;

        public decimal EmployeeCosts => Steuerselbstkosten;

        public decimal EmployeeFullCosts => KumulierteKosten;

        /// <summary>
        /// Copies the record through its Clone and binds the copy to the given controller; the
        /// result is always Unchanged, whatever this instance's State is.
        /// </summary>
        public ProjectEmployeeAssignment Clone(ProjectAssignmentsController assignmentController)
        {
            return new ProjectEmployeeAssignment(assignmentController, (ProjectRefEmployeeData)this.data.Clone());
        }

        /// <summary>
        /// Delegates to the record's Update with the other assignment's data; no PropertyChanged
        /// event is raised and the controller is not called.
        /// </summary>
        public void Update(ProjectEmployeeAssignment newItem)
        {
            this.data.Update(newItem.InternalData);
        }

        /// <summary>
        /// Equality rests only on the wrapped records; controller and State play no part.
        /// </summary>
        public bool Equals(ProjectEmployeeAssignment other)
        {
            return this.data.Equals(other.data);
        }

        /// <summary>
        /// Sets the project id directly, bypassing the ProjektId setter, so no PropertyChanged
        /// event is raised and the controller is not told.
        /// </summary>
        internal void ApplyProject(int projectId)
        {
            this.data.ProjektId = projectId;
        }
    }
}
