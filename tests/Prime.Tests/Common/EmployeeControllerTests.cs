/*
 * Checks that asking EmployeeController for an employee to edit throws EntityNotFoundException
 * when the cache manager's employee cache yields nothing for id 17.
 */
using System;
using Prime.CacheInterfaces;
using Prime.Controller;
using Prime.DataObjects;
using Prime.Exceptions;
using Prime.Tests.Reporting;
using Xunit;

namespace Prime.Tests.Common
{
	public class EmployeeControllerTests
	{
		[Fact]
		public void CreateForEdit_OfAnEmployeeNeitherCachedNorStored_ReportsItAsNotFound()
		{
			// The employee cache finds nothing for the id, not even after loading.
			var cache = new Fake<ICacheManager>()
				.On("get_EmployeeCache", new Fake<ICacheBase9<int, int, int, int, Guid, Guid, int, int, int, int, EmployeeData>>().Object)
				.Object;

			// Only the cache and the id are given; every other argument is null.
			Assert.Throws<EntityNotFoundException>(() => EmployeeController.CreateEmployeeControllerForEdit(cache, null, null, null, null, 17, null));
		}
	}
}
