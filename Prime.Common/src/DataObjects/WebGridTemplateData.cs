/*
 * Holds one general grid template: a Guid identity plus twenty-eight on/off options, five for
 * on-screen behaviour followed by twenty-three Print-prefixed ones. Like the report templates, it
 * supports cloning, field-by-field equality, overwriting from another instance, and a fixed binary
 * layout that Serialize writes and Deserialize reads in one shared order. TemplateId drives MyId
 * and Key, so two instances with the same Guid share a key even when their flags differ, though
 * Equals still tells them apart. Every member that walks the fields (Clone, Equals, Update,
 * Serialize, Deserialize) lists them by hand in the same sequence. A new flag must be added to all
 * five, and to both serialization methods at the same position, or existing binary data will be
 * read into the wrong properties. Setters do not notify; RaiseChanges broadcasts a blanket change.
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
    public class WebGridTemplateData : ICloneable, IEquatable<WebGridTemplateData>, IUpdatable<WebGridTemplateData>, IChangeable, ISerializable, IBinarySerializable, INotifyPropertyChanged
    {
        /// <summary>
        /// Same text as the prefix in Key, which writes its own literal rather than using this
        /// constant.
        /// </summary>
        public const string BaseKey = "WebGridTemplate";
        public Prime.Common.PrimeSelectionType SelectionType
        {
            get { return Prime.Common.PrimeSelectionType.WebGridTemplate; }
        }
        /// <summary>
        /// Returns the Guid boxed as object, so it is not null unless an override makes it so. In
        /// that case Key would be just the prefix and underscore.
        /// </summary>
        public virtual object MyId
        {
            get { return TemplateId; }
        }
        public virtual string Key
        {
            // The 16-character prefix plus the 36-character Guid text gives a 52-character key.
            get { return "WebGridTemplate_" + MyId?.ToString(); }
        }
        public virtual string Image
        {
            get { return "WebGridTemplate16"; }
        }
        /// <summary>
        /// Returns a new dictionary on each call with one entry, from "New" to the command name, so
        /// callers can modify it freely.
        /// </summary>
        public virtual Dictionary<string, string> GetCommands()
        {
            Dictionary<string, string> commands = new Dictionary<string, string>();
            commands.Add("New", "NewWebGridTemplate");
            return commands;
        }
        /// <summary>
        /// Identity of the template, stored in bytes 0 to 15 of the binary record.
        /// </summary>
        public Guid TemplateId { get; set; }
        /// <summary>
        /// First of five non-print flags, at offsets 16 to 20 in the binary record: ShowMainLabels,
        /// ShowFilter, ShowGroupRow, JumpToAssign, JumpToCreate.
        /// </summary>
        public bool ShowMainLabels { get; set; }
        public bool ShowFilter { get; set; }
        public bool ShowGroupRow { get; set; }
        public bool JumpToAssign { get; set; }
        public bool JumpToCreate { get; set; }
        /// <summary>
        /// Print-prefixed flags begin here at offset 21 and run through PrintFixSize at offset 43.
        /// </summary>
        public bool PrintBlack { get; set; }
        public bool PrintShowTitle { get; set; }
        public bool PrintShowGroupSums { get; set; }
        public bool PrintShowHeader { get; set; }
        public bool PrintShowMainHeader { get; set; }
        public bool PrintShowMainHeaderPerGroup { get; set; }
        public bool PrintShowSubHeaderPerGroup { get; set; }
        public bool PrintShowSubHeaderPerMainRow { get; set; }
        public bool PrintShowMainRows { get; set; }
        public bool PrintShowMainGroupRows { get; set; }
        public bool PrintShowSubRows { get; set; }
        public bool PrintShowSubGroupRows { get; set; }
        /// <summary>
        /// These four Expanded flags sit between the row flags and the sum flags in every member's
        /// order, at offsets 33 to 36.
        /// </summary>
        public bool PrintPreviewExpanded { get; set; }
        public bool PrintOptionsExpanded { get; set; }
        public bool PrintHeaderOptionsExpanded { get; set; }
        public bool PrintRowOptionsExpanded { get; set; }
        /// <summary>
        /// Four sum flags, at offsets 37 to 40, come before PrintShowSubHeader. That property is
        /// declared here rather than next to the other header flags, and every member follows this
        /// declared order.
        /// </summary>
        public bool PrintShowSumRegularTop { get; set; }
        public bool PrintShowSumRegularBottom { get; set; }
        public bool PrintShowSumCustomTop { get; set; }
        public bool PrintShowSumCustomBottom { get; set; }
        public bool PrintShowSubHeader { get; set; }
        public bool PrintHorizontal { get; set; }
        public bool PrintFixSize { get; set; }

        public WebGridTemplateData()
        {
        }

        /// <summary>
        /// Constructor for formatter-based deserialization; it defers entirely to
        /// BinarySerializable, the partner of GetObjectData below.
        /// </summary>
        public WebGridTemplateData(SerializationInfo info, StreamingContext context)
        {
            BinarySerializable.CreateObject(this, info, context);
        }

        /// <summary>
        /// Copies all twenty-nine fields. Since each is a Guid or bool, the clone is fully
        /// independent and starts with no PropertyChanged subscribers.
        /// </summary>
        public virtual object Clone()
        {
            WebGridTemplateData newItem = new WebGridTemplateData();
            newItem.TemplateId = this.TemplateId;
            newItem.ShowMainLabels = this.ShowMainLabels;
            newItem.ShowFilter = this.ShowFilter;
            newItem.ShowGroupRow = this.ShowGroupRow;
            newItem.JumpToAssign = this.JumpToAssign;
            newItem.JumpToCreate = this.JumpToCreate;
            newItem.PrintBlack = this.PrintBlack;
            newItem.PrintShowTitle = this.PrintShowTitle;
            newItem.PrintShowGroupSums = this.PrintShowGroupSums;
            newItem.PrintShowHeader = this.PrintShowHeader;
            newItem.PrintShowMainHeader = this.PrintShowMainHeader;
            newItem.PrintShowMainHeaderPerGroup = this.PrintShowMainHeaderPerGroup;
            newItem.PrintShowSubHeaderPerGroup = this.PrintShowSubHeaderPerGroup;
            newItem.PrintShowSubHeaderPerMainRow = this.PrintShowSubHeaderPerMainRow;
            newItem.PrintShowMainRows = this.PrintShowMainRows;
            newItem.PrintShowMainGroupRows = this.PrintShowMainGroupRows;
            newItem.PrintShowSubRows = this.PrintShowSubRows;
            newItem.PrintShowSubGroupRows = this.PrintShowSubGroupRows;
            newItem.PrintPreviewExpanded = this.PrintPreviewExpanded;
            newItem.PrintOptionsExpanded = this.PrintOptionsExpanded;
            newItem.PrintHeaderOptionsExpanded = this.PrintHeaderOptionsExpanded;
            newItem.PrintRowOptionsExpanded = this.PrintRowOptionsExpanded;
            newItem.PrintShowSumRegularTop = this.PrintShowSumRegularTop;
            newItem.PrintShowSumRegularBottom = this.PrintShowSumRegularBottom;
            newItem.PrintShowSumCustomTop = this.PrintShowSumCustomTop;
            newItem.PrintShowSumCustomBottom = this.PrintShowSumCustomBottom;
            newItem.PrintShowSubHeader = this.PrintShowSubHeader;
            newItem.PrintHorizontal = this.PrintHorizontal;
            newItem.PrintFixSize = this.PrintFixSize;
            return newItem;
        }

        /// <summary>
        /// Returns false for null. Otherwise the Guid and then each flag are compared in declared
        /// order, and the first mismatch stops the comparison. Two instances with the same
        /// TemplateId and one differing print flag, such as PrintHorizontal, are not equal.
        /// </summary>
        public virtual bool Equals(WebGridTemplateData other)
        {
            if (other == null) { return false; }

            if (!(this.TemplateId == other.TemplateId)) { return false; }
            if (!(this.ShowMainLabels == other.ShowMainLabels)) { return false; }
            if (!(this.ShowFilter == other.ShowFilter)) { return false; }
            if (!(this.ShowGroupRow == other.ShowGroupRow)) { return false; }
            if (!(this.JumpToAssign == other.JumpToAssign)) { return false; }
            if (!(this.JumpToCreate == other.JumpToCreate)) { return false; }
            if (!(this.PrintBlack == other.PrintBlack)) { return false; }
            if (!(this.PrintShowTitle == other.PrintShowTitle)) { return false; }
            if (!(this.PrintShowGroupSums == other.PrintShowGroupSums)) { return false; }
            if (!(this.PrintShowHeader == other.PrintShowHeader)) { return false; }
            if (!(this.PrintShowMainHeader == other.PrintShowMainHeader)) { return false; }
            if (!(this.PrintShowMainHeaderPerGroup == other.PrintShowMainHeaderPerGroup)) { return false; }
            if (!(this.PrintShowSubHeaderPerGroup == other.PrintShowSubHeaderPerGroup)) { return false; }
            if (!(this.PrintShowSubHeaderPerMainRow == other.PrintShowSubHeaderPerMainRow)) { return false; }
            if (!(this.PrintShowMainRows == other.PrintShowMainRows)) { return false; }
            if (!(this.PrintShowMainGroupRows == other.PrintShowMainGroupRows)) { return false; }
            if (!(this.PrintShowSubRows == other.PrintShowSubRows)) { return false; }
            if (!(this.PrintShowSubGroupRows == other.PrintShowSubGroupRows)) { return false; }
            if (!(this.PrintPreviewExpanded == other.PrintPreviewExpanded)) { return false; }
            if (!(this.PrintOptionsExpanded == other.PrintOptionsExpanded)) { return false; }
            if (!(this.PrintHeaderOptionsExpanded == other.PrintHeaderOptionsExpanded)) { return false; }
            if (!(this.PrintRowOptionsExpanded == other.PrintRowOptionsExpanded)) { return false; }
            if (!(this.PrintShowSumRegularTop == other.PrintShowSumRegularTop)) { return false; }
            if (!(this.PrintShowSumRegularBottom == other.PrintShowSumRegularBottom)) { return false; }
            if (!(this.PrintShowSumCustomTop == other.PrintShowSumCustomTop)) { return false; }
            if (!(this.PrintShowSumCustomBottom == other.PrintShowSumCustomBottom)) { return false; }
            if (!(this.PrintShowSubHeader == other.PrintShowSubHeader)) { return false; }
            if (!(this.PrintHorizontal == other.PrintHorizontal)) { return false; }
            if (!(this.PrintFixSize == other.PrintFixSize)) { return false; }
            return true;
        }

        /// <summary>
        /// Overwrites every field from item in declared order without raising PropertyChanged. A
        /// null item throws NullReferenceException on the first line, so no partial update occurs
        /// in that case.
        /// </summary>
        public virtual void Update(WebGridTemplateData item)
        {
            this.TemplateId = item.TemplateId;
            this.ShowMainLabels = item.ShowMainLabels;
            this.ShowFilter = item.ShowFilter;
            this.ShowGroupRow = item.ShowGroupRow;
            this.JumpToAssign = item.JumpToAssign;
            this.JumpToCreate = item.JumpToCreate;
            this.PrintBlack = item.PrintBlack;
            this.PrintShowTitle = item.PrintShowTitle;
            this.PrintShowGroupSums = item.PrintShowGroupSums;
            this.PrintShowHeader = item.PrintShowHeader;
            this.PrintShowMainHeader = item.PrintShowMainHeader;
            this.PrintShowMainHeaderPerGroup = item.PrintShowMainHeaderPerGroup;
            this.PrintShowSubHeaderPerGroup = item.PrintShowSubHeaderPerGroup;
            this.PrintShowSubHeaderPerMainRow = item.PrintShowSubHeaderPerMainRow;
            this.PrintShowMainRows = item.PrintShowMainRows;
            this.PrintShowMainGroupRows = item.PrintShowMainGroupRows;
            this.PrintShowSubRows = item.PrintShowSubRows;
            this.PrintShowSubGroupRows = item.PrintShowSubGroupRows;
            this.PrintPreviewExpanded = item.PrintPreviewExpanded;
            this.PrintOptionsExpanded = item.PrintOptionsExpanded;
            this.PrintHeaderOptionsExpanded = item.PrintHeaderOptionsExpanded;
            this.PrintRowOptionsExpanded = item.PrintRowOptionsExpanded;
            this.PrintShowSumRegularTop = item.PrintShowSumRegularTop;
            this.PrintShowSumRegularBottom = item.PrintShowSumRegularBottom;
            this.PrintShowSumCustomTop = item.PrintShowSumCustomTop;
            this.PrintShowSumCustomBottom = item.PrintShowSumCustomBottom;
            this.PrintShowSubHeader = item.PrintShowSubHeader;
            this.PrintHorizontal = item.PrintHorizontal;
            this.PrintFixSize = item.PrintFixSize;
        }

        /// <summary>
        /// Reads the 44-byte layout: 16 Guid bytes, then 28 booleans of one byte each. The order
        /// must mirror Serialize exactly; swapping two reads here would silently exchange those two
        /// settings.
        /// </summary>
        public virtual void Deserialize(BinaryReader reader)
        {
            // ReadBytes returns a shorter array at end of stream, which makes the Guid constructor
            // throw ArgumentException. A stream that ends mid-flags throws EndOfStreamException
            // after earlier properties have already been set.
            TemplateId = new Guid(reader.ReadBytes(16));
            ShowMainLabels = reader.ReadBoolean();
            ShowFilter = reader.ReadBoolean();
            ShowGroupRow = reader.ReadBoolean();
            JumpToAssign = reader.ReadBoolean();
            JumpToCreate = reader.ReadBoolean();
            // Offset 21, the first Print-prefixed byte.
            PrintBlack = reader.ReadBoolean();
            PrintShowTitle = reader.ReadBoolean();
            PrintShowGroupSums = reader.ReadBoolean();
            PrintShowHeader = reader.ReadBoolean();
            PrintShowMainHeader = reader.ReadBoolean();
            PrintShowMainHeaderPerGroup = reader.ReadBoolean();
            PrintShowSubHeaderPerGroup = reader.ReadBoolean();
            PrintShowSubHeaderPerMainRow = reader.ReadBoolean();
            PrintShowMainRows = reader.ReadBoolean();
            PrintShowMainGroupRows = reader.ReadBoolean();
            PrintShowSubRows = reader.ReadBoolean();
            PrintShowSubGroupRows = reader.ReadBoolean();
            PrintPreviewExpanded = reader.ReadBoolean();
            PrintOptionsExpanded = reader.ReadBoolean();
            PrintHeaderOptionsExpanded = reader.ReadBoolean();
            PrintRowOptionsExpanded = reader.ReadBoolean();
            PrintShowSumRegularTop = reader.ReadBoolean();
            PrintShowSumRegularBottom = reader.ReadBoolean();
            PrintShowSumCustomTop = reader.ReadBoolean();
            PrintShowSumCustomBottom = reader.ReadBoolean();
            PrintShowSubHeader = reader.ReadBoolean();
            PrintHorizontal = reader.ReadBoolean();
            // Offset 43, the last byte of the record; anything after it in the stream is left
            // unread.
            PrintFixSize = reader.ReadBoolean();
        }

        /// <summary>
        /// Writes the same 44 bytes Deserialize expects. Each bool becomes one byte, 1 for true and
        /// 0 for false.
        /// </summary>
        public virtual void Serialize(BinaryWriter writer)
        {
            // Writes the 16 raw bytes of the Guid with no length prefix, matching the fixed
            // 16-byte read.
            writer.Write(TemplateId.ToByteArray());
            writer.Write(ShowMainLabels);
            writer.Write(ShowFilter);
            writer.Write(ShowGroupRow);
            writer.Write(JumpToAssign);
            writer.Write(JumpToCreate);
            writer.Write(PrintBlack);
            writer.Write(PrintShowTitle);
            writer.Write(PrintShowGroupSums);
            writer.Write(PrintShowHeader);
            writer.Write(PrintShowMainHeader);
            writer.Write(PrintShowMainHeaderPerGroup);
            writer.Write(PrintShowSubHeaderPerGroup);
            writer.Write(PrintShowSubHeaderPerMainRow);
            writer.Write(PrintShowMainRows);
            writer.Write(PrintShowMainGroupRows);
            writer.Write(PrintShowSubRows);
            writer.Write(PrintShowSubGroupRows);
            writer.Write(PrintPreviewExpanded);
            writer.Write(PrintOptionsExpanded);
            writer.Write(PrintHeaderOptionsExpanded);
            writer.Write(PrintRowOptionsExpanded);
            writer.Write(PrintShowSumRegularTop);
            writer.Write(PrintShowSumRegularBottom);
            writer.Write(PrintShowSumCustomTop);
            writer.Write(PrintShowSumCustomBottom);
            writer.Write(PrintShowSubHeader);
            writer.Write(PrintHorizontal);
            writer.Write(PrintFixSize);
        }

        /// <summary>
        /// Formatter serialization hook; it hands the work to BinarySerializable.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            BinarySerializable.GetObjectData(this, info, context);
        }

        public event PropertyChangedEventHandler PropertyChanged;
        public virtual void RaisePropertyChangedEvent(string propertyName)
        {
            // Raises the event only when at least one handler is attached.
            if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(propertyName)); }
        }
        /// <summary>
        /// Overridable hook that forwards to RaisePropertyChangedEvent; no setter in this class
        /// calls it.
        /// </summary>
        protected virtual void SetPropertyChanged(string propertyName)
        {
            RaisePropertyChangedEvent(propertyName);
        }
        /// <summary>
        /// Sends an empty property name, which under INotifyPropertyChanged means every property
        /// may have changed. Use it after Update or Deserialize, since neither raises
        /// notifications.
        /// </summary>
        public void RaiseChanges()
        {
            RaisePropertyChangedEvent("");
        }
    }
}
