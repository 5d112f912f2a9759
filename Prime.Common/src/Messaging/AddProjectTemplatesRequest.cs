/*
 * Serializable, mutable struct carrying customer, employee, optional price list and template ids;
 * TaskTemplates defaults to null.
 */
using System;
using System.Collections.Generic;

namespace Prime.Messaging
{
    [Serializable]
    public struct AddProjectTemplatesRequest
    {
        public int CustomerID;
        public int EmployeeID;
        public Guid? PriceListGuid;
        public List<Guid> TaskTemplates;
    }
}
