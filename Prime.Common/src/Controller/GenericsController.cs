/*
 * Loads, tracks and saves the generic property values of one form type through an
 * IGenericPropertyValueService, keyed by "Id;PropertyId". GetGenericData creates the sorted list
 * and must run before Save or ClearData, which read PropertyValues.Count directly. Loading merges
 * the service rows into existing entries, drops entries the service no longer returns, and wires
 * new entries to OnGenericsControllerPropertyChanged. That handler sets hasChanges and forwards
 * GenericsChanged. Save sends only entries whose State is not Unchanged, then calls ClearData and
 * resets hasChanges.
 */
using System;
using System.Collections.Generic;
using Prime.Common;
using Prime.DataObjects;
using Prime.Entities;
using Prime.ServiceContracts;

namespace Prime.Controller
{
    public class GenericsController
    {
        #region declarations

        private readonly GenericForms formType;
        private readonly IGenericPropertyValueService service;
        /// <summary>
        /// Set by any entry's change event. It is reset only by Save, and only on success or when
        /// nothing needs sending. GetGenericData never resets it.
        /// </summary>
        private bool hasChanges;

        /// <summary>
        /// Keys are strings, for example Id 5 with PropertyId 3 gives "5;3". Ordering is by text,
        /// so "10;1" sorts before "5;3".
        /// </summary>
        private SortedList<string, GenericPropertyValue> propertyValues;

        #endregion

        #region constructor
        public GenericsController(IGenericPropertyValueService service, GenericForms formType)
        {
            this.service = service;
            this.formType = formType;
        }

        #endregion

        #region public methods

        /// <summary>
        /// Save the generic data
        /// </summary>
        public bool Save(object valueId)
        {
            List<GenericPropertyValueData> updated = new List<GenericPropertyValueData>();
            List<GenericPropertyValueData> added = new List<GenericPropertyValueData>();

            for (int i = 0; i < PropertyValues.Count; i++)
            {
                if (PropertyValues.Values[i].State == EntityState.Unchanged)
                {
                    continue;
                }

                // The clone's Id is overwritten with valueId, so every sent row is stored under
                // the caller's id, whatever Id the entry was loaded with.
                GenericPropertyValueData genericPropertyValueData = PropertyValues.Values[i].Clone();
                genericPropertyValueData.Id = valueId;

                // Only New entries count as added. Every other state except Unchanged goes to the
                // updated list.
                if (PropertyValues.Values[i].State == EntityState.New)
                {
                    added.Add(genericPropertyValueData);
                }
                else
                {
                    updated.Add(genericPropertyValueData);
                }
            }

            // The service is called only if at least one entry changed.
            if (added.Count > 0 || updated.Count > 0)
            {
                bool result = service.UpdateValues((int)formType, updated, added);
                // On failure nothing is cleared, so the entries keep their states and a later Save
                // sends them again, and HasChanges stays true.
                if (result)
                {
                    ClearData();
                    hasChanges = false;
                }
                return result;
            }

            // With nothing to send, the data is still cleared and the flag reset, and the call
            // reports success.
            ClearData();
            hasChanges = false;
            return true;

        }

        /// <summary>
        /// Clear generic data
        /// </summary>
        public void ClearData()
        {
            for (int i = 0; i < PropertyValues.Count; i++)
            {
                // An entry whose Value is non-null but IsEmpty reports empty is set to null. This
                // happens before AcceptChanges, so the null is part of the accepted state.
                if (PropertyValues.Values[i].Value != null && PropertyValues.Values[i].IsEmpty())
                {
                    PropertyValues.Values[i].Value = null;
                }
                PropertyValues.Values[i].AcceptChanges();
            }
        }

        /// <summary>
        /// Gets the generic values
        /// </summary>
        /// <param name="valueId">The value id</param>
        public void GetGenericData(object valueId)
        {
            // The list is only ever created here.
            if (PropertyValues == null)
            {
                propertyValues = new SortedList<string, GenericPropertyValue>();
            }

            // A null valueId skips the service call, which leaves the list as it is or empty on
            // the first call.
            if (valueId != null)
            {
                IList<GenericPropertyValueData> list = service.GetByFormIdAndValueId((int)formType, valueId);

                for (int i = 0; i < list.Count; i++)
                {
                    if (PropertyValues != null)
                    {
                        // An existing entry is updated in place and keeps its single event
                        // subscription. Only newly added entries are subscribed.
                        if (PropertyValues.ContainsKey(list[i].Id + ";" + list[i].PropertyId))
                        {
                            PropertyValues[list[i].Id + ";" + list[i].PropertyId].Value = list[i].PropertyValue;
                            PropertyValues[list[i].Id + ";" + list[i].PropertyId].Type = list[i].PropertyType;
                            PropertyValues[list[i].Id + ";" + list[i].PropertyId].AddOnValue = list[i].PropertyValueAddition;
                        }
                        else
                        {
                            PropertyValues.Add(list[i].Id + ";" + list[i].PropertyId, new GenericPropertyValue(list[i]));
                            PropertyValues[list[i].Id + ";" + list[i].PropertyId].PropertyChanged += OnGenericsControllerPropertyChanged;
                        }
                    }
                }

                // Remove the property-values that are no longer available in the values
                List<string> removeKeys = new List<string>();
                if (PropertyValues != null)
                {
                    // Each key is checked against every returned row. Keys are collected first and
                    // removed after the loop, because removing inside this index loop would shift
                    // the entries being scanned.
                    for (int i = 0; i < PropertyValues.Count; i++)
                    {
                        bool keyFound = false;
                        for (int j = 0; j < list.Count; j++)
                        {
                            if (list[j].Id + ";" + list[j].PropertyId == PropertyValues.Keys[i])
                            {
                                keyFound = true;
                                break;
                            }
                        }

                        if (!keyFound)
                        {
                            removeKeys.Add(PropertyValues.Keys[i]);
                        }
                    }

                    foreach (string key in removeKeys)
                    {
                        PropertyValues.Remove(key);
                    }
                }

                // Runs after the merge and removal, so freshly loaded values become the accepted
                // baseline.
                ClearData();
            }
        }

        #endregion

        #region public properties

        /// <summary>
        /// Indicates if the generic information has changes
        /// </summary>
        public bool HasChanges
        {
            get
            {
                return hasChanges;
            }
        }

        /// <summary>
        /// Gets the generic property values
        /// </summary>
        public SortedList<string, GenericPropertyValue> PropertyValues
        {
            get
            {
                return propertyValues;
            }
        }

        #endregion

        #region events

        public event EventHandler GenericsChanged;

        #endregion

        #region private methods

        /// <summary>
        /// Raised after a change to the generic property values was raised
        /// </summary>
        private void OnGenericsControllerPropertyChanged(object sender, EventArgs e)
        {
            hasChanges = true;
            if (GenericsChanged != null)
            {
                // The event is forwarded with the changed entry as sender, not the controller.
                GenericsChanged(sender, e);
            }
        }

        #endregion

    }
}
