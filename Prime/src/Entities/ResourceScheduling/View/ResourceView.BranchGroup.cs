/*
 * Branch-level summary rows: BranchRecord carries a branch id, description and a HolidayCalendar,
 * and creates BranchField cells. After the base update, each cell marks itself as a holiday when
 * its date is in that calendar.
 */
using Prime.Client.Entities.ResourceScheduling.Base;
using Prime.Client.Entities.ResourceScheduling.Frontend;
using Prime.Common;
using Prime.Common.Calendars;
using Prime.Entities;

namespace Prime.Client.Entities.ResourceScheduling.View
{
    public class BranchField : ResourceSummaryField
    {
        private readonly BranchRecord branchRecord;

        public BranchField(BranchRecord record, int index)
            : base(record, index)
        {
            this.branchRecord = record;
        }

        public override void Update()
        {
            base.Update();

            // Runs after base.Update, so this holiday flag overrides whatever the base set.
            IsHoliday = branchRecord.Holidays.IsHoliday(this.Date);
        }
    }

    public class BranchRecord : ResourceSummaryRecord
    {
        public int BranchId { get; set; }

        public HolidayCalendar Holidays { get; set; }

        public BranchRecord(ResourceView resourceView, ResourceRecord parent, Prime.Entities.Branch branchData)
                : base(resourceView, parent)
        {
            this.BranchId = branchData.Id;
            // The holiday calendar comes from the branch's FederalStateId cast to Bundesland, over
            // the year span passed here.
            this.Holidays = new HolidayCalendar((Bundesland)branchData.FederalStateId, 2000, 2020);
            this.Description = branchData.Description;
        }

        public BranchRecord(ResourceView resourceView, ResourceRecord parent)
            : base(resourceView, parent)
        {
            // This constructor takes no branch data, so BranchId stays 0 and the calendar is built
            // for NordrheinWestfalen.
            this.Holidays = new HolidayCalendar(Bundesland.NordrheinWestfalen, 1970, 2020);
        }

        protected override ResourceFieldBase CreateField(int index)
        {
            return new BranchField(this, index);
        }

        public override ResourceType ResourceType
        {
            get { return ResourceType.Branch; }
        }
    }
}
