/*
 * Stores a pair of employee ids together with eleven boolean flags. The two ids together form MyId
 * and hence Key, so an instance is identified by the ordered pair. Equals, Clone, Update and both
 * serialization methods cover the ids and every flag. Serialize and Deserialize share one fixed
 * layout of two Int32 values followed by the eleven flags, and runtime serialization hands off to
 * BinarySerializable. Setters raise no change events, and RaiseChanges exists to notify after bulk
 * changes.
 */
namespace Prime.DataObjects
{
    using System.Collections.Generic;
    using System;
    using System.IO;
    using System.Runtime.Serialization;
    using System.ComponentModel;
    
    
    [Serializable()]
    public class EmployeePrivilegeAssignmentData : ICloneable, IEquatable<EmployeePrivilegeAssignmentData>, IUpdatable<EmployeePrivilegeAssignmentData>, IChangeable, ISerializable, Prime.Messaging.Binary.IBinarySerializable, INotifyPropertyChanged
    {
        
        public const string BaseKey = "EmployeePrivilegeAssignment";
        
        public Prime.Common.PrimeSelectionType SelectionType
        {
            get
            {
                return Prime.Common.PrimeSelectionType.EmployeePrivilegeAssignment;
            }
        }
        
        /// <summary>
        /// Joins the two ids with a semicolon, so EmployeeId 7 and DestinationEmployeeId 12 give
        /// "7;12" and a Key of "EmployeePrivilegeAssignment_7;12". The order matters: swapping the
        /// ids gives "12;7", a different key.
        /// </summary>
        public virtual object MyId
        {
            get
            {
                return this.EmployeeId.ToString() + ";" + this.DestinationEmployeeId.ToString();
            }
        }
        
        public virtual string Key
        {
            get
            {
                return ("EmployeePrivilegeAssignment_" + this.MyId);
            }
        }
        
        public virtual string Image
        {
            get
            {
                return "EmployeePrivilegeAssignment16";
            }
        }
        
        /// <summary>
        /// Returns a new dictionary on every call with only the "New" command, so callers can
        /// change it without side effects.
        /// </summary>
        public virtual System.Collections.Generic.Dictionary<string, string> GetCommands()
        {
            System.Collections.Generic.Dictionary<string, string> commands = new System.Collections.Generic.Dictionary<string, string>();
            commands.Add("New", "NewEmployeePrivilegeAssignment");
            return commands;
        }
        
        public int EmployeeId { get; set; }

        public int DestinationEmployeeId { get; set; }

        public bool BookingOverView { get; set; }

        public bool Accounting { get; set; }

        public bool BookingReport { get; set; }

        public bool Impersonate { get; set; }

        public bool OrganisationReport { get; set; }

        public bool RessourceReport { get; set; }

        public bool AbsenceReport { get; set; }

        public bool PlanReport { get; set; }

        public bool Assignments { get; set; }

        public bool EmployeeReport { get; set; }

        public bool WebGlobalAbsence { get; set; }





