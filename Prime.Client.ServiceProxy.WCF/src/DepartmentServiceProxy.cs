/*
 * Client-side proxy for the department service that forwards every call, with its arguments
 * unchanged, through the inherited Invoke. Nothing here ties a CanInsert, CanUpdate or CanDelete
 * check to the Insert, Update or Delete that follows it, so callers must order those calls
 * themselves.
 */
using Prime.Client.ServiceProxy.WCF.Base;
using Prime.DataObjects;
using Prime.Messaging;
using Prime.ServiceContracts;

namespace Prime.Client.ServiceProxy.WCF
{
	[System.Diagnostics.DebuggerStepThrough]
	public class DepartmentServiceProxy : DepartmentBaseServiceProxy, IDepartmentService
	{
		public DepartmentUpdateResult Update(DepartmentData departmentData, bool removeAssigments, bool withRecalc, bool assigmentsActive)
		{
			return Invoke(service => service.Update(departmentData, removeAssigments, withRecalc, assigmentsActive));
		}
		
		public ChangeInformation CanDelete(int departmentId)
		{
			return Invoke(service => service.CanDelete(departmentId));
		}
		
		public Common.InsertResultType CanInsert(DepartmentData departmentData)
		{
			return Invoke(service => service.CanInsert(departmentData));
		}
		
		public UpdateInformation CanUpdate(DepartmentData departmentData, bool checkLocks)
		{
			return Invoke(service => service.CanUpdate(departmentData, checkLocks));
		}
		
		public DepartmentInsertResult Insert(DepartmentData departmentData)
		{
			return Invoke(service => service.Insert(departmentData));
		}
		
		public bool Delete(int departmentId)
		{
			return Invoke(service => service.Delete(departmentId));
		}
		
		/// <summary>
		/// ApplyResponsible returns nothing, so the result-less form of Invoke is used; newId is
		/// sent as given, null included.
		/// </summary>
		public void ApplyResponsible(string type, int departmentId, int? newId)
		{
			Invoke(service => service.ApplyResponsible(type, departmentId, newId));
		}
	}
}
