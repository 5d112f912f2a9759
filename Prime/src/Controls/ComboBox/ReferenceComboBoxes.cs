// ReferenceComboBoxes.cs

using Infragistics.Windows.Editors;

using Prime.Common;

using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows;
using System.Windows.Threading;
using System.Windows.Controls;
using Prime.Client.Caching;
using Prime.DataObjects;
using Prime.Client.Resources.ResourceHelper;
using Prime.Client.Tools;

namespace Prime.Client.Controls.ComboBox
{
    /// <summary>
    /// Creates and keeps one WPF XamComboEditor style per reference type, with a
    /// ComboBoxItemsProvider inside the style. Providers for StaticTypes take their items from the
    /// PrimeEnums tables. Providers for ReferenceCacheTypes take their items from the CacheManager
    /// lists. The first request for a type builds the provider and style on the application
    /// dispatcher and stores both, and later requests return the stored style. Cache-backed types
    /// are also recorded in IsRegistered, which lets UpdateAll reload each of their providers from
    /// its cache. All failures go to Globals.HandleException, and the public getters then return
    /// null.
    /// </summary>
    public static class ReferenceComboBoxes
    {
        private static readonly Dictionary<StaticTypes, Style> StaticComboBoxStyles = new Dictionary<StaticTypes, Style>();
        private static readonly Dictionary<StaticTypes, ComboBoxItemsProvider> StaticItemsProvider = new Dictionary<StaticTypes, ComboBoxItemsProvider>();
        private static readonly Dictionary<ReferenceCacheTypes, Style> ComboBoxStyles = new Dictionary<ReferenceCacheTypes, Style>();
        private static readonly Dictionary<ReferenceCacheTypes, ComboBoxItemsProvider> ItemsProvider = new Dictionary<ReferenceCacheTypes, ComboBoxItemsProvider>();
        /// <summary>
        /// Holds the cache-backed types whose style was requested, in the order of their first
        /// request. It is the list UpdateAll walks.
        /// </summary>
        private static readonly List<ReferenceCacheTypes> IsRegistered = new List<ReferenceCacheTypes>();

        public static Style GetComboBoxStyle(
            StaticTypes refType)
        {
            try
            {
                if (!StaticComboBoxStyles.ContainsKey(refType))
                {
                    // The provider and style are WPF dispatcher objects, so they are built through
                    // the application's dispatcher. The lookup after this call expects the entry
                    // to exist by then. If it does not, the dictionary indexer throws, and the
                    // catch block returns null.
                    DispatchHelper.Invoke(Application.Current.Dispatcher, new Action(() =>
                    {
                        // Enums found in IntValues get integer keys, and all other enums are read
                        // from StringValues. In both cases the Key becomes the stored value and
                        // the Value becomes the shown text.
                        if (PrimeEnums.IntValues.ContainsKey(refType))
                        {
                            StaticItemsProvider.Add(refType, new ComboBoxItemsProvider
                            {
                                ItemsSource = PrimeEnums.IntValues[refType],
                                DisplayMemberPath = "Value",
                                ValuePath = "Key"
                            });
                        }
                        else
                        {
                            StaticItemsProvider.Add(refType, new ComboBoxItemsProvider
                            {
                                ItemsSource = PrimeEnums.StringValues[refType],
                                DisplayMemberPath = "Value",
                                ValuePath = "Key"
                            });
                        }
                        // The style is built from the provider that was just stored, so each style
                        // shares its type's single provider instance.
                        StaticComboBoxStyles.Add(refType, GetComboboxStyle(StaticItemsProvider[refType]));
                    }), DispatcherPriority.SystemIdle);
                }

                return StaticComboBoxStyles[refType];
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
                return null;
            }
        }

        public static Style GetComboBoxStyle(
            ReferenceCacheTypes comboBoxType)
        {
            try
            {
                if (!ComboBoxStyles.ContainsKey(comboBoxType))
                {
                    DispatchHelper.Invoke(Application.Current.Dispatcher, new Action(() =>
                    {
                        // This switch chooses the display and value properties for each type.
                        // Employee, for example, shows Name and stores Id, while ActivityType
                        // stores Guid. An unlisted type throws, no entry is added, and the catch
                        // below returns null for it.
                        switch (comboBoxType)
                        {
                            case ReferenceCacheTypes.Branch:
                            case ReferenceCacheTypes.Department:
                            case ReferenceCacheTypes.Employee:
                            case ReferenceCacheTypes.Category:
                            case ReferenceCacheTypes.Customer:
                            case ReferenceCacheTypes.Project:
                            case ReferenceCacheTypes.PriceList:
                                AddProvider(comboBoxType, "Name", "Id");
                                break;
                            case ReferenceCacheTypes.UserReference:
                                AddProvider(comboBoxType, "UserName", "Id");
                                break;
                            case ReferenceCacheTypes.Federalstate:
                                AddProvider(comboBoxType, "Bundesland", "Id");
                                break;
                            case ReferenceCacheTypes.ActivityType:
                                AddProvider(comboBoxType, "Name", "Guid");
                                break;
                            case ReferenceCacheTypes.BudgetCostCentre:
                            case ReferenceCacheTypes.BudgetCostAccount:
                            case ReferenceCacheTypes.BudgetCostUnit:
                            case ReferenceCacheTypes.BudgetCostType:
                                AddProvider(comboBoxType, "Description", "Id");
                                break;
                            case ReferenceCacheTypes.ProjectPhase:
                                AddProvider(comboBoxType, "Bezeichnung", "Id");
                                break;
                            default:
                                throw new Exception("Cache: " + comboBoxType + " not Found");
                        }
                        // AddProvider handles its own errors, so a type is recorded here even when
                        // its provider or style could not be added.
                        IsRegistered.Add(comboBoxType);
                    }), DispatcherPriority.SystemIdle);
                }

                return ComboBoxStyles[comboBoxType];
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
                return null;
            }
        }

