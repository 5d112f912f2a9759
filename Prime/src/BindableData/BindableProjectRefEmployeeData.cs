/*
 * Extends a project-employee assignment with the customer, branch and department ids of its place
 * in the structure. Equals and Update include these three ids along with the base data.
 */
using Prime.Client.Caching;
using Prime.Common;
using Prime.CacheInterfaces;
using Prime.DataObjects;
using System;

namespace Prime.Client.BindableData {
    public class BindableProjectRefEmployeeData : ProjectRefEmployeeData, IEquatable<BindableProjectRefEmployeeData>, IUpdatable<BindableProjectRefEmployeeData> {

        public BindableProjectRefEmployeeData() : base() {

        }

        public BindableProjectRefEmployeeData(ProjectRefEmployeeData assignment, PrimeStructureDescription structure) : base() {
           
            // The base data is applied first, and then the ids are taken from the structure
            // description.
            this.Update(assignment);

            CustomerId = structure.CustomerId;
            BranchId = structure.BranchId;
            DepartmentId = structure.DepartmentId;

           
        }

        public int DepartmentId { get; set; }

        public int BranchId { get; set; }

        public int CustomerId { get; set; }

        public bool Equals(BindableProjectRefEmployeeData other) {

            return base.Equals(other)
                && this.DepartmentId == other.DepartmentId
                && this.CustomerId == other.CustomerId
                && this.BranchId == other.BranchId
                ;

        }

        public void Update(BindableProjectRefEmployeeData item) {


            this.BranchId = item.BranchId;
            this.DepartmentId = item.DepartmentId;
            this.CustomerId = item.CustomerId;

            base.Update(item);
        }

    }

}