        public EmployeePrivilegeAssignmentData()
        {
        }
        /// <summary>
        /// Used when rebuilding through ISerializable. Populating this instance is left to
        /// BinarySerializable.CreateObject.
        /// </summary>
        public EmployeePrivilegeAssignmentData(SerializationInfo info, StreamingContext context)
        {
            Prime.Messaging.Binary.BinarySerializable.CreateObject(this, info, context);
        }
        /// <summary>
        /// All thirteen properties are value types, so the clone is fully independent of this
        /// instance.
        /// </summary>
        public virtual object Clone()
        {
            EmployeePrivilegeAssignmentData clone = new EmployeePrivilegeAssignmentData();
            clone.EmployeeId = this.EmployeeId;
            clone.DestinationEmployeeId = this.DestinationEmployeeId;
            clone.BookingOverView = this.BookingOverView;
            clone.Accounting = this.Accounting;
            clone.BookingReport = this.BookingReport;
            clone.Impersonate = this.Impersonate;
            clone.OrganisationReport = this.OrganisationReport;
            clone.RessourceReport = this.RessourceReport;
            clone.AbsenceReport = this.AbsenceReport;
            clone.PlanReport = this.PlanReport;
            clone.Assignments = this.Assignments;
            clone.EmployeeReport = this.EmployeeReport;
            clone.WebGlobalAbsence = this.WebGlobalAbsence;
            return clone;
        }
        /// <summary>
        /// Compares field by field and returns at the first difference. Two instances with the same
        /// ids but one differing flag share a Key yet are not equal.
        /// </summary>
        public virtual bool Equals(EmployeePrivilegeAssignmentData other)
        {
            if (other == null)
                return false;
            if ((this.EmployeeId != other.EmployeeId))
                return false;
            if ((this.DestinationEmployeeId != other.DestinationEmployeeId))
                return false;
            if ((this.BookingOverView != other.BookingOverView))
                return false;
            if ((this.Accounting != other.Accounting))
                return false;
            if ((this.BookingReport != other.BookingReport))
                return false;
            if ((this.Impersonate != other.Impersonate))
                return false;
            if ((this.OrganisationReport != other.OrganisationReport))
                return false;
            if ((this.RessourceReport != other.RessourceReport))
                return false;
            if ((this.AbsenceReport != other.AbsenceReport))
                return false;
            if ((this.PlanReport != other.PlanReport))
                return false;
            if ((this.Assignments != other.Assignments))
                return false;
            if ((this.EmployeeReport != other.EmployeeReport))
                return false;
            if ((this.WebGlobalAbsence != other.WebGlobalAbsence))
                return false;
            return true;
        }
        /// <summary>
        /// Also copies both ids, so MyId and Key follow the source. item must not be null, and no
        /// PropertyChanged event is raised.
        /// </summary>
        public virtual void Update(EmployeePrivilegeAssignmentData item)
        {
            this.EmployeeId = item.EmployeeId;
            this.DestinationEmployeeId = item.DestinationEmployeeId;
            this.BookingOverView = item.BookingOverView;
            this.Accounting = item.Accounting;
            this.BookingReport = item.BookingReport;
            this.Impersonate = item.Impersonate;
            this.OrganisationReport = item.OrganisationReport;
            this.RessourceReport = item.RessourceReport;
            this.AbsenceReport = item.AbsenceReport;
            this.PlanReport = item.PlanReport;
            this.Assignments = item.Assignments;
            this.EmployeeReport = item.EmployeeReport;
            this.WebGlobalAbsence = item.WebGlobalAbsence;
        }
        /// <summary>
        /// Must read in exactly Serialize's order. A property added to one method must be added at
        /// the same position in the other, or every later field is misread.
        /// </summary>
        public virtual void Deserialize(BinaryReader reader)
        {
            this.EmployeeId = reader.ReadInt32();
            this.DestinationEmployeeId = reader.ReadInt32();
            this.BookingOverView = reader.ReadBoolean();
            this.Accounting = reader.ReadBoolean();
            this.BookingReport = reader.ReadBoolean();
            this.Impersonate = reader.ReadBoolean();
            this.OrganisationReport = reader.ReadBoolean();
            this.RessourceReport = reader.ReadBoolean();
            this.AbsenceReport = reader.ReadBoolean();
            this.PlanReport = reader.ReadBoolean();
            this.Assignments = reader.ReadBoolean();
            this.EmployeeReport = reader.ReadBoolean();
            this.WebGlobalAbsence = reader.ReadBoolean();
        }
        /// <summary>
        /// The layout is two 4-byte Int32 values followed by eleven 1-byte booleans, 19 bytes per
        /// record.
        /// </summary>
        public virtual void Serialize(BinaryWriter writer)
        {
            writer.Write(this.EmployeeId);
            writer.Write(this.DestinationEmployeeId);
            writer.Write(this.BookingOverView);
            writer.Write(this.Accounting);
            writer.Write(this.BookingReport);
            writer.Write(this.Impersonate);
            writer.Write(this.OrganisationReport);
            writer.Write(this.RessourceReport);
            writer.Write(this.AbsenceReport);
            writer.Write(this.PlanReport);
            writer.Write(this.Assignments);
            writer.Write(this.EmployeeReport);
            writer.Write(this.WebGlobalAbsence);
        }
        
        public virtual void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            Prime.Messaging.Binary.BinarySerializable.GetObjectData(this, info, context);
        }
        
        #region INotifyPropertyChanged members
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Does nothing when no handler is subscribed.
        /// </summary>
        public virtual void RaisePropertyChangedEvent(string propertyName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Protected hook for derived classes. It routes through the virtual
        /// RaisePropertyChangedEvent, so overriding that changes this path as well.
        /// </summary>
        protected virtual void SetPropertyChanged(string propertyName) {
            this.RaisePropertyChangedEvent(propertyName);
        }

        /// <summary>
        /// Raises one event with an empty property name instead of one per flag, for use after
        /// Update or Deserialize, which raise nothing.
        /// </summary>
        public void RaiseChanges()
        {
            RaisePropertyChangedEvent("");
        }
        #endregion
    }
}
