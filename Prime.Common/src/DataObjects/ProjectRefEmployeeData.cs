/*
 * Holds the link between a project and an employee (ProjektId, MitarbeiterId) together with that
 * link's percentage, role, booking flag, rates, costs, and active and deleted flags. English-named
 * members such as Active, EmployeeId, Role, ProjectId and the Employee price and cost properties
 * read, or read and write, the stored properties, so both names reach the same value. The two ids
 * together form MyId and Key. Clone, Equals, Update, Serialize and Deserialize all cover the same
 * eleven stored properties. Text and Image are outside that set and are not copied, compared or
 * serialized.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using Prime.CacheInterfaces;
using Prime.Common;
using Prime.Messaging.Binary;

namespace Prime.DataObjects
{

    [Serializable]
    public class ProjectRefEmployeeData : IPrimeData, ICloneable, IEquatable<ProjectRefEmployeeData>, IUpdatable<ProjectRefEmployeeData>, IChangeable, ISerializable, IBinarySerializable, System.ComponentModel.INotifyPropertyChanged
	{
		public const string BaseKey = "ProjectRefEmployee";


 

        /// <summary>
        /// Read-write alias of Aktiv; ItemActive below exposes the same flag read-only.
        /// </summary>
        public bool Active
        {
            get { return Aktiv; }
            set { Aktiv = value; }
        }

        public int EmployeeId
        {
            get { return MitarbeiterId; }
            set { MitarbeiterId = value; }
        }

        /// <summary>
        /// Read-write alias of Rolle; null means no role and also makes IsResponsible false.
        /// </summary>
        public int? Role
        {
            get { return Rolle; }
            set { Rolle = value; }
        }

        /// <summary>
        /// Get-only auto-property with no initializer or constructor assignment in this class, so
        /// it returns null.
        /// </summary>
        public virtual string Text { get; }
        /// <summary>
        /// Settable here and outside Clone, Equals and serialization, so its value lives only on
        /// this instance.
        /// </summary>
        public string Image { get; set; }



        public bool ItemActive
        {
            get { return Aktiv; }
        }

        public int ProjectId
        {
            get { return ProjektId; }
        }

        /// <summary>
        /// True only when Rolle holds exactly 1; for example, Rolle null or 2 gives false.
        /// </summary>
        public bool IsResponsible
        {
            get { return Rolle.HasValue && Rolle.Value == 1; }
        }

        /// <summary>
        /// EmployeePrice reads StundensatzIntern, EmployeePrice2 reads StundensatzExtern,
        /// EmployeeCosts reads Steuerselbstkosten and EmployeeFullCosts reads KumulierteKosten; all
        /// four are read-only.
        /// </summary>
        public decimal EmployeePrice { get { return StundensatzIntern; } }
        public decimal EmployeePrice2 { get { return StundensatzExtern; } }
        public decimal EmployeeCosts { get { return Steuerselbstkosten; } }
        public decimal EmployeeFullCosts { get { return KumulierteKosten; } }

        /// <summary>
        /// Every link is shown: no argument is read, and neither Aktiv nor Deleted is checked here.
        /// </summary>
        public bool IsVisible(IUserInterfaceSettings userSettings, ICacheManager manager, bool parentActive, bool ignoreActive)
        {
            return true;
        }

        public Dictionary<string, string> GetCommands()
        {
            var commands = new Dictionary<string, string>();
            commands.Add("Edit", "EditProjectRefEmployeeSpecific");
            commands.Add("ShowInActive", "ShowInActiveProjectRefEmployee");
            return commands;
        }

        public PrimeSelectionType SelectionType
        {
            get { return PrimeSelectionType.ProjectRefEmployee; }

        }

        /// <summary>
        /// Composite id built from the two integer keys. For example, ProjektId 12 and
        /// MitarbeiterId 7 give "12;7" and the Key "ProjectRefEmployee_12;7".
        /// </summary>
        public virtual object MyId
        {
            get { return ProjektId + ";" + MitarbeiterId; }

        }

        public virtual string Key
        {
            get { return "ProjectRefEmployee" + "_" + this.MyId; }

        }

        public int ProjektId { get; set; }

        public int MitarbeiterId { get; set; }

        public int? Prozent { get; set; }

        public int? Rolle { get; set; }

        public bool ProjektBuchungen { get; set; }

        public decimal StundensatzIntern { get; set; }

        public decimal StundensatzExtern { get; set; }

        public decimal KumulierteKosten { get; set; }

        public decimal Steuerselbstkosten { get; set; }

        public bool Aktiv { get; set; }

        /// <summary>
        /// Carried through copy, comparison and serialization like the other fields; nothing else
        /// in this class reads it.
        /// </summary>
        public bool Deleted { get; set; }

		public ProjectRefEmployeeData()
		{
        }

		public ProjectRefEmployeeData(SerializationInfo info, StreamingContext context)
		{
			BinarySerializable.CreateObject(this, info, context);
		}

		/// <summary>
		/// Copies the eleven stored properties; Image is not copied, so the clone's Image starts
		/// null.
		/// </summary>
		public virtual object Clone()
		{
			var myclone = new ProjectRefEmployeeData();
			myclone.ProjektId = this.ProjektId;
			myclone.MitarbeiterId = this.MitarbeiterId;
			myclone.Prozent = this.Prozent;
			myclone.Rolle = this.Rolle;
			myclone.ProjektBuchungen = this.ProjektBuchungen;
			myclone.StundensatzIntern = this.StundensatzIntern;
			myclone.StundensatzExtern = this.StundensatzExtern;
			myclone.KumulierteKosten = this.KumulierteKosten;
			myclone.Steuerselbstkosten = this.Steuerselbstkosten;
			myclone.Aktiv = this.Aktiv;
			myclone.Deleted = this.Deleted;
			return myclone;
		}


		/// <summary>
		/// Nullable Prozent and Rolle are equal when both are null or both hold the same value.
		/// Decimals compare by numeric value, so 1.0 equals 1.00.
		/// </summary>
		public virtual bool Equals(ProjectRefEmployeeData other)
		{
			if (other == null)
				return false;
			if (this.ProjektId != other.ProjektId)
				return false;
			if (this.MitarbeiterId != other.MitarbeiterId)
				return false;
			if (this.Prozent != other.Prozent)
				return false;
			if (this.Rolle != other.Rolle)
				return false;
			if (this.ProjektBuchungen != other.ProjektBuchungen)
				return false;
			if (this.StundensatzIntern != other.StundensatzIntern)
				return false;
			if (this.StundensatzExtern != other.StundensatzExtern)
				return false;
			if (this.KumulierteKosten != other.KumulierteKosten)
				return false;
			if (this.Steuerselbstkosten != other.Steuerselbstkosten)
				return false;
			if (this.Aktiv != other.Aktiv)
				return false;
			if (this.Deleted != other.Deleted)
				return false;
			return true;
		}


		/// <summary>
		/// Also overwrites both key ids, which changes MyId and Key; it raises no event and leaves
		/// Image as it was.
		/// </summary>
		public virtual void Update(ProjectRefEmployeeData item)
		{
			this.ProjektId = item.ProjektId;
			this.MitarbeiterId = item.MitarbeiterId;
			this.Prozent = item.Prozent;
			this.Rolle = item.Rolle;
			this.ProjektBuchungen = item.ProjektBuchungen;
			this.StundensatzIntern = item.StundensatzIntern;
			this.StundensatzExtern = item.StundensatzExtern;
			this.KumulierteKosten = item.KumulierteKosten;
			this.Steuerselbstkosten = item.Steuerselbstkosten;
			this.Aktiv = item.Aktiv;
			this.Deleted = item.Deleted;
		}


		/// <summary>
		/// Mirrors Serialize: two ints, flag-prefixed Prozent and Rolle, the booking flag, four
		/// decimals, then Aktiv and Deleted.
		/// </summary>
		public virtual void Deserialize(BinaryReader reader)
		{
			this.ProjektId = reader.ReadInt32();
			this.MitarbeiterId = reader.ReadInt32();
			// The flag says whether a 4-byte value follows; false leaves the property null and
			// reads nothing more for it.
			var prozent = reader.ReadBoolean();
			this.Prozent = prozent ? (int?)reader.ReadInt32() : null;
			var rolle = reader.ReadBoolean();
			this.Rolle = rolle ? (int?)reader.ReadInt32() : null;
			this.ProjektBuchungen = reader.ReadBoolean();
			this.StundensatzIntern = reader.ReadDecimal();
			this.StundensatzExtern = reader.ReadDecimal();
			this.KumulierteKosten = reader.ReadDecimal();
			this.Steuerselbstkosten = reader.ReadDecimal();
			this.Aktiv = reader.ReadBoolean();
			this.Deleted = reader.ReadBoolean();
		}


		public virtual void Serialize(BinaryWriter writer)
		{
			// There is no Guid here, so the record starts with the two 4-byte ids. For example,
			// Prozent null and Rolle 1 write false, then true followed by 1.
			writer.Write(this.ProjektId);
			writer.Write(this.MitarbeiterId);
			writer.Write(this.Prozent != null);
			if (this.Prozent != null)
			{
				writer.Write(this.Prozent.GetValueOrDefault());
			}
			writer.Write(this.Rolle != null);
			if (this.Rolle != null)
			{
				writer.Write(this.Rolle.GetValueOrDefault());
			}
			writer.Write(this.ProjektBuchungen);
			writer.Write(this.StundensatzIntern);
			writer.Write(this.StundensatzExtern);
			writer.Write(this.KumulierteKosten);
			writer.Write(this.Steuerselbstkosten);
			writer.Write(this.Aktiv);
			writer.Write(this.Deleted);
		}


		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			BinarySerializable.GetObjectData(this, info, context);
		}


		#region INotifyPropertyChanged Members

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		public virtual void RaisePropertyChangedEvent(string propertyName)
		{
			if (this.PropertyChanged != null)
			{
				this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}

		}


		protected virtual void SetPropertyChanged(string propertyName)
		{
			this.RaisePropertyChangedEvent(propertyName);
		}


		/// <summary>
		/// An empty property name tells listeners that every property may have changed.
		/// </summary>
		public void RaiseChanges()
		{
			this.RaisePropertyChangedEvent("");
		}


		#endregion
	}
}
