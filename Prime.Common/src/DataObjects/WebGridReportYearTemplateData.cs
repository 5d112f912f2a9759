/*
 * Holds one year-report grid template: a Guid identity plus nine on/off options, with cloning,
 * field-by-field equality, overwrite and a fixed binary layout. TemplateId feeds MyId and Key, so
 * changing TemplateId changes the key. Serialize and Deserialize share one field order, so they
 * and the property list must change together. Its layout differs from the week template's even
 * where flag names match, so records of the two classes cannot be read as each other.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel;
using Prime.Messaging.Binary;
using System.IO;

namespace Prime.DataObjects
{
    [Serializable]
    public class WebGridReportYearTemplateData : ICloneable, IEquatable<WebGridReportYearTemplateData>, IUpdatable<WebGridReportYearTemplateData>, IChangeable, ISerializable, IBinarySerializable, INotifyPropertyChanged
    {
        /// <summary>
        /// Matches the prefix Key writes before its underscore, but Key repeats the literal instead
        /// of using this constant.
        /// </summary>
        public const string BaseKey = "WebGridReportYearTemplate";
        public Prime.Common.PrimeSelectionType SelectionType
        {
            get { return Prime.Common.PrimeSelectionType.WebGridReportYearTemplate; }
        }
        /// <summary>
        /// Returns TemplateId boxed, so it is non-null here and the null-conditional in Key never
        /// short-circuits unless an override returns null.
        /// </summary>
        public virtual object MyId
        {
            get { return TemplateId; }
        }
        public virtual string Key
        {
            // The 26-character prefix plus the 36-character Guid text gives a 62-character key.
            get { return "WebGridReportYearTemplate_" + MyId?.ToString(); }
        }
        public virtual string Image
        {
            get { return "WebGridReportYearTemplate16"; }
        }
        /// <summary>
        /// Returns a fresh single-entry dictionary, from "New" to the command name, on each call.
        /// </summary>
        public virtual Dictionary<string, string> GetCommands()
        {
            Dictionary<string, string> commands = new Dictionary<string, string>();
            commands.Add("New", "NewWebGridReportYearTemplate");
            return commands;
        }
        public Guid TemplateId { get; set; }
        public bool ShowIsFinished { get; set; }
        public bool ShowComeLeave { get; set; }
        public bool MainFilterExpanded { get; set; }
        public bool WithTemp { get; set; }
        public bool OptionsFilterExpanded { get; set; }
        public bool ShowGasDayStats { get; set; }
        public bool ShowDifference { get; set; }
        public bool ShowMust { get; set; }
        public bool ShowAllDays { get; set; }

        public WebGridReportYearTemplateData()
        {
        }

        /// <summary>
        /// Formatter deserialization entry point; the work is handed to BinarySerializable.
        /// </summary>
        public WebGridReportYearTemplateData(SerializationInfo info, StreamingContext context)
        {
            BinarySerializable.CreateObject(this, info, context);
        }

        /// <summary>
        /// All members are value types, so this copy shares nothing with the source and starts with
        /// no event subscribers.
        /// </summary>
        public virtual object Clone()
        {
            WebGridReportYearTemplateData newItem = new WebGridReportYearTemplateData();
            newItem.TemplateId = this.TemplateId;
            newItem.ShowIsFinished = this.ShowIsFinished;
            newItem.ShowComeLeave = this.ShowComeLeave;
            newItem.MainFilterExpanded = this.MainFilterExpanded;
            newItem.WithTemp = this.WithTemp;
            newItem.OptionsFilterExpanded = this.OptionsFilterExpanded;
            newItem.ShowGasDayStats = this.ShowGasDayStats;
            newItem.ShowDifference = this.ShowDifference;
            newItem.ShowMust = this.ShowMust;
            newItem.ShowAllDays = this.ShowAllDays;
            return newItem;
        }

        /// <summary>
        /// Null gives false. Otherwise the Guid and all nine flags must match, and the first
        /// mismatch returns immediately.
        /// </summary>
        public virtual bool Equals(WebGridReportYearTemplateData other)
        {
            if (other == null) { return false; }

            if (!(this.TemplateId == other.TemplateId)) { return false; }
            if (!(this.ShowIsFinished == other.ShowIsFinished)) { return false; }
            if (!(this.ShowComeLeave == other.ShowComeLeave)) { return false; }
            if (!(this.MainFilterExpanded == other.MainFilterExpanded)) { return false; }
            if (!(this.WithTemp == other.WithTemp)) { return false; }
            if (!(this.OptionsFilterExpanded == other.OptionsFilterExpanded)) { return false; }
            if (!(this.ShowGasDayStats == other.ShowGasDayStats)) { return false; }
            if (!(this.ShowDifference == other.ShowDifference)) { return false; }
            if (!(this.ShowMust == other.ShowMust)) { return false; }
            if (!(this.ShowAllDays == other.ShowAllDays)) { return false; }
            return true;
        }

        /// <summary>
        /// Copies every field without raising PropertyChanged; a null item throws before any field
        /// changes.
        /// </summary>
        public virtual void Update(WebGridReportYearTemplateData item)
        {
            this.TemplateId = item.TemplateId;
            this.ShowIsFinished = item.ShowIsFinished;
            this.ShowComeLeave = item.ShowComeLeave;
            this.MainFilterExpanded = item.MainFilterExpanded;
            this.WithTemp = item.WithTemp;
            this.OptionsFilterExpanded = item.OptionsFilterExpanded;
            this.ShowGasDayStats = item.ShowGasDayStats;
            this.ShowDifference = item.ShowDifference;
            this.ShowMust = item.ShowMust;
            this.ShowAllDays = item.ShowAllDays;
        }

        /// <summary>
        /// Layout is 16 Guid bytes, then 9 one-byte booleans, 25 bytes in all. ShowIsFinished is at
        /// offset 16 here but at offset 20 in the week template.
        /// </summary>
        public virtual void Deserialize(BinaryReader reader)
        {
            // A short read gives fewer than 16 bytes and the Guid constructor throws
            // ArgumentException.
            TemplateId = new Guid(reader.ReadBytes(16));
            ShowIsFinished = reader.ReadBoolean();
            ShowComeLeave = reader.ReadBoolean();
            MainFilterExpanded = reader.ReadBoolean();
            WithTemp = reader.ReadBoolean();
            OptionsFilterExpanded = reader.ReadBoolean();
            ShowGasDayStats = reader.ReadBoolean();
            ShowDifference = reader.ReadBoolean();
            ShowMust = reader.ReadBoolean();
            ShowAllDays = reader.ReadBoolean();
        }

        public virtual void Serialize(BinaryWriter writer)
        {
            // Raw 16 bytes with no length prefix, matching the fixed-size read in Deserialize.
            writer.Write(TemplateId.ToByteArray());
            writer.Write(ShowIsFinished);
            writer.Write(ShowComeLeave);
            writer.Write(MainFilterExpanded);
            writer.Write(WithTemp);
            writer.Write(OptionsFilterExpanded);
            writer.Write(ShowGasDayStats);
            writer.Write(ShowDifference);
            writer.Write(ShowMust);
            writer.Write(ShowAllDays);
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            BinarySerializable.GetObjectData(this, info, context);
        }

        public event PropertyChangedEventHandler PropertyChanged;
        public virtual void RaisePropertyChangedEvent(string propertyName)
        {
            // Skips the call when nothing is subscribed.
            if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(propertyName)); }
        }
        protected virtual void SetPropertyChanged(string propertyName)
        {
            RaisePropertyChangedEvent(propertyName);
        }
        /// <summary>
        /// The empty name tells listeners that every property may have changed.
        /// </summary>
        public void RaiseChanges()
        {
            RaisePropertyChangedEvent("");
        }
    }
}
