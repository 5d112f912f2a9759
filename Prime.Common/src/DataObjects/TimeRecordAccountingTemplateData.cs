/*
 * Holds a TimeRecordAccountingTemplate report template identified by two Guids, together with
 * lists of column views, columns and pivot table settings. Clone copies all five members, but
 * Equals, Update and the binary format cover only Id and TemplateGuid, so the lists travel only by
 * reference within the process. Serialize and Deserialize must keep the same order of the two
 * Guids, and property changes are reported only when a raise method is called.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Prime.Messaging.Binary;
using System.IO;
using System.ComponentModel;
using Prime.Common;
using Prime.ClientInterfaces;
using System.Collections.Generic;

namespace Prime.DataObjects
{
    [Serializable()]
    public class TimeRecordAccountingTemplateData : ICloneable, IEquatable<TimeRecordAccountingTemplateData>, IUpdatable<TimeRecordAccountingTemplateData>, IChangeable, ISerializable, IBinarySerializable, INotifyPropertyChanged, IReportTemplate
    {
        public const String BaseKey = "TimeRecordAccountingTemplate";

        /// <summary>
        /// These three lists take no part in Equals, Update, Serialize or Deserialize; they stay
        /// null unless a caller assigns them.
        /// </summary>
        public List<ReportColumnTemplateViewData> ColumnViews { get; set; }
        public List<ReportColumnTemplateData> Columns { get; set; }
        public List<PivotTableSettingsTemplateData> PivotTableSettings { get; set; }
        public PrimeSelectionType SelectionType { get { return PrimeSelectionType.TimeRecordAccountingTemplate; } }
        public virtual object MyId { get { return Id; } }
        /// <summary>
        /// Id is a non-nullable Guid, so MyId is never null and Key is
        /// "TimeRecordAccountingTemplate_" followed by the Guid's default text form.
        /// </summary>
        public virtual string Key { get { return "TimeRecordAccountingTemplate" + "_" + (MyId==null ? "" : MyId.ToString()); } }
        public virtual string Image { get { return "TimeRecordAccountingTemplate16"; } }
        public virtual Dictionary<string, string> GetCommands()
        {
            var RetVal = new Dictionary<string, string>();
            RetVal.Add("New", "NewTimeRecordAccountingTemplate");
            return RetVal;
        }

        public Guid Id { get; set; }
        public Guid TemplateGuid { get; set; }

        public TimeRecordAccountingTemplateData()
        {

        }

        public TimeRecordAccountingTemplateData(SerializationInfo info, StreamingContext context)
        {
            BinarySerializable.CreateObject(this, info, context);
        }

        /// <summary>
        /// Copies the list references, not the lists, so adding to or removing from a clone's
        /// Columns also changes the original's Columns.
        /// </summary>
        public virtual object Clone()
        {
            var clone = new TimeRecordAccountingTemplateData();
            clone.Id = Id;
            clone.TemplateGuid = TemplateGuid;
            clone.ColumnViews = ColumnViews;
            clone.Columns = Columns;
            clone.PivotTableSettings = PivotTableSettings;

            return clone;
        }

        /// <summary>
        /// Two templates with the same Id and TemplateGuid count as equal even when their lists
        /// differ.
        /// </summary>
        public virtual bool Equals(TimeRecordAccountingTemplateData other)
        {
            if(null == other)
                return false;

            if(this.Id != other.Id)
                return false;
            if(this.TemplateGuid != other.TemplateGuid)
                return false;
            return true;
        }

        /// <summary>
        /// Copies only Id and TemplateGuid; the three lists keep their current references, and no
        /// change event is raised. A null item throws.
        /// </summary>
        public virtual void Update(TimeRecordAccountingTemplateData item)
        {
            Id = item.Id;
            TemplateGuid = item.TemplateGuid;
        }

        /// <summary>
        /// Reads exactly 32 bytes, 16 per Guid in the written order, and leaves the lists
        /// untouched.
        /// </summary>
        public virtual void Deserialize(BinaryReader reader)
        {
            Id = new Guid(reader.ReadBytes(16));
            TemplateGuid = new Guid(reader.ReadBytes(16));
        }

        /// <summary>
        /// Always writes a fixed 32 bytes with no flags, because neither Guid is nullable.
        /// </summary>
        public virtual void Serialize(BinaryWriter writer)
        {
            writer.Write(Id.ToByteArray());
            writer.Write(TemplateGuid.ToByteArray());
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            BinarySerializable.GetObjectData(this, info, context);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void RaisePropertyChangedEvent(String propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        protected virtual void SetPropertyChanged(String propertyName)
        {
            RaisePropertyChangedEvent(propertyName);
        }

        /// <summary>
        /// An empty property name signals to listeners that every property may have changed.
        /// </summary>
        public void RaiseChanges()
        {
            RaisePropertyChangedEvent("");
        }
    }
}
