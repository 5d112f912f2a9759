/*
 * Company-division summary rows: CompanyDevivsionRecord stores a Guid id and name from
 * CompanyDivisionData and creates CompanyDevivsionField cells. These cells keep the base summary
 * behavior, with no holiday override.
 */
using Prime.Client.Entities.ResourceScheduling.Base;
using System;
using System.ComponentModel;
using Prime.Client.Entities.ResourceScheduling.Frontend;
using Prime.DataObjects;

namespace Prime.Client.Entities.ResourceScheduling.View
{
    public class CompanyDevivsionField : ResourceSummaryField
    {
        private readonly CompanyDevivsionRecord devisionRecord;

        public CompanyDevivsionField(CompanyDevivsionRecord record, int index)
            : base(record, index)
        {
            this.devisionRecord = record;
        }
    }

    public class CompanyDevivsionRecord : ResourceSummaryRecord
    {
        public Guid DevisionId { get; set; }

        /// <summary>
        /// Sets neither DevisionId nor Description, leaving both to their defaults or to the base.
        /// </summary>
        public CompanyDevivsionRecord(ResourceView resourceView, ResourceRecord parent)
            : base(resourceView, parent)
        { }
        public CompanyDevivsionRecord(ResourceView resourceView, ResourceRecord parent, CompanyDivisionData devisionData)
                : base(resourceView, parent)
        {
            this.DevisionId = devisionData.Id;
            this.Description = devisionData.Name;
        }

        public override ResourceType ResourceType
        {
            get { return ResourceType.CompanyDevision; }
        }

        protected override ResourceFieldBase CreateField(int index)
        {
            return new CompanyDevivsionField(this, index);
        }
    }
}
