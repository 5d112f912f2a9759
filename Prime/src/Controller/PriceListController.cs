/*
 * Edits one customer's price list: its items and the assignments of activity types to those items.
 * Both factories first read the customer's default price list, which the new-list setup depends
 * on. A loaded list is snapshotted into the two Original lists. Save compares the live list with
 * that snapshot to build batch requests of new, changed and deleted items and assignments, and
 * sends them to the price list service. On success it updates the cache and takes a fresh
 * snapshot. hasChanges records edits made through this controller or reported by the list's
 * Changed event.
 */
using System;
using System.Collections.Generic;
using Prime.Common;
using Prime.DataObjects;
using Prime.Entities;
using Prime.Exceptions;
using Prime.Messaging.Binary;

namespace Prime.Client.Controller
{
	public class PriceListController
	{
		private readonly int customerId;
		private Guid? customerDefaultPriceListGuid;
		private bool hasChanges;
		private bool setAsDefaultPriceList;

		/// <summary>
		/// Private, so instances come only from CreateNew or GetByPriceListGuid, which also set up
		/// PriceList.
		/// </summary>
		private PriceListController(int customerId)
		{
			this.customerId = customerId;
			this.OriginalPriceListItems = new List<PriceListItemData>();
			this.OriginalPriceListItemAssignments = new List<PriceListItemAssignmentData>();
		}

		public List<PriceListItemData> OriginalPriceListItems { get; set; }

		public List<PriceListItemAssignmentData> OriginalPriceListItemAssignments { get; set; }

		public bool HasChanges => hasChanges || PriceList.HasChanges;

		public bool IsCustomerDefaultPriceList
		{
			// True when the customer's stored default is this list or the flag is set; setting
			// false does not change the result while the stored default matches.
			get => (customerDefaultPriceListGuid == PriceList.PriceListGuid) || setAsDefaultPriceList;

			set
			{
				// Only a real change marks the controller as changed.
				if (value != IsCustomerDefaultPriceList)
				{
					hasChanges = true;
					setAsDefaultPriceList = value;
				}
			}
		}

		public PriceList PriceList { get; private set; }

		public static PriceListController CreateNew(int customerId) 
		{
			PriceListController priceListController = new PriceListController(customerId);

			priceListController.InitCustomerDefaultPriceListGuid();
			priceListController.InitPriceListNew();

			return priceListController;
		}

		public static PriceListController GetByPriceListGuid(int customerId, Guid priceListGuid)
		{
			PriceListController priceListController = new PriceListController(customerId);

			priceListController.InitCustomerDefaultPriceListGuid();
			priceListController.InitPriceList(priceListGuid);

			return priceListController;
		}

		public bool AddActivityTypeAssignment(Guid activityTypeGuid, Guid priceListItemGuid) 
		{
			hasChanges = true;
			return PriceList.AddActivityTypeAssignment(activityTypeGuid, priceListItemGuid);
		}

		public PriceListItem CreatePriceListItem() 
		{
			hasChanges = true;
			return PriceList.PriceListItems.CreateNewPriceListItem();
		}

		/// <summary>
		/// The guid stays null when the customer is not in the cache, and a new list then becomes
		/// the default.
		/// </summary>
		private void InitCustomerDefaultPriceListGuid()
		{
			CustomerData customerData = Caching.CacheManager.Instance.CustomerCache.Get(this.customerId);
			if (customerData != null) 
			{
				this.customerDefaultPriceListGuid = customerData.DefaultPriceList;
			}
		}

		private void PriceList_Changed(object sender, EventArgs e)
		{
			hasChanges = true;
		}

		public bool RemoveActivityTypeAssignment(Guid activityTypeGuid) 
		{
			hasChanges = true;
			return PriceList.RemoveActivityTypeAssignment(activityTypeGuid);
		}

		public PriceListItemAssignment GetActivityTypeAssignment(Guid activityTypeGuid)
		{
			return PriceList.GetActivityTypeAssignment(activityTypeGuid);
		}

