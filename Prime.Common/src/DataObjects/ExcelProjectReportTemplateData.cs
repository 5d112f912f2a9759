/*
 * Holds the saved settings of an Excel project report template: two Guids, a filter state string,
 * two display flags and three lists of column and pivot settings, plus selection metadata through
 * SelectionType, Key, Image and GetCommands. Equals, Update and the binary Serialize/Deserialize
 * pair work on the five scalar members only. Clone copies those five and also hands over the three
 * list references. The auto-properties raise no events themselves; change notifications go out
 * only when a caller invokes RaiseChanges or RaisePropertyChangedEvent.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Collections.Generic;
using Prime.Common;
using Prime.Messaging.Binary;

namespace Prime.DataObjects
{
    [Serializable]
    public class ExcelProjectReportTemplateData : ICloneable, IEquatable<ExcelProjectReportTemplateData>, IUpdatable<ExcelProjectReportTemplateData>, IChangeable, ISerializable, IBinarySerializable, Prime.ClientInterfaces.IReportTemplate, INotifyPropertyChanged
    {
        public Guid Id { get; set; }
        public Guid TemplateGuid { get; set; }
        public string FilterState { get; set; }
        public bool ShowProjectRegister { get; set; }
        public bool ShowPivotPlannedActual { get; set; }
        /// <summary>
        /// This list and the two below are not part of Equals, Update or the binary stream; only
        /// Clone passes them on, and it passes the same list instances.
        /// </summary>
        public List<ReportColumnTemplateViewData> ColumnViews { get; set; }
        public List<ReportColumnTemplateData> Columns { get; set; }
        public List<PivotTableSettingsTemplateData> PivotTableSettings { get; set; }

        public PrimeSelectionType SelectionType { get { return PrimeSelectionType.ExcelProjectReportTemplate; } }

        public virtual object MyId { get { return Id; } }
        /// <summary>
        /// Built from MyId, so the key is this prefix followed by the Guid's default hyphenated
        /// text.
        /// </summary>
        public virtual string Key { get { return "ExcelProjectReportTemplate_" + MyId; } }
        public virtual string Image { get { return "ExcelProjectReportTemplate16"; } }

        /// <summary>
        /// Builds a new dictionary on each call, holding the single pair "New" to
        /// "NewExcelProjectReportTemplate", so a caller may change the result without affecting
        /// later calls.
        /// </summary>
        public virtual Dictionary<string, string> GetCommands()
        {
            Dictionary<string, string> commands = new Dictionary<string, string>();
            commands.Add("New", "NewExcelProjectReportTemplate");
            return commands;
        }

        public const string BaseKey = "ExcelProjectReportTemplate";
        public ExcelProjectReportTemplateData()
        {
        }

        public ExcelProjectReportTemplateData(SerializationInfo info, StreamingContext context)
        {
            BinarySerializable.CreateObject(this, info, context);
        }

        public virtual object Clone()
        {
            ExcelProjectReportTemplateData __result = new ExcelProjectReportTemplateData();
            __result.Id = Id;
            __result.TemplateGuid = TemplateGuid;
            __result.FilterState = FilterState;
            __result.ShowProjectRegister = ShowProjectRegister;
            __result.ShowPivotPlannedActual = ShowPivotPlannedActual;
            // These are reference copies, so the clone and the source share the three lists and an
            // item added through one is visible through the other.
            __result.ColumnViews = ColumnViews;
            __result.Columns = Columns;
            __result.PivotTableSettings = PivotTableSettings;
            return __result;
        }

        /// <summary>
        /// Compares only the five scalar members, so two templates with different column or pivot
        /// lists still count as equal; FilterState is compared ordinally with ==, so null and an
        /// empty string differ.
        /// </summary>
        public virtual bool Equals(ExcelProjectReportTemplateData other)
        {
            if (other == null) return false;
            if (this.Id != other.Id) return false;
            if (this.TemplateGuid != other.TemplateGuid) return false;
            if (this.FilterState != other.FilterState) return false;
            if (this.ShowProjectRegister != other.ShowProjectRegister) return false;
            if (this.ShowPivotPlannedActual != other.ShowPivotPlannedActual) return false;

            return true;
        }

        /// <summary>
        /// Copies the same five members that Equals compares and leaves the three lists as they
        /// are; item must not be null, and no PropertyChanged event is raised.
        /// </summary>
        public virtual void Update(ExcelProjectReportTemplateData item)
        {
            this.Id = item.Id;
            this.TemplateGuid = item.TemplateGuid;
            this.FilterState = item.FilterState;
            this.ShowProjectRegister = item.ShowProjectRegister;
            this.ShowPivotPlannedActual = item.ShowPivotPlannedActual;
        }

        /// <summary>
        /// Reads the members in exactly the order Serialize writes them; the lists are not in the
        /// stream and keep whatever value they already held.
        /// </summary>
        public virtual void Deserialize(BinaryReader reader)
        {
            Id = new Guid(reader.ReadBytes(16));
            TemplateGuid = new Guid(reader.ReadBytes(16));
            FilterState = reader.ReadString() ?? string.Empty;
            ShowProjectRegister = reader.ReadBoolean();
            ShowPivotPlannedActual = reader.ReadBoolean();
        }

        /// <summary>
        /// Layout is 16 bytes of Id, 16 bytes of TemplateGuid, a length-prefixed FilterState, then
        /// one byte per flag; with an empty FilterState that is 16 + 16 + 1 + 1 + 1 = 35 bytes. A
        /// null FilterState is written as an empty string and so is read back as empty.
        /// </summary>
        public virtual void Serialize(BinaryWriter writer)
        {
            writer.Write(Id.ToByteArray());
            writer.Write(TemplateGuid.ToByteArray());
            writer.Write(FilterState ?? string.Empty);
            writer.Write(ShowProjectRegister);
            writer.Write(ShowPivotPlannedActual);
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            BinarySerializable.GetObjectData(this, info, context);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void RaisePropertyChangedEvent(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        protected virtual void SetPropertyChanged(string propertyName)
        {
            this.RaisePropertyChangedEvent(propertyName);
        }

        /// <summary>
        /// An empty property name tells INotifyPropertyChanged listeners that any property may have
        /// changed.
        /// </summary>
        public void RaiseChanges()
        {
            this.RaisePropertyChangedEvent("");
        }
    }
}