        public static void UpdateAll()
        {
            try
            {
                // GetCache runs on the calling thread, and the new list is handed to each
                // provider's own dispatcher. A lookup failure for any type ends the loop, so the
                // remaining types are not updated.
                foreach (ReferenceCacheTypes t in IsRegistered)
                    DispatchHelper.Invoke<ComboBoxItemsProvider, IEnumerable>(ItemsProvider[t].Dispatcher, new Action<ComboBoxItemsProvider, IEnumerable>(SetDataSource), ItemsProvider[t], GetCache(t), DispatcherPriority.SystemIdle);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }
        }

        private static Style GetComboboxStyle(
            ComboBoxItemsProvider provider)
        {
            try
            {
                // The new style is based on the shared "ComboBaseStyle" resource and only adds the
                // ItemsProvider setter. When building it fails, callers store the null result, so
                // later requests for that type keep returning null.
                var style = new Style(typeof(XamComboEditor), (Style)ResourceHelper.GetResource("ComboBaseStyle", null));
                style.Setters.Add(new Setter(XamComboEditor.ItemsProviderProperty, provider));
                return style;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
                return null;
            }
        }

        private static IEnumerable GetCache(
            ReferenceCacheTypes cacheType)
        {
            try
            {
                // Each type maps to the bindable list of its own CacheManager cache. An unlisted
                // type throws, which the catch turns into a null result.
                switch (cacheType)
                {
                    case ReferenceCacheTypes.Branch:
                        return CacheManager.Instance.BranchCacheInstance.GetBindableList();
                    case ReferenceCacheTypes.Department:
                        return CacheManager.Instance.DepartmentCacheInstance.GetBindableList();
                    case ReferenceCacheTypes.Employee:
                        return CacheManager.Instance.EmployeeCacheInstance.GetBindableList();
                    case ReferenceCacheTypes.UserReference:
                        return CacheManager.Instance.UserReferenceCacheInstance.GetBindableList();
                    case ReferenceCacheTypes.Category:
                        return CacheManager.Instance.CategoryCacheInstance.GetBindableList();
                    case ReferenceCacheTypes.Customer:
                        return CacheManager.Instance.CustomerCacheInstance.GetBindableList();
                    case ReferenceCacheTypes.Project:
                        return CacheManager.Instance.ProjectCacheInstance.GetBindableList();
                    case ReferenceCacheTypes.Federalstate:
                        return CacheManager.Instance.FederalStateCacheInstance.GetBindableList();
                    case ReferenceCacheTypes.ActivityType:
                        return CacheManager.Instance.ActivityTypeCacheInstance.GetBindableList();
                    case ReferenceCacheTypes.PriceList:
                        return CacheManager.Instance.PriceListCacheInstance.GetBindableList();
                    case ReferenceCacheTypes.ProjectPhase:
                        return CacheManager.Instance.ProjectPhaseCacheInstance.GetBindableList();
                    case ReferenceCacheTypes.BudgetCostAccount:
                        return CacheManager.Instance.CostAccountCacheInstance.GetBindableList();
                    case ReferenceCacheTypes.BudgetCostType:
                        return CacheManager.Instance.CostTypeCacheInstance.GetBindableList();
                    case ReferenceCacheTypes.BudgetCostUnit:
                        return CacheManager.Instance.CostUnitCacheInstance.GetBindableList();
                    case ReferenceCacheTypes.BudgetCostCentre:
                        return CacheManager.Instance.CostCentreCacheInstance.GetBindableList();
                    default:
                        throw new Exception("Cache: " + cacheType + " not Found");
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
                return null;
            }
        }

        private static void SetDataSource(
            ComboBoxItemsProvider comboBoxItemsProvider,
            object dataSource)
        {
            try
            {
                // dataSource arrives as object and is cast here. A value that is not an
                // IEnumerable is reported through HandleException instead of being assigned.
                comboBoxItemsProvider.ItemsSource = (IEnumerable)dataSource;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }
        }

        private static void AddProvider(
            ReferenceCacheTypes comboBoxType,
            string nameColumn,
            string idColumn)
        {
            try
            {
                // Dictionary.Add throws on a key that already exists, so a second call for the
                // same type is reported and changes nothing. The ContainsKey check in
                // GetComboBoxStyle normally prevents that second call.
                ItemsProvider.Add(comboBoxType, new ComboBoxItemsProvider
                {
                    ItemsSource = GetCache(comboBoxType),
                    DisplayMemberPath = nameColumn,
                    ValuePath = idColumn,
                });

                ComboBoxStyles.Add(comboBoxType, GetComboboxStyle(ItemsProvider[comboBoxType]));
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }
        }
    }
}