		public bool RemovePriceListItem(Guid priceListItemGuid) 
		{
			hasChanges = true;
			return PriceList.PriceListItems.Remove(priceListItemGuid);
		}

		public Messaging.BatchUpdateResult<PriceListItemAssignmentData> Save()
		{
			try
			{
				BatchUpdateRequestBinarySerializable<PriceListItemData> priceListItemsUpdateRequest = new BatchUpdateRequestBinarySerializable<PriceListItemData>();
				BatchUpdateRequestBinarySerializable<PriceListItemAssignmentData>
					priceListItemAssignmentsUpdateRequest = new BatchUpdateRequestBinarySerializable<PriceListItemAssignmentData>();

				// An original item with no live item of the same Guid was removed and goes into
				// DeletedObjects.
				foreach (PriceListItemData originalPriceListItem in this.OriginalPriceListItems) 
				{
					bool upd = false;

					for (int i = 0; i < this.PriceList.PriceListItems.Count; i ++) 
					{
						if (this.PriceList.PriceListItems[i].Guid == originalPriceListItem.Guid) 
						{
							upd = true;
							break;
						}
					}

					if (!upd) 
					{
						priceListItemsUpdateRequest.DeletedObjects.Add(originalPriceListItem);
					}
				}

				// An original assignment is deleted when its activity type is no longer assigned
				// under any live item.
				foreach (PriceListItemAssignmentData originalPriceListItemAssignment in this.OriginalPriceListItemAssignments) 
				{
					bool upd = false;

					for (int i = 0; i < this.PriceList.PriceListItems.Count; i ++) 
					{
						for (int j = 0; j < this.PriceList.PriceListItems[i].PriceListItemAssignments.Count; j ++) 
						{
							if (this.PriceList.PriceListItems[i].PriceListItemAssignments[j].ActivityTypeGuid == originalPriceListItemAssignment.ActivityTypeGuid) 
							{
								upd = true;
								break;
							}
						}

						if (upd) 
						{
							break;
						}
					}

					if (!upd) 
					{
						priceListItemAssignmentsUpdateRequest.DeletedObjects.Add(originalPriceListItemAssignment);
					}
				}

				for (int i = 0; i < this.PriceList.PriceListItems.Count; i ++) 
				{
					// Only New and Modifed items are sent here; removed items were handled above.
					EntityState state = this.PriceList.PriceListItems[i].State;
					switch (state)
					{
						case EntityState.New:
							priceListItemsUpdateRequest.NewObjects.Add (this.PriceList.PriceListItems [i].InternalData);
							break;

						case EntityState.Modifed:
							priceListItemsUpdateRequest.ChangedObjects.Add (this.PriceList.PriceListItems [i].InternalData);
							break;
					}

					for (int j = 0; j < this.PriceList.PriceListItems[i].PriceListItemAssignments.Count; j ++) 
					{
						bool newt = true;
						PriceListItemAssignmentData originalPriceListItemAssignment = null;

						// Assignments are matched by activity type alone. A type with no original
						// is sent as new. One whose item changed is sent as new and its original
						// deleted: a type moved from item X to item Y gives a delete of (type, X)
						// and an add of (type, Y).
						foreach (PriceListItemAssignmentData originalPriceListItemAssignmentData in this.OriginalPriceListItemAssignments) 
						{
							if (originalPriceListItemAssignmentData.ActivityTypeGuid == 
								this.PriceList.PriceListItems[i].PriceListItemAssignments[j].ActivityTypeGuid) 
							{
								originalPriceListItemAssignment = originalPriceListItemAssignmentData;
								newt = false;
								break;
							}
						}

						if (newt || (originalPriceListItemAssignment.PriceListItemGuid != 
							this.PriceList.PriceListItems[i].PriceListItemAssignments[j].PriceListItemGuid)) 
						{
							priceListItemAssignmentsUpdateRequest.NewObjects.Add(
								this.PriceList.PriceListItems[i].PriceListItemAssignments[j].InternalData);
							if (!newt)
							{
								priceListItemAssignmentsUpdateRequest.DeletedObjects.Add(originalPriceListItemAssignment);
							}
						}

					}

				}

				// The last flag tells the service whether the price list itself is new.
				Messaging.BatchUpdateResult<PriceListItemAssignmentData> result = WebService.WebServiceCache.PriceListService.BatchUpdate(
					this.PriceList.InternalData, 
					priceListItemsUpdateRequest, 
					priceListItemAssignmentsUpdateRequest,
					IsCustomerDefaultPriceList,
					PriceList.State == EntityState.New);

				if (result.Result) 
				{
					// After success the snapshot is rebuilt from the saved state, so the next Save
					// compares against it.
					this.OriginalPriceListItems = new List<PriceListItemData>();
					this.OriginalPriceListItemAssignments = new List<PriceListItemAssignmentData>();
					for (int i = 0; i < this.PriceList.PriceListItems.Count; i ++) 
					{
						this.OriginalPriceListItems.Add((PriceListItemData)this.PriceList.PriceListItems[i].InternalData.Clone());

						for (int j = 0; j < this.PriceList.PriceListItems[i].PriceListItemAssignments.Count; j ++) 
						{
							this.OriginalPriceListItemAssignments.Add(
								(PriceListItemAssignmentData)this.PriceList.PriceListItems[i].PriceListItemAssignments[j].InternalData.Clone());
						}
					}

					// The cache receives the same requests that were sent to the server.
					Caching.CacheManager.Instance.BatchUpdatePriceList(this.PriceList.InternalData, priceListItemsUpdateRequest, 
						priceListItemAssignmentsUpdateRequest);
					this.PriceList.AcceptChanges();
					hasChanges = false;
				}
			
				return result;
			}
			catch (Exception ex) 
			{
				// Failures are handled here and the method returns null, so callers must check for
				// null as well as Result.
				Globals.HandleException(ex, "", false);
			}

			return null;
		}

