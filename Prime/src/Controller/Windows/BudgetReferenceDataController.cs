/*
 * Loads the cached cost units, centres, accounts and types into editable lists and tracks edits to
 * them. On save it sends the differences back in one batch to the budget service. Each item is a
 * clone of its cache entry, and item and list change events set the changed flag and raise
 * PropertiesChanged. Save sorts items into new and changed by their state, and marks as deleted
 * any cache entry missing from the edited lists. It then updates the cache on success and reloads.
 * InitializeData must run before Save, since Save iterates the lists that InitializeData creates.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Prime.Common;
using Prime.DataObjects;
using Prime.Entities;
using Prime.Messaging;
using Prime.Messaging.Binary;
using Prime.Client.WebService;

namespace Prime.Client.Controller.Windows
{
	public class BudgetReferenceDataController
	{

		/// <summary>
		/// Starts false, is set by any item or list change, and is cleared by Save.
		/// </summary>
		bool hasChanges;

		#region Properties (1)

		public BindingList<CostUnit> EditedCostUnit { get; set; }

		public BindingList<CostAccount> EditedCostAccount { get; set; }

		public BindingList<CostCentre> EditedCostCentre { get; set; }

		public BindingList<CostType> EditedCostType { get; set; }

		/// <summary>
		/// Event raised when a value of any of the properties in the reference data takes effect.
		/// </summary>
		public event PropertyChangedEventHandler PropertiesChanged;

		#endregion Properties

		/// <summary>
		/// Event triggered on a change of the collection.
		/// </summary>
		/// <param name="sender">The sender of the event.</param>
		/// <param name="e">Event parameters.</param>
		private void CollectionChanged(object sender, ListChangedEventArgs e)
		{
			// A list change such as an added or removed entry is reported under the property name
			// new and marks the controller as changed.
			DetailPropertyChanged(this, new PropertyChangedEventArgs("new"));
		}

		/// <summary>
		/// Method updating and invoking the change event of the reference data.
		/// </summary>
		/// <param name="sender">The sender of the event.</param>
		/// <param name="e">Event parameters.</param>
		public void DetailPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			hasChanges = true;
			InvokePropertyChanged(sender, e);
		}

		/// <summary>
		/// Invokes the property changed event.
		/// </summary>
		/// <param name="sender">Sender of the event.</param>
		/// <param name="e">Event parameter.</param>
		public void InvokePropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			PropertyChangedEventHandler handler = PropertiesChanged;
			// Raised with the controller as sender whatever the original sender was; the handler
			// is copied to a local before the null check.
			if (handler != null) handler(this, e);
		}

		public void InitializeData()
		{
			// The used ids are refreshed from the budget service on every call, including the
			// reload after Save.
			UpdateUsed();

			#pragma warning disable 612, 618
			// Copy the cost unit data
			EditedCostUnit = new BindingList<CostUnit>();
			// Each call builds new lists, so unsaved edits held in the previous lists are dropped.
			EditedCostCentre = new BindingList<CostCentre>();
			EditedCostAccount = new BindingList<CostAccount>();
			EditedCostType = new BindingList<CostType>();

			foreach (CostUnitData costUnitData in Prime.Client.Caching.CacheManager.Instance.CostUnitCache.GetAll())
			{
				// Each cache entry is cloned, so edits change only the copy; the cache itself
				// changes only after a successful Save.
				CostUnit newCostUnit = new CostUnit((CostUnitData)costUnitData.Clone());

				newCostUnit.PropertyChanged += DetailPropertyChanged;

				EditedCostUnit.Add(newCostUnit);
			}

			foreach (CostCentreData costCentreData in Prime.Client.Caching.CacheManager.Instance.CostCentreCache.GetAll())
			{
				CostCentre newCostCentre = new CostCentre((CostCentreData)costCentreData.Clone());

				newCostCentre.PropertyChanged += DetailPropertyChanged;

				EditedCostCentre.Add(newCostCentre);
			}

			foreach (CostAccountData costAccountData in Prime.Client.Caching.CacheManager.Instance.CostAccountCache.GetAll())
			{
				CostAccount newCostAccount = new CostAccount((CostAccountData)costAccountData.Clone());

				newCostAccount.PropertyChanged += DetailPropertyChanged;

				EditedCostAccount.Add(newCostAccount);
			}

			foreach (CostTypeData costTypeData in Prime.Client.Caching.CacheManager.Instance.CostTypeCache.GetAll())
			{
				CostType newCostType = new CostType((CostTypeData)costTypeData.Clone());

				newCostType.PropertyChanged += DetailPropertyChanged;

				EditedCostType.Add(newCostType);
			}
			#pragma warning restore 612, 618

			// List handlers are attached only after filling, so the Adds above do not mark the
			// controller as changed.
			EditedCostType.ListChanged += CollectionChanged;
			EditedCostAccount.ListChanged += CollectionChanged;
			EditedCostCentre.ListChanged += CollectionChanged;
			EditedCostUnit.ListChanged += CollectionChanged;
		}

		private void UpdateUsed()
		{
			UsedCostCentres = new List<Guid>();
			UsedCostAccounts = new List<Guid>();
			UsedCostTypes = new List<Guid>();
			UsedCostUnits = new List<Guid>();

			UsedBudgetReferenceDataMessage message = WebServiceCache.BudgetService.GetAllUsedReferenceData();

			// The casts require each collection in the message to be a List<Guid> at run time.
			UsedCostCentres = (List<Guid>)message.UsedCostCentres;
			UsedCostAccounts = (List<Guid>)message.UsedCostAccounts;
			UsedCostTypes = (List<Guid>)message.UsedCostTypes;
			UsedCostUnits = (List<Guid>)message.UsedCostUnits;
		}

		public List<Guid> UsedCostTypes { get; set; }

		public List<Guid> UsedCostUnits { get; set; }

		public List<Guid> UsedCostCentres { get; set; }

		public List<Guid> UsedCostAccounts { get; set; }

		/// <summary>
		/// Save the edited object.
		/// </summary>
		/// <returns>True if save succeed.</returns>
		public bool Save()
		{
			BudgetReferenceDataUpdateMessage referenceDataMessage = new BudgetReferenceDataUpdateMessage();
			// All four batch containers are created even when some stay empty.
			referenceDataMessage.CostAccounts = new BatchUpdateRequestBinarySerializable<CostAccountData>();
			referenceDataMessage.CostCentres = new BatchUpdateRequestBinarySerializable<CostCentreData>();
			referenceDataMessage.CostTypes = new BatchUpdateRequestBinarySerializable<CostTypeData>();
			referenceDataMessage.CostUnits = new BatchUpdateRequestBinarySerializable<CostUnitData>();

			#pragma warning disable 612, 618
			// Only entries in state New or Modifed are sent; entries in any other state are left
			// out.
			foreach (CostUnit costUnit in EditedCostUnit)
			{
				switch (costUnit.State)
				{
					case EntityState.New:
						referenceDataMessage.CostUnits.NewObjects.Add(costUnit.InternalData);
						break;
					case EntityState.Modifed:
						referenceDataMessage.CostUnits.ChangedObjects.Add(costUnit.InternalData);
						break;
				}
			}

			foreach (CostType costType in EditedCostType)
			{
				switch (costType.State)
				{
					case EntityState.New:
						referenceDataMessage.CostTypes.NewObjects.Add(costType.InternalData);
						break;
					case EntityState.Modifed:
						referenceDataMessage.CostTypes.ChangedObjects.Add(costType.InternalData);
						break;
				}
			}

			foreach (CostCentre costCentre in EditedCostCentre)
			{
				switch (costCentre.State)
				{
					case EntityState.New:
						referenceDataMessage.CostCentres.NewObjects.Add(costCentre.InternalData);
						break;
					case EntityState.Modifed:
						referenceDataMessage.CostCentres.ChangedObjects.Add(costCentre.InternalData);
						break;
				}
			}

			foreach (CostAccount costAccount in EditedCostAccount)
			{
				switch (costAccount.State)
				{
					case EntityState.New:
						referenceDataMessage.CostAccounts.NewObjects.Add(costAccount.InternalData);
						break;
					case EntityState.Modifed:
						referenceDataMessage.CostAccounts.ChangedObjects.Add(costAccount.InternalData);
						break;
				}
			}

			// Delete the relevant cost accounts
			List<CostAccountData> costAccounts = Prime.Client.Caching.CacheManager.Instance.CostAccountCache.GetAll();
			// Deletions are found by difference: a cached entry whose Id appears nowhere in the
			// edited list is deleted. For example, a cache of A, B, C and an edited list of A, C
			// and a new D yield D as new and B as deleted.
			foreach (CostAccountData costAccount in costAccounts)
			{
				bool toBeDeleted = true;

				foreach (CostAccount ca in EditedCostAccount)
				{
					if (costAccount.Id == ca.Id)
					{
						toBeDeleted = false;
						break;
					}
				}

				if (toBeDeleted) referenceDataMessage.CostAccounts.DeletedObjects.Add(costAccount);
			}

			// Delete the relevant cost types
			List<CostTypeData> costTypes = Prime.Client.Caching.CacheManager.Instance.CostTypeCache.GetAll();
			// Same difference check for cost types; every cached entry is compared with every
			// edited one, so the work grows with the product of the two counts.
			foreach (CostTypeData costType in costTypes)
			{
				bool toBeDeleted = true;

				foreach (CostType ct in EditedCostType)
				{
					if (costType.Id == ct.Id)
					{
						toBeDeleted = false;
						break;
					}
				}

				if (toBeDeleted) referenceDataMessage.CostTypes.DeletedObjects.Add(costType);
			}

			// Delete the relevant cost units
			List<CostUnitData> costUnits = Prime.Client.Caching.CacheManager.Instance.CostUnitCache.GetAll();
			foreach (CostUnitData costUnit in costUnits)
			{
				bool toBeDeleted = true;

				foreach (CostUnit cu in EditedCostUnit)
				{
					if (costUnit.Id == cu.Id)
					{
						toBeDeleted = false;
						break;
					}
				}

				if (toBeDeleted) referenceDataMessage.CostUnits.DeletedObjects.Add(costUnit);
			}

			// Delete the relevant cost centre
			List<CostCentreData> costCentres = Prime.Client.Caching.CacheManager.Instance.CostCentreCache.GetAll();
			foreach (CostCentreData costCentre in costCentres)
			{
				bool toBeDeleted = true;

				foreach (CostCentre cc in EditedCostCentre)
				{
					if (costCentre.Id == cc.Id)
					{
						toBeDeleted = false;
						break;
					}
				}

				if (toBeDeleted) referenceDataMessage.CostCentres.DeletedObjects.Add(costCentre);
			}

			#pragma warning restore 612, 618

			// The cache receives the same message only when the service reports success.
			bool saved = WebServiceCache.BudgetService.BatchUpdateReferenceData(referenceDataMessage);
			if (saved)
			{
				Prime.Client.Caching.CacheManager.Instance.BatchUpdateBudgetReferenceData(referenceDataMessage);
			}

			// Lists are rebuilt from the cache whether or not the save succeeded, and hasChanges
			// is cleared and saved raised either way; the return value is the only sign of
			// failure.
			InitializeData();

			hasChanges = false;
			InvokePropertyChanged(this, new PropertyChangedEventArgs("saved"));
			return saved;
		}

		public bool HasChanges
		{
			get { return hasChanges; }
		}
	}
}
