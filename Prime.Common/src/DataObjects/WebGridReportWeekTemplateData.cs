/*
 * Holds one week-report grid template: a Guid identity plus fourteen on/off options, with the
 * copy, comparison, overwrite and binary round-trip behaviour its interfaces require. The identity
 * flows from TemplateId into MyId and then into Key, so changing TemplateId changes the key.
 * Serialize writes the Guid's 16 bytes and then one byte per flag, and Deserialize reads them back
 * in the same order, so both methods and the property list must change together. Clone, Equals and
 * Update each walk the same fields by hand, so a flag left out of one of them is lost or ignored
 * there. Setting a property raises no change notification; RaiseChanges is the explicit way to
 * notify listeners.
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
    public class WebGridReportWeekTemplateData : ICloneable, IEquatable<WebGridReportWeekTemplateData>, IUpdatable<WebGridReportWeekTemplateData>, IChangeable, ISerializable, IBinarySerializable, INotifyPropertyChanged
    {
        /// <summary>
        /// Holds the same text that Key puts before its underscore, but Key spells the literal out,
        /// so editing one does not change the other.
        /// </summary>
        public const string BaseKey = "WebGridReportWeekTemplate";
        public Prime.Common.PrimeSelectionType SelectionType
        {
            get { return Prime.Common.PrimeSelectionType.WebGridReportWeekTemplate; }
        }
        /// <summary>
        /// Returns TemplateId boxed, so it is never null here. An override that returns null would
        /// make Key end at the underscore, because concatenating null adds nothing.
        /// </summary>
        public virtual object MyId
        {
            get { return TemplateId; }
        }
        public virtual string Key
        {
            // Guid.ToString gives the 36-character hyphenated form, so the key is the 26-character
            // prefix plus 36 characters, 62 in all.
            get { return "WebGridReportWeekTemplate_" + MyId?.ToString(); }
        }
        public virtual string Image
        {
            get { return "WebGridReportWeekTemplate16"; }
        }
        /// <summary>
        /// Builds a new dictionary on each call, so a caller may change the result without
        /// affecting later calls. It holds one entry, from "New" to the command name.
        /// </summary>
        public virtual Dictionary<string, string> GetCommands()
        {
            Dictionary<string, string> commands = new Dictionary<string, string>();
            commands.Add("New", "NewWebGridReportWeekTemplate");
            return commands;
        }
        /// <summary>
        /// Identity of the template; it is the first value written and read, filling bytes 0 to 15
        /// of the binary record.
        /// </summary>
        public Guid TemplateId { get; set; }
        public bool ShowFreeText { get; set; }
        public bool ShowIsService { get; set; }
        public bool ShowPercent { get; set; }
        public bool ShowFromTo { get; set; }
        public bool ShowIsFinished { get; set; }
        public bool ShowComeLeave { get; set; }
        public bool MainFilterExpanded { get; set; }
        public bool WithTemp { get; set; }
        public bool OptionsFilterExpanded { get; set; }
        public bool ShowDriveStats { get; set; }
        public bool ShowGasDayStats { get; set; }
        public bool ShowDifference { get; set; }
        public bool ShowMust { get; set; }
        public bool ShowAllDays { get; set; }

        public WebGridReportWeekTemplateData()
        {
        }

        /// <summary>
        /// Used by formatter-based deserialization; all the work is handed to BinarySerializable,
        /// as GetObjectData does on the writing side.
        /// </summary>
        public WebGridReportWeekTemplateData(SerializationInfo info, StreamingContext context)
        {
            BinarySerializable.CreateObject(this, info, context);
        }

        /// <summary>
        /// Every member is a value type, so copying field by field gives a fully independent
        /// object. The copy has no PropertyChanged subscribers.
        /// </summary>
        public virtual object Clone()
        {
            WebGridReportWeekTemplateData newItem = new WebGridReportWeekTemplateData();
            newItem.TemplateId = this.TemplateId;
            newItem.ShowFreeText = this.ShowFreeText;
            newItem.ShowIsService = this.ShowIsService;
            newItem.ShowPercent = this.ShowPercent;
            newItem.ShowFromTo = this.ShowFromTo;
            newItem.ShowIsFinished = this.ShowIsFinished;
            newItem.ShowComeLeave = this.ShowComeLeave;
            newItem.MainFilterExpanded = this.MainFilterExpanded;
            newItem.WithTemp = this.WithTemp;
            newItem.OptionsFilterExpanded = this.OptionsFilterExpanded;
            newItem.ShowDriveStats = this.ShowDriveStats;
            newItem.ShowGasDayStats = this.ShowGasDayStats;
            newItem.ShowDifference = this.ShowDifference;
            newItem.ShowMust = this.ShowMust;
            newItem.ShowAllDays = this.ShowAllDays;
            return newItem;
        }

        /// <summary>
        /// Two templates are equal only when the Guid and all fourteen flags match; the first
        /// difference returns false at once. A null argument gives false rather than throwing.
        /// </summary>
        public virtual bool Equals(WebGridReportWeekTemplateData other)
        {
            if (other == null) { return false; }

            if (!(this.TemplateId == other.TemplateId)) { return false; }
            if (!(this.ShowFreeText == other.ShowFreeText)) { return false; }
            if (!(this.ShowIsService == other.ShowIsService)) { return false; }
            if (!(this.ShowPercent == other.ShowPercent)) { return false; }
            if (!(this.ShowFromTo == other.ShowFromTo)) { return false; }
            if (!(this.ShowIsFinished == other.ShowIsFinished)) { return false; }
            if (!(this.ShowComeLeave == other.ShowComeLeave)) { return false; }
            if (!(this.MainFilterExpanded == other.MainFilterExpanded)) { return false; }
            if (!(this.WithTemp == other.WithTemp)) { return false; }
            if (!(this.OptionsFilterExpanded == other.OptionsFilterExpanded)) { return false; }
            if (!(this.ShowDriveStats == other.ShowDriveStats)) { return false; }
            if (!(this.ShowGasDayStats == other.ShowGasDayStats)) { return false; }
            if (!(this.ShowDifference == other.ShowDifference)) { return false; }
            if (!(this.ShowMust == other.ShowMust)) { return false; }
            if (!(this.ShowAllDays == other.ShowAllDays)) { return false; }
            return true;
        }

        /// <summary>
        /// Overwrites identity and every flag from item, raising no PropertyChanged. A null item
        /// throws NullReferenceException at the first read, before anything is changed.
        /// </summary>
        public virtual void Update(WebGridReportWeekTemplateData item)
        {
            this.TemplateId = item.TemplateId;
            this.ShowFreeText = item.ShowFreeText;
            this.ShowIsService = item.ShowIsService;
            this.ShowPercent = item.ShowPercent;
            this.ShowFromTo = item.ShowFromTo;
            this.ShowIsFinished = item.ShowIsFinished;
            this.ShowComeLeave = item.ShowComeLeave;
            this.MainFilterExpanded = item.MainFilterExpanded;
            this.WithTemp = item.WithTemp;
            this.OptionsFilterExpanded = item.OptionsFilterExpanded;
            this.ShowDriveStats = item.ShowDriveStats;
            this.ShowGasDayStats = item.ShowGasDayStats;
            this.ShowDifference = item.ShowDifference;
            this.ShowMust = item.ShowMust;
            this.ShowAllDays = item.ShowAllDays;
        }

        /// <summary>
        /// Reads fields in exactly the order Serialize writes them: 16 Guid bytes, then 14 one-byte
        /// booleans, 30 bytes in all. ShowFreeText sits at offset 16 and ShowAllDays at offset 29.
        /// </summary>
        public virtual void Deserialize(BinaryReader reader)
        {
            // If the stream ends early, ReadBytes returns fewer than 16 bytes and the Guid
            // constructor throws ArgumentException. A short stream during the flags throws
            // EndOfStreamException, leaving earlier fields already overwritten.
            TemplateId = new Guid(reader.ReadBytes(16));
            ShowFreeText = reader.ReadBoolean();
            ShowIsService = reader.ReadBoolean();
            ShowPercent = reader.ReadBoolean();
            ShowFromTo = reader.ReadBoolean();
            ShowIsFinished = reader.ReadBoolean();
            ShowComeLeave = reader.ReadBoolean();
            MainFilterExpanded = reader.ReadBoolean();
            WithTemp = reader.ReadBoolean();
            OptionsFilterExpanded = reader.ReadBoolean();
            ShowDriveStats = reader.ReadBoolean();
            ShowGasDayStats = reader.ReadBoolean();
            ShowDifference = reader.ReadBoolean();
            ShowMust = reader.ReadBoolean();
            ShowAllDays = reader.ReadBoolean();
        }

        public virtual void Serialize(BinaryWriter writer)
        {
            // Writing a byte array adds no length prefix, which is why Deserialize reads a fixed
            // 16 bytes.
            writer.Write(TemplateId.ToByteArray());
            writer.Write(ShowFreeText);
            writer.Write(ShowIsService);
            writer.Write(ShowPercent);
            writer.Write(ShowFromTo);
            writer.Write(ShowIsFinished);
            writer.Write(ShowComeLeave);
            writer.Write(MainFilterExpanded);
            writer.Write(WithTemp);
            writer.Write(OptionsFilterExpanded);
            writer.Write(ShowDriveStats);
            writer.Write(ShowGasDayStats);
            writer.Write(ShowDifference);
            writer.Write(ShowMust);
            writer.Write(ShowAllDays);
        }

        /// <summary>
        /// Formatter-side counterpart of the SerializationInfo constructor; both defer to
        /// BinarySerializable.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            BinarySerializable.GetObjectData(this, info, context);
        }

        public event PropertyChangedEventHandler PropertyChanged;
        public virtual void RaisePropertyChangedEvent(string propertyName)
        {
            // Does nothing when no handler is attached.
            if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(propertyName)); }
        }
        protected virtual void SetPropertyChanged(string propertyName)
        {
            RaisePropertyChangedEvent(propertyName);
        }
        /// <summary>
        /// An empty property name is the INotifyPropertyChanged convention for "all properties may
        /// have changed".
        /// </summary>
        public void RaiseChanges()
        {
            RaisePropertyChangedEvent("");
        }
    }
}