		/// <summary>
		/// Copies name, active flag and price onto the item with the same Guid; an unknown Guid
		/// changes nothing.
		/// </summary>
		public void UpdatePriceListItem(PriceListItem updateItem)
		{
			var priceListItem = PriceList.PriceListItems.GetByGuid(updateItem.Guid);
			if (priceListItem != null)
			{
				priceListItem.Name = updateItem.Name;
				priceListItem.Active = updateItem.Active;
				priceListItem.Price = updateItem.Price;
			}
		}

		private void InitPriceList(Guid priceListGuid)
		{
			// Items and assignments are snapshotted as Clone() results taken now, and Save later
			// compares against these.
			this.PriceList = Caching.CacheManager.Instance.GetPriceListFromCache(priceListGuid, true, true);

			for (int i = 0; i < this.PriceList.PriceListItems.Count; i ++) 
			{
				this.OriginalPriceListItems.Add((PriceListItemData)this.PriceList.PriceListItems[i].InternalData.Clone());

				for (int j = 0; j < this.PriceList.PriceListItems[i].PriceListItemAssignments.Count; j ++) 
				{
					this.OriginalPriceListItemAssignments.Add(
						(PriceListItemAssignmentData)this.PriceList.PriceListItems[i].PriceListItemAssignments[j].InternalData.Clone());
				}
			}

			// Changes reported by the list from now on mark the controller as changed.
			PriceList.Changed += PriceList_Changed;
		}

		private void InitPriceListNew()
		{
			PriceList = new PriceList();
			PriceList.InternalData.CustomerId = customerId;
			PriceList.Name = "Neue Preisliste";
			PriceList.CustomerId = customerId;
			PriceList.Active = true;

			// A customer without a default price list gets the new list as its default.
			if (!customerDefaultPriceListGuid.HasValue) 
			{
				setAsDefaultPriceList = true;
			}

			PriceList.Changed += PriceList_Changed;
		}
	}
}
