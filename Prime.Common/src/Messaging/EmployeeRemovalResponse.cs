/*
 * Result of removing employees. It starts unsuccessful with empty lists for the updated
 * departments and the employee update responses.
 */
using System;
using System.Collections.Generic;

namespace Prime.Messaging
{
	[Serializable]
	public class EmployeeRemovalResponse
	{
		public EmployeeRemovalResponse()
		{
			Success = false;
			UpdatedDepartments = new List<DepartmentUpdateResult>();
			this.UpdatedEmployees = new List<Messaging.Employee.EmployeeUpdateResponse>();
		}

		public bool Success { get; set; }

		public List<DepartmentUpdateResult> UpdatedDepartments { get; set; }

		public List<Messaging.Employee.EmployeeUpdateResponse> UpdatedEmployees { get; set; }
	}
}
