/*
 * Filters cached customers, projects or project tasks by a case-insensitive substring match and an
 * active/inactive filter, choosing the source by SearchType. Callers set SearchType, SearchString,
 * ProjectNumberSearchString and SearchActive, call Search, and then read the result list for that
 * type. Search recreates all three result lists on every call, so only the list for the chosen
 * type is filled. Customer and project searches walk id lists from the admin structure and resolve
 * each id through its cache. Task search first refreshes the task cache and keeps only tasks whose
 * project is in ActualProjectsResponsible.
 */
using Prime.Client.Caching;
using Prime.Client.WebService;
using Infragistics.Windows.DataPresenter;
using Prime.Common;
using Prime.DataObjects;
using Prime.Messaging;

namespace Prime.Client.Controller
{
    using System;
    using System.Collections.Generic;

    public class ProjectSearchController
    {
        public List<CustomerData> CustomerResults { get; set; }
        /// <summary>
        /// Used only by the project search, where an empty string turns off matching on the project
        /// number.
        /// </summary>
        public string ProjectNumberSearchString { get; set; }
        public List<ProjectData> ProjectResults { get; set; }
        public List<ProjectTaskData> ProjectTaskResults { get; set; }
        /// <summary>
        /// Must not be null, because ToLower is called on it. For customers an empty string matches
        /// every name, since Contains("") is true. For projects and tasks an empty string turns off
        /// name matching.
        /// </summary>
        public string SearchString { get; set; }
        public SearchActive SearchActive { get; set; }
        public ProjectOrCustomerSearchType SearchType { get; set; }

        public void Search()
        {
            // New lists on every call, so results from an earlier search of a different type do
            // not remain.
            this.CustomerResults = new List<CustomerData>();
            this.ProjectResults = new List<ProjectData>();
            this.ProjectTaskResults = new List<ProjectTaskData>();

            switch (this.SearchType)
            {
                case ProjectOrCustomerSearchType.Customer:
                    foreach (var customerList in CacheManager.Instance.AdminStructure.GetCustomersByCategory(true).Values)
                    {
                        foreach (int customerId in customerList)
                        {
                            CustomerData currCustomer = CacheManager.Instance.CustomerCache.Get(customerId);

                            // Hidden customers are skipped, and lowering both sides makes the
                            // match case-insensitive: "mül" finds "Müller GmbH".
                            if (!currCustomer.IsHidden && currCustomer.Name.ToLower().Contains(this.SearchString.ToLower()))
                            {

                                // Both lets every customer through, Active needs ItemActive to be
                                // true, and Inactive needs it to be false.
                                if (this.SearchActive == SearchActive.Both || 
                                    (currCustomer.ItemActive && this.SearchActive == SearchActive.Active) || 
                                    (!currCustomer.ItemActive && this.SearchActive == SearchActive.Inactive))
                                {
                                    this.CustomerResults.Add(currCustomer);
                                }
                            }
                        }
                    }
                    break;
                case ProjectOrCustomerSearchType.Project:
                    foreach (var projectList in CacheManager.Instance.AdminStructure.GetProjectsByCustomer(true).Values)
                    {
                        foreach (int currProject in projectList)
                        {
                            var currProjData = CacheManager.Instance.ProjectCache.Get(currProject);

                            // A project matches on its name or on its number, and each test is off
                            // when its search string is empty. A null Number counts as empty.
                            // Example: SearchString "" and ProjectNumberSearchString "12" match
                            // Number "P-120" by number alone.
                            if (!currProjData.IsHidden && ((this.SearchString != string.Empty && currProjData.Name.ToLower().Contains(this.SearchString.ToLower())) ||
                                (this.ProjectNumberSearchString != string.Empty && (currProjData.Number ?? string.Empty).ToLower().Contains(this.ProjectNumberSearchString.ToLower()))))
                            {
                                if (this.SearchActive == SearchActive.Both || 
                                    (currProjData.IsActive && this.SearchActive == SearchActive.Active) || 
                                    (!currProjData.IsActive && this.SearchActive == SearchActive.Inactive))
                                {
                                    this.ProjectResults.Add(currProjData);
                                }
                            }
                        }
                    }
                    break;
                case ProjectOrCustomerSearchType.ProjectTask:
                    // The task cache is refreshed before it is read, so this search sees current
                    // tasks rather than earlier cached ones.
                    CacheManager.Instance.ProjectTaskCache.Refresh();
                    foreach (var item in CacheManager.Instance.ProjectTaskCache.GetAll())
                    {
                        // Only tasks belonging to projects in ActualProjectsResponsible are
                        // considered.
                        if (CacheManager.Instance.AdminStructure.ActualProjectsResponsible.Contains(item.ProjectId))
                        {
                            var currProjData = CacheManager.Instance.ProjectCache.Get(item.ProjectId);
                            // Unlike the project search, an empty SearchString returns no tasks at
                            // all.
                            if (!currProjData.IsHidden && this.SearchString != string.Empty && item.Name.ToLower().Contains(this.SearchString.ToLower()))
                            {
                                if (this.SearchActive == SearchActive.Both || 
                                    (currProjData.IsActive && this.SearchActive == SearchActive.Active) || 
                                    (!currProjData.IsActive && this.SearchActive == SearchActive.Inactive))
                                {
                                    // Both the parent project's IsActive and the task's Active
                                    // value must fit the filter. Active greater than 0 counts as
                                    // active, and 0 counts as inactive.
                                    if (this.SearchActive == SearchActive.Both || 
                                        (item.Active > 0 && this.SearchActive == SearchActive.Active) || 
                                        (item.Active == 0 && this.SearchActive == SearchActive.Inactive))
                                    {
                                        this.ProjectTaskResults.Add(item);

                                        // Stops once the count passes 1000, so the list holds at
                                        // most 1001 tasks and the remaining tasks are not
                                        // examined.
                                        if (this.ProjectTaskResults.Count > 1000)
                                        {
                                            return;
                                        }
                                    }
                                }

                            }
                        }
                    }
                    break;
            }
        }
    }
}
