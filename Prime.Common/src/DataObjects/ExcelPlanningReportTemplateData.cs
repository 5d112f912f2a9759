/*
 * Holds an Excel planning report template, identified by two GUIDs and carrying column, column
 * view and pivot table lists, and presents it as a selectable item with a fixed image and one
 * "New" command. Only Id and TemplateGuid take part in equality, Update and the binary
 * Serialize/Deserialize pair. The three lists are passed on only by Clone. Standard .NET
 * serialization is routed through the BinarySerializable helpers, and property change
 * notifications go through RaisePropertyChangedEvent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.IO;
using Prime.Common;
using Prime.Messaging.Binary;
using Prime.ClientInterfaces;

namespace Prime.DataObjects
{
   [Serializable]
   public class ExcelPlanningReportTemplateData : ICloneable, IEquatable<ExcelPlanningReportTemplateData>, IUpdatable<ExcelPlanningReportTemplateData>, IChangeable, ISerializable, IBinarySerializable, IReportTemplate, INotifyPropertyChanged

   {
      public const string BaseKey = "ExcelPlanningReportTemplate";

      public List<ReportColumnTemplateViewData> ColumnViews { get; set; }
      public List<ReportColumnTemplateData> Columns { get; set; }
      public List<PivotTableSettingsTemplateData> PivotTableSettings { get; set; }




      public PrimeSelectionType SelectionType
      {
         get
         {
            return PrimeSelectionType.ExcelPlanningReportTemplate;
         }
      }

      public virtual object MyId
      {
         get { return Id; }
      }

      public virtual string Key
      {
         // If an override of MyId returns null, the conditional access yields null and the key is
         // just the prefix ending in an underscore.
         get { return "ExcelPlanningReportTemplate_" + MyId?.ToString(); }
      }

      public virtual string Image
      {
         get { return "ExcelPlanningReportTemplate16"; }
      }
      public virtual Dictionary<string, string> GetCommands()
      {
         var commands = new Dictionary<string, string>();
         commands.Add("New", "NewExcelPlanningReportTemplate");
         return commands;
      }


      public Guid Id { get; set; }
      public Guid TemplateGuid { get; set; }

      public ExcelPlanningReportTemplateData()
      {
      }

      public ExcelPlanningReportTemplateData(SerializationInfo info, StreamingContext context)
      {
         BinarySerializable.CreateObject(this, info, context);
      }

      public virtual object Clone()
      {
         var c = new ExcelPlanningReportTemplateData();

         c.Id = Id;
         c.TemplateGuid = TemplateGuid;
         // The lists are assigned by reference, so the clone and the original share the same list
         // instances and any change to one shows in the other.
         c.ColumnViews = ColumnViews;
         c.Columns = Columns;
         c.PivotTableSettings = PivotTableSettings;
         return c;
      }

      public virtual bool Equals(ExcelPlanningReportTemplateData other)
      {
         if (other == null)
            return false;

         // Equality looks only at the two GUIDs, so templates with different column or pivot lists
         // still compare equal.
         if (Id != other.Id)
            return false;

         if (TemplateGuid != other.TemplateGuid)
            return false;

         return true;
      }

      public virtual void Update(ExcelPlanningReportTemplateData item)
      {
         // Only the GUIDs are copied; the lists stay as they were, and a null item throws
         // NullReferenceException.
         Id = item.Id;
         TemplateGuid = item.TemplateGuid;
      }

      public virtual void Deserialize(BinaryReader reader)
      {
         // Reads Id and then TemplateGuid, 16 bytes each, matching the order Serialize writes
         // them. If the stream ends early, ReadBytes returns fewer bytes and the Guid constructor
         // throws.
         Id = new Guid(reader.ReadBytes(16));
         TemplateGuid = new Guid(reader.ReadBytes(16));
      }

      public virtual void Serialize(BinaryWriter writer)
      {
         writer.Write(Id.ToByteArray());
         writer.Write(TemplateGuid.ToByteArray());
      }

      public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
      {
         BinarySerializable.GetObjectData(this, info, context);
      }

      // INotifyPropertyChanged

      public event PropertyChangedEventHandler PropertyChanged;

      // Set property changed for a specific value.

      public virtual void RaisePropertyChangedEvent(string propertyName)
      {
         // Nothing is raised when no handler is attached.
         if (PropertyChanged != null)
            PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }

      // Raise property changed.

      protected virtual void SetPropertyChanged(string propertyName)
      {
         RaisePropertyChangedEvent(propertyName);
      }

      // Raise changes for all values.

      public void RaiseChanges()
      {
         RaisePropertyChangedEvent("");
      }
   }
}
