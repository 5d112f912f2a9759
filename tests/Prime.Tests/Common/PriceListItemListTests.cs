/*
 * Checks that removing a price-list item through PriceListItems also drops its activity-type
 * assignment, so the type counts as unassigned and can go to another item.
 */
using System;
using System.Collections.Generic;
using Prime.DataObjects;
using Prime.Entities;
using Xunit;

namespace Prime.Tests.Common
{
	public class PriceListItemListTests
	{
		[Fact]
		public void Remove_AnItemWithAnActivityType_FreesTheTypeForAnotherItem()
		{
			var consulting = new PriceListItemData { Guid = Guid.NewGuid(), Name = "Beratung", Position = 1, Active = true };
			var training = new PriceListItemData { Guid = Guid.NewGuid(), Name = "Schulung", Position = 2, Active = true };
			var activityType = Guid.NewGuid();
			// The one assignment ties the activity type to the consulting item only.
			var priceList = new PriceList(new PriceListData { Guid = Guid.NewGuid(), Name = "Standard" },
				new List<PriceListItemData> { consulting, training },
				new List<PriceListItemAssignmentData> { new PriceListItemAssignmentData { PriceListItemGuid = consulting.Guid, ActivityTypeGuid = activityType } });

			priceList.PriceListItems.Remove(consulting.Guid);

			Assert.False(priceList.IsActivityTypeAssigned(activityType));
			// The call returns true once the type is free; here it is assigned to the training
			// item.
			Assert.True(priceList.AddActivityTypeAssignment(activityType, training.Guid));
		}
	}
}
