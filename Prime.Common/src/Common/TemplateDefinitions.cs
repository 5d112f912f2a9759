/*
 * Builds static default data for templates in three layers, each created on first read of its
 * Items property and then cached. TemplateItemBaseFields.Items is the catalog of item definitions
 * keyed by TemplateItemBaseKey. TemplateItemFields.Items builds per-template item settings and
 * looks up each item's base Id in that catalog, so reading it also builds the catalog.
 * DefaultTemplates.Items wraps the Resource settings in a TemplateItemList and a Template entity,
 * and reading it triggers both earlier layers. Each property has a setter that replaces its cache
 * outright, and TemplateItemList compares and merges item sets.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Xml.Serialization;
using Prime.DataObjects;
using Prime.Entities;

namespace Prime.Common
{
    /// <summary>
    /// Static container grouping the template enums, the default catalogs and the TemplateItemList
    /// type used as a template's item payload.
    /// </summary>
    public static class TemplateDefinitions
    {
        /// <summary>
        /// Default item settings per template, giving check state, owner group, position, parent
        /// side and visibility for each base item.
        /// </summary>
        public static class TemplateItemFields
        {
            /// <summary>
            /// Stays null until the first read of Items or an assignment through the setter; a null
            /// value makes the next read build it again.
            /// </summary>
            private static Dictionary<Templates, Dictionary<TemplateItemBaseKey, TemplateItem>> items;

            public static Dictionary<Templates, Dictionary<TemplateItemBaseKey, TemplateItem>> Items
            {
                get
                {
                    // Built only when the cache is null, so later reads return the same dictionary
                    // instance and callers that change it change the shared defaults.
                    if (items == null)
                    {
                        // The outer map is keyed by Templates, and the Resource inner dictionary
                        // must be added before any AddItem call, because AddItem indexes
                        // newItems[template] and would throw KeyNotFoundException otherwise.
                        items = new Dictionary<Templates, Dictionary<TemplateItemBaseKey, TemplateItem>>();

                        // Resource

                        items.Add(Templates.Resource, new Dictionary<TemplateItemBaseKey, TemplateItem>());

                        // Arguments after the key are: checked, owner group, position within that
                        // group, parent side and visible. The first AddItem call reads
                        // TemplateItemBaseFields.Items, which builds the catalog if needed. Adding
                        // a key already in the inner dictionary throws ArgumentException from
                        // Dictionary.Add.
                        AddItem(items, Templates.Resource, TemplateItemBaseKey.ResourceColumnSumTimeRange, true, "Columns", 0, "Links", true);              // sum 
                        AddItem(items, Templates.Resource, TemplateItemBaseKey.ResourceColumnWorkTime, true, "Columns", 2, "Links", true);                  // verfuegbare arbeitszeit 
                        AddItem(items, Templates.Resource, TemplateItemBaseKey.ResourceColumnSumToStart, true, "Columns", 3, "Links", true);                // summe zu start Abgleich Vergangenheit
                        AddItem(items, Templates.Resource, TemplateItemBaseKey.ResourceColumnBookedTime, true, "Columns", 4, "Links", true);                // gebuchte zeit in angezeigten zeitraum in vergangenheit
                        AddItem(items, Templates.Resource, TemplateItemBaseKey.ResourceColumnUnusedHolidays, true, "Columns", 5, "Links", true);            // nicht verplante urlaubstage
                        AddItem(items, Templates.Resource, TemplateItemBaseKey.ResourceColumnAdditionalInformation, true, "Columns", 6, "Links", true);      // Infoicons

                        // Column entries under "Rechts" form a separate positional group from
                        // those under "Links", so both groups can start at position 0.
                        AddItem(items, Templates.Resource, TemplateItemBaseKey.ResourceColumnHasReservations, true, "Columns", 0, "Rechts", true);            // vorhandene reservierungen
                        AddItem(items, Templates.Resource, TemplateItemBaseKey.ResourceColumnSumToEnd, true, "Columns", 1, "Rechts", true);                   // Summe Zuweisung bb
                        AddItem(items, Templates.Resource, TemplateItemBaseKey.ResourceColumnRest, true, "Columns", 2, "Rechts", true);                      // Soll Plan Projektende bb
                        AddItem(items, Templates.Resource, TemplateItemBaseKey.ResourceColumnTotal, true, "Columns", 3, "Rechts", true);                      // gesamt anzeigezeitraum und komplett

                        AddItem(items, Templates.Resource, TemplateItemBaseKey.ResourceColumnProposalUser, true, "Columns", 0, "Rechts", true);                      // antragssteller
                        AddItem(items, Templates.Resource, TemplateItemBaseKey.ResourceColumnProposalComment, true, "Columns", 1, "Rechts", true);                      // Kommentar
                        AddItem(items, Templates.Resource, TemplateItemBaseKey.ResourceColumnAdditionalReservation, true, "Columns", 2, "Rechts", true);                      // restzuweisung aus otfr reservierung


                        // Row entries have no parent side, so the empty string is passed; their
                        // order comes only from the position argument.
                        AddItem(items, Templates.Resource, TemplateItemBaseKey.ResourceRowDemandBookingsTotal, true, "Rows", 0, string.Empty, true);                                       // Bedarfsbuchungen gesamt
                        AddItem(items, Templates.Resource, TemplateItemBaseKey.ResourceRowDemandProposal, true, "Rows", 1, string.Empty, true);                                             // Bedarfsantrag
                        AddItem(items, Templates.Resource, TemplateItemBaseKey.ResourceRowTaskPlanning, true, "Rows", 3, string.Empty, true);                                            // Vorgangsplanung
                        AddItem(items, Templates.Resource, TemplateItemBaseKey.ResourceRowTimeBookings, true, "Rows", 4, string.Empty, true);                                            // Zeitbuchungen

                        // Of the two combo settings, the demand entry is checked by default and
                        // the time-bookings entry is not.
                        AddItem(items, Templates.Resource, TemplateItemBaseKey.ResourceCommonSettingShowAvailableTimesFromDemand, true, "CommonComboSettings", 0, string.Empty, true);        // available working time from demand booking
                        AddItem(items, Templates.Resource, TemplateItemBaseKey.ResourceCommonSettingShowAvailableTimesFromTimeBookings, false, "CommonComboSettings", 1, string.Empty, true);    // available working time from normal booking

                        // Plain settings are all checked by default; the rest-from-plan entry sits
                        // at position 6 in this group.
                        AddItem(items, Templates.Resource, TemplateItemBaseKey.ResourceCommonSettingShowBranch, true, "CommonSettings", 0, string.Empty, true);                          // Show branches
                        AddItem(items, Templates.Resource, TemplateItemBaseKey.ResourceCommonSettingShowDepartment, true, "CommonSettings", 1, string.Empty, true);                       // Show departments
                        AddItem(items, Templates.Resource, TemplateItemBaseKey.ResourceCommonSettingShowRestFromPlan, true, "CommonSettings", 6, string.Empty, true);                    // Restaufwendungen aus Buchungen statt Plan

                        // Of the three employee-selection entries, only the Free entry is checked
                        // by default; Assignments and Reservation start unchecked.
                        AddItem(items, Templates.Resource, TemplateItemBaseKey.ResourceCommonSettingEmployeeSelectionAfterProjectSelectionFree, true, "CommonComboEmployeeSelectionSettings", 7, string.Empty, true);         // Employee can free pick after project change
                        AddItem(items, Templates.Resource, TemplateItemBaseKey.ResourceCommonSettingEmployeeSelectionAfterProjectSelectionAssignments, false, "CommonComboEmployeeSelectionSettings", 8, string.Empty, true);   // Employee comes from assignments after project change
                        AddItem(items, Templates.Resource, TemplateItemBaseKey.ResourceCommonSettingEmployeeSelectionAfterProjectSelectionReservation, false, "CommonComboEmployeeSelectionSettings", 9, string.Empty, true); // Employee comes from additional reservation after project change
                    }

                    return items;
                }

                // Replaces the whole map; a TemplateItemList already built from the old map keeps
                // referencing the old inner dictionary.
                set
                {
                    items = value;
                }
            }

            /// <summary>
            /// Creates one TemplateItem and inserts it under itemBaseKey in the inner dictionary
            /// for template. BaseTemplateItemId is looked up in the catalog, so a key with no
            /// catalog entry throws KeyNotFoundException. Because the catalog is keyed by its
            /// entries' Id cast to the enum, this Id equals the key's numeric value, e.g. 1002 for
            /// ResourceColumnWorkTime.
            /// </summary>
            private static void AddItem(Dictionary<Templates, Dictionary<TemplateItemBaseKey, TemplateItem>> newItems, Templates template, TemplateItemBaseKey itemBaseKey,
                 bool isChecked, string owner, int position, string parent, bool visible)
            {
                newItems[template].Add(itemBaseKey, new TemplateItem(new TemplateItemData
                {
                    BaseTemplateItemId = TemplateItemBaseFields.Items[itemBaseKey].Id,
                    IsChecked = isChecked,
                    Owner = owner,
                    Position = position,
                    TemplateId = Guid.Empty,
                    Parent = parent,
                    Visible = visible
                }));
            }
        }

        /// <summary>
        /// Catalog of item definitions: each entry is built from its key plus three strings and is
        /// keyed by its own Id.
        /// </summary>
        public static class TemplateItemBaseFields
        {
            private static Dictionary<TemplateItemBaseKey, TemplateItemBaseData> items;

            public static Dictionary<TemplateItemBaseKey, TemplateItemBaseData> Items
            {
                get
                {
                    if (items == null)
                    {
                        // Entries go into a list first and are indexed into the dictionary
                        // afterwards, so their order here affects only insertion order, not
                        // lookup.
                        List<TemplateItemBaseData> list = new List<TemplateItemBaseData>();

                        // Columns declaration
                        list.Add(new TemplateItemBaseData(TemplateItemBaseKey.ResourceColumnSumTimeRange, "SumTimeRange", "Plan", "Planaufwand in angezeigtem Zeitraum"));
                        list.Add(new TemplateItemBaseData(TemplateItemBaseKey.ResourceColumnWorkTime, "WorkTime", "AZ", "Verfügbare Arbeitszeit (abzgl. Abwesenheiten)"));
                        list.Add(new TemplateItemBaseData(TemplateItemBaseKey.ResourceColumnSumToStart, "SumToStart", "Soll Plan", "Soll (Plan) letzte Planung - Historisch"));
                        list.Add(new TemplateItemBaseData(TemplateItemBaseKey.ResourceColumnBookedTime, "BookedTime", "Ist xx.xx", "Ist (Buchungen) bis letzten Planungsstand"));
                        list.Add(new TemplateItemBaseData(TemplateItemBaseKey.ResourceColumnUnusedHolidays, "UnusedHolidays", "n.v.U. (PT)", "Nicht verplanter Urlaubsanspruch"));
                        list.Add(new TemplateItemBaseData(TemplateItemBaseKey.ResourceColumnAdditionalInformation, "AdditionalInformation", "AI", "Antragsinformationen"));
                        list.Add(new TemplateItemBaseData(TemplateItemBaseKey.ResourceColumnSumToEnd, "SumToEnd", "Soll (Aktuell)", "Summe der Planungen auf das Projekt"));
                        list.Add(new TemplateItemBaseData(TemplateItemBaseKey.ResourceColumnRest, "Rest", "Rest", "Rest"));
                        list.Add(new TemplateItemBaseData(TemplateItemBaseKey.ResourceColumnTotal, "Total", "Gesamt", "Gesamt"));
                        list.Add(new TemplateItemBaseData(TemplateItemBaseKey.ResourceColumnHasReservations, "HasReservations", ">", "Weitere Informationen"));
                        list.Add(new TemplateItemBaseData(TemplateItemBaseKey.ResourceColumnProposalUser, "ProposalUser", "Antragssteller", "Antragssteller der Reservierung (nur in Ansicht Reservierungen)"));
                        list.Add(new TemplateItemBaseData(TemplateItemBaseKey.ResourceColumnProposalComment, "ProposalComment", "Kommentar", "Kommentar zu Reservierung (nur in Ansicht Reservierungen)"));
                        list.Add(new TemplateItemBaseData(TemplateItemBaseKey.ResourceColumnAdditionalReservation, "AdditionalReservation", "Weiter Bedarf", "Weiterer Bedarf (nur in Ansicht Bedarfsanträge)"));

                        list.Add(new TemplateItemBaseData(TemplateItemBaseKey.ResourceRowDemandBookingsTotal, "ResourceRowDemandBookingsTotal", "Bedarfsbuchungen gesamt", "Bedarfsbuchungen gesamt"));
                        list.Add(new TemplateItemBaseData(TemplateItemBaseKey.ResourceRowDemandProposal, "ResourceRowDemandProposal", "Bedarfsanträge", "Bedarfsanträge"));
                        list.Add(new TemplateItemBaseData(TemplateItemBaseKey.ResourceRowTaskPlanning, "ResourceRowTaskPlanning", "Vorgangsplanung", "Vorgangsplanung"));
                        list.Add(new TemplateItemBaseData(TemplateItemBaseKey.ResourceRowTimeBookings, "ResourceRowTimeBookings", "Zeitbuchungen", "Zeitbuchungen"));

                        list.Add(new TemplateItemBaseData(TemplateItemBaseKey.ResourceCommonSettingShowBranch, "ResourceCommonSettingShowBranch", "Filialen anzeigen", "Filialen anzeigen"));
                        list.Add(new TemplateItemBaseData(TemplateItemBaseKey.ResourceCommonSettingShowDepartment, "ResourceCommonSettingShowDepartment", "Abteilungen anzeigen", "Abteilungen anzeigen"));

                        list.Add(new TemplateItemBaseData(TemplateItemBaseKey.ResourceCommonSettingShowAvailableTimesFromDemand, "ResourceCommonSettingShowAvailableTimesFromDemand", "Bedarfsanträge", "Bedarfsanträge"));
                        list.Add(new TemplateItemBaseData(TemplateItemBaseKey.ResourceCommonSettingShowAvailableTimesFromTimeBookings, "ResourceCommonSettingShowAvailableTimesFromTimeBookings", "Bedarfsbuchungen", "Bedarfsbuchungen"));
                        list.Add(new TemplateItemBaseData(TemplateItemBaseKey.ResourceCommonSettingEmployeeSelectionAfterProjectSelectionFree, "ResourceCommonSettingEmployeeSelectionAfterProjectSelectionFree", "Frei", "Mitarbeiter werden nach der Projektauswahl nicht übernommen"));
                        list.Add(new TemplateItemBaseData(TemplateItemBaseKey.ResourceCommonSettingEmployeeSelectionAfterProjectSelectionAssignments, "ResourceCommonSettingEmployeeSelectionAfterProjectSelectionAssignments", "Zuweisungen", "Mitarbeiter werden nach der Projektauswahl aus den Zuweisungen übernommen"));
                        list.Add(new TemplateItemBaseData(TemplateItemBaseKey.ResourceCommonSettingEmployeeSelectionAfterProjectSelectionReservation, "ResourceCommonSettingEmployeeSelectionAfterProjectSelectionReservation", "Anträge", "Mitarbeiter werden nach der Projektauswahl aus Tooltip: den Anträgen übernommen"));

                        list.Add(new TemplateItemBaseData(TemplateItemBaseKey.ResourceCommonSettingShowRestFromPlan, "ResourceCommonSettingShowRestFromPlan", "Restaufwendungen aus Buchungen statt Plan", "Restaufwendungen aus Buchungen statt Plan"));

                        // The field is assigned before the loop fills it, so the map is in place
                        // as soon as indexing begins.
                        items = new Dictionary<TemplateItemBaseKey, TemplateItemBaseData>();

                        // The dictionary key is the entry's Id cast back to TemplateItemBaseKey,
                        // so two entries with the same Id make Dictionary.Add throw
                        // ArgumentException.
                        foreach (var item in list)
                        {
                            items.Add((TemplateItemBaseKey)item.Id, item);
                        }
                    }

                    return items;
                }

                // Assigning replaces the catalog used by later AddItem calls; item settings
                // already built keep the BaseTemplateItemId values they copied.
                set
                {
                    items = value;
                }
            }
        }

        /// <summary>
        /// Numeric values are not contiguous, and each one becomes the Id of its catalog entry and
        /// the BaseTemplateItemId of its item settings, so changing a number changes the Id those
        /// objects carry.
        /// </summary>
        [DataContract, Serializable]
        public enum TemplateItemBaseKey
        {
            [XmlEnum, EnumMember]
            ResourceColumnSumTimeRange = 1000,
            [XmlEnum, EnumMember]
            ResourceColumnWorkTime = 1002,
            [XmlEnum, EnumMember]
            ResourceColumnSumToStart = 1003,
            [XmlEnum, EnumMember]
            ResourceColumnBookedTime = 1004,
            [XmlEnum, EnumMember]
            ResourceColumnUnusedHolidays = 1005,
            [XmlEnum, EnumMember]
            ResourceColumnAdditionalInformation = 1006,
            [XmlEnum, EnumMember]
            ResourceColumnHasReservations = 1007,
            [XmlEnum, EnumMember]
            ResourceColumnSumToEnd = 1008,
            [XmlEnum, EnumMember]
            ResourceColumnRest = 1009,
            [XmlEnum, EnumMember]
            ResourceColumnTotal = 1010,
            [XmlEnum, EnumMember]
            ResourceColumnProposalUser = 1011, // antragssteller for reservierung 
            [XmlEnum, EnumMember]
            ResourceColumnProposalComment = 1012, // Kommentar for reservierung 

            /// <summary>
            /// Declared among the columns but numbered after the settings block; its value alone
            /// decides its Id, not its position in the enum.
            /// </summary>
            [XmlEnum, EnumMember]
            ResourceColumnAdditionalReservation = 1029,   // restzuweisung

            /// <summary>
            /// Row keys continue the numbering after the column keys, skipping 1013 and 1017.
            /// </summary>
            [XmlEnum, EnumMember]
            ResourceRowDemandBookingsTotal = 1014,
            [XmlEnum, EnumMember]
            ResourceRowDemandProposal = 1015,
            [XmlEnum, EnumMember]
            ResourceRowTaskPlanning = 1016,
            [XmlEnum, EnumMember]
            ResourceRowTimeBookings = 1018,

            /// <summary>
            /// Setting keys start at 1019; 1021 to 1025 are not assigned to any member.
            /// </summary>
            [XmlEnum, EnumMember]
            ResourceCommonSettingShowAvailableTimesFromDemand = 1019,
            [XmlEnum, EnumMember]
            ResourceCommonSettingShowAvailableTimesFromTimeBookings = 1020,
            [XmlEnum, EnumMember]
            ResourceCommonSettingShowRestFromPlan = 1026,
            [XmlEnum, EnumMember]
            ResourceCommonSettingShowDepartment = 1027,
            [XmlEnum, EnumMember]
            ResourceCommonSettingShowBranch = 1028,

            [XmlEnum, EnumMember]
            ResourceCommonSettingEmployeeSelectionAfterProjectSelectionFree = 1030,
            [XmlEnum, EnumMember]
            ResourceCommonSettingEmployeeSelectionAfterProjectSelectionAssignments = 1031,
            [XmlEnum, EnumMember]
            ResourceCommonSettingEmployeeSelectionAfterProjectSelectionReservation = 1032,

        }

        /// <summary>
        /// Outer key of the template-level maps; Resource is its only member.
        /// </summary>
        [DataContract, Serializable]
        public enum Templates
        {
            [XmlEnum, EnumMember]
            Resource = 0
        }

        /// <summary>
        /// Item set for one template, keyed by base key; it serves as the TemplateItem payload of
        /// Template entities.
        /// </summary>
        [DataContract, Description("TemplateItemList")]
        public class TemplateItemList : IEquatable<TemplateItemList>, IUpdatable<TemplateItemList>
        {
            public Dictionary<TemplateItemBaseKey, TemplateItem> Data { get; set; }

            public TemplateItemList()
            {
                // Starts with an empty dictionary so Equals and Update can enumerate Data without
                // a null check.
                Data = new Dictionary<TemplateItemBaseKey, TemplateItem>();
            }

            /// <summary>
            /// Checks one direction only: every entry of this list must exist in other under the
            /// same key with an equal value, and extra entries in other are ignored. Example: this
            /// {A} against other {A, B} gives true, while the reverse gives false. With an empty
            /// Data the loop never runs, so the result is true even when other is null.
            /// </summary>
            public bool Equals(TemplateItemList other)
            {
                foreach (var o in Data)
                {
                    TemplateItem otherItem;
                    // The null test sits inside the loop, so a null other returns false only when
                    // this list has at least one entry.
                    if (other == null || !other.Data.TryGetValue(o.Key, out otherItem) || !o.Value.Equals(otherItem))
                    {
                        return false;
                    }
                }

                return true;
            }

            /// <summary>
            /// Merges values by matching TemplateItem Id, not by dictionary key, and calls
            /// TemplateItem.Update on each matching pair. Entries of item with no match are not
            /// added, and entries of this list with no match stay unchanged. Only the values are
            /// changed, so enumerating Data while updating is allowed. A null item throws
            /// NullReferenceException once this list has an entry.
            /// </summary>
            public void Update(TemplateItemList item)
            {
                foreach (var thisitem in this.Data)
                {
                    foreach (var newitem in item.Data)
                    {
                        if (newitem.Value.Id == thisitem.Value.Id)
                        {
                            thisitem.Value.Update(newitem.Value);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Default templates per Templates value; according to the property summary, these are the
        /// templates the template dialog can edit.
        /// </summary>
        public static class DefaultTemplates
        {
            /// <summary>
            /// Null until first read or an assignment through the setter, like the other caches in
            /// this class.
            /// </summary>
            private static Dictionary<Templates, Entities.Template<TemplateItemList>> items;

            /// <summary>
            /// List of Standard Templates available. These are the ones that are able to edit via Template Dialog
            /// </summary>
            public static Dictionary<Templates, Entities.Template<TemplateItemList>> Items
            {
                get
                {
                    if (items == null)
                    {
                        // Reading this builds TemplateItemFields.Items, which in turn builds
                        // TemplateItemBaseFields.Items if needed.
                        items = new Dictionary<Templates, Entities.Template<TemplateItemList>>();

                        // Resource

                        var template = new Entities.Template<TemplateItemList> // standard
                        {
                            Id = new Guid("{00000000-0000-0000-0000-000000000000}"),
                            Name = "Standard",
                            TemplateType = "ResourcePlanning",
                            UserId = null
                        };

                        // Data is the same dictionary instance held in TemplateItemFields.Items,
                        // not a copy, so changes made through this template also appear in
                        // TemplateItemFields.Items and the reverse.
                        template.TemplateItem = new TemplateItemList()
                        {
                            Data = TemplateItemFields.Items[Templates.Resource]
                        };

                        // Only the Resource template is registered; looking up any other Templates
                        // value would throw KeyNotFoundException.
                        items.Add(Templates.Resource, template);
                    }

                    return items;
                }

                // Assigning replaces the template map but leaves TemplateItemFields.Items
                // untouched, including the inner dictionary the old template shared.
                set
                {
                    items = value;
                }
            }
        }
    }
}
