/*
 * Department-level summary rows: DepartmentRecord hangs under a BranchRecord and creates
 * DepartmentField cells. These cells take their holiday flag from the owning branch's calendar
 * rather than a calendar of their own.
 */
using Prime.Client.Entities.ResourceScheduling.Base;
using Prime.Client.Entities.ResourceScheduling.Frontend;
using Prime.DataObjects;

namespace Prime.Client.Entities.ResourceScheduling.View
{
    public class DepartmentField : ResourceSummaryField
    {
        private readonly DepartmentRecord departmentRecord;

        public DepartmentField(DepartmentRecord record, int index)
            : base(record, index)
        {
            this.departmentRecord = record;
        }

        public override void Update()
        {
            base.Update();

            // Holidays come from the parent branch, so every department of a branch shares its
            // holidays, and Branch must be set.
            IsHoliday = departmentRecord.Branch.Holidays.IsHoliday(this.Date);
        }
    }
    public class DepartmentRecord : ResourceSummaryRecord
    {
        public int DepartmentId { get; set; }

        public readonly BranchRecord Branch;

        public DepartmentRecord(ResourceView resourceView, BranchRecord parent)
            : base(resourceView, parent)
        {
            // Branch is the same object as the parent passed to base, so calendar lookups follow
            // the hierarchy.
            this.Branch = parent;
        }

        public DepartmentRecord(ResourceView resourceView, BranchRecord parent, DepartmentData branchData)
                : base(resourceView, parent)
        {
            this.Branch = parent;
            // Copies the id and Name from the DepartmentData passed as branchData.
            this.DepartmentId = branchData.Id;
            this.Description = branchData.Name;
        }

        public override ResourceType ResourceType
        {
            get { return ResourceType.Department; }
        }

        protected override ResourceFieldBase CreateField(int index)
        {
            return new DepartmentField(this, index);
        }
    }
}
