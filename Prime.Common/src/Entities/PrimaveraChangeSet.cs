/*
 * Collects the Primavera records gathered for one change set (activities, WBS units, resource
 * assignments, projects, financial periods, employees and contracts) and indexes most of them
 * several ways: a flat list, a dictionary by record Id and, for activities, WBS units and resource
 * assignments, a per-project container keyed by ProjectId. The Add methods keep those views in
 * step. CreateProjectTaskChangeSet ties the set to another change set's guid and to a task
 * project, and prepares that project's containers. TaskOrderWbsUnitsByParentId then reorders one
 * project's WBS list so every unit comes after its parent.
 */
using Prime.DataObjects;
using System;
using System.Collections.Generic;

namespace Prime.Entities
{
    public class PrimaveraChangeSet
    {
        public Dictionary<int, EmployeeData> employees;
        public Dictionary<int, EmployeeContractSettingsData> contracts;

        /// <summary>
        /// Stamps Data with a fresh guid, the local creation time, the user and the optional Prime
        /// project id, and starts every collection empty so the Add methods and lookups never meet
        /// a null container.
        /// </summary>
        public PrimaveraChangeSet(int? primeProjectId, int userId) { // constructor
            Data = new PrimaveraChangeSetData()
            {
                Guid = Guid.NewGuid(),
                Created = DateTime.Now,
                UserId = userId,
                PrimeProjectId = primeProjectId
            };

            Activities = new List<PrimaveraActivityData>();
            ActivityDict = new Dictionary<int, PrimaveraActivityData>();
            ProjectActivityDict = new Dictionary<int, Dictionary<int, PrimaveraActivityData>>();
            WbsUnits = new List<PrimaveraWorkBreakdownStructureData>();
            WorkBreakDownStructureDict = new Dictionary<int, PrimaveraWorkBreakdownStructureData>();
            ProjectWorkBreakDownStructureDict = new Dictionary<int, List<PrimaveraWorkBreakdownStructureData>>();
            ResourceAssignments = new List<PrimaveraResourceAssignmentData>();
            ResourceAssigmentDict = new Dictionary<int, PrimaveraResourceAssignmentData>();
            ProjectResourceAssigmentDict = new Dictionary<int, Dictionary<int, PrimaveraResourceAssignmentData>>();
            Projects = new List<PrimaveraProjectData>();
            ProjectMappings = new Dictionary<int, PrimaveraProjectMappingData>();
            FinancialPeriods = new List<PrimaveraFinancialPeriodData>();
            FinancialPeriodDict = new Dictionary<int, PrimaveraFinancialPeriodData>();
            employees = new Dictionary<int, EmployeeData>();
            contracts = new Dictionary<int, EmployeeContractSettingsData>();
        }
        
        public List<PrimaveraActivityData> Activities { get; set; } //Activity
        public Dictionary<int, PrimaveraActivityData> ActivityDict { get; set; }
        public Dictionary<int, Dictionary<int, PrimaveraActivityData>> ProjectActivityDict { get; set; }

        /// <summary>
        /// The lists with private setters keep the instances created in the constructor, while the
        /// dictionaries have public setters and can be replaced by callers.
        /// </summary>
        public List<PrimaveraWorkBreakdownStructureData> WbsUnits { get; private set; }
        public Dictionary<int, PrimaveraWorkBreakdownStructureData> WorkBreakDownStructureDict { get; set; }
        /// <summary>
        /// Per-project WBS units are held in a list rather than a dictionary because their order
        /// matters: TaskOrderWbsUnitsByParentId rewrites it parent-first.
        /// </summary>
        public Dictionary<int, List<PrimaveraWorkBreakdownStructureData>> ProjectWorkBreakDownStructureDict { get; set; }

        public List<PrimaveraResourceAssignmentData> ResourceAssignments { get; private set; } 
        public Dictionary<int, PrimaveraResourceAssignmentData> ResourceAssigmentDict { get; set; }
        public Dictionary<int, Dictionary<int, PrimaveraResourceAssignmentData>> ProjectResourceAssigmentDict { get; set; }

        public List<PrimaveraProjectData> Projects { get; private set; }
        public Dictionary<int, PrimaveraProjectMappingData> ProjectMappings { get; set; }
        
        public List<PrimaveraFinancialPeriodData> FinancialPeriods { get; private set; }
        public Dictionary<int, PrimaveraFinancialPeriodData> FinancialPeriodDict { get; set; }
        public PrimaveraChangeSetData Data { get; set; }
        public int? PrimaveraProjectId { get { return Data.PrimeProjectId; } }
        public PrimeSettingsData PrimeSettings { get; set; }
        public PrimaveraProjectData TaskPrimaveraProjectData{ get; set; }
        public string ProjectCode { get; set; }

        public Guid Guid { get { return Data.Guid; } }

        public int UserId { get { return Data.UserId; } }

        /// <summary>
        /// Records the other change set's Guid as ChangeSetGuid and stores the task project, then
        /// adds empty WBS, activity and resource-assignment containers for its Id only where none
        /// exist, so containers already filled by the Add methods are kept and later lookups by
        /// TaskPrimaveraProjectId find a key.
        /// </summary>
        public void CreateProjectTaskChangeSet(PrimaveraChangeSet changeSet, PrimaveraProjectData taskPrimaveraProjectData)
        {
            ChangeSetGuid = changeSet.Guid;
            TaskPrimaveraProjectData = taskPrimaveraProjectData;
            if (!ProjectWorkBreakDownStructureDict.ContainsKey(TaskPrimaveraProjectData.Id))
            {
                ProjectWorkBreakDownStructureDict.Add(TaskPrimaveraProjectData.Id, new List<PrimaveraWorkBreakdownStructureData>());
            }
            if (!ProjectActivityDict.ContainsKey(TaskPrimaveraProjectData.Id))
            {
                ProjectActivityDict.Add(TaskPrimaveraProjectData.Id, new Dictionary<int, PrimaveraActivityData>());
            }
            if (!ProjectResourceAssigmentDict.ContainsKey(TaskPrimaveraProjectData.Id))
            {
                ProjectResourceAssigmentDict.Add(TaskPrimaveraProjectData.Id, new Dictionary<int, PrimaveraResourceAssignmentData>());
            }
        }

        public Guid ChangeSetGuid { get; private set; }

        /// <summary>
        /// Throws NullReferenceException until TaskPrimaveraProjectData has been supplied, normally
        /// by CreateProjectTaskChangeSet.
        /// </summary>
        public int TaskPrimaveraProjectId => TaskPrimaveraProjectData.Id;


        /// <summary>
        /// Moves units one at a time from the project's list into a new list, each time taking the
        /// first remaining unit whose ParentId matches no remaining unit's Id, so parents precede
        /// children. Example: stored order C(id 3, parent 2), B(id 2, parent 1), A(id 1, parent 0)
        /// yields A first because id 0 is absent, then B once A is gone, then C. A parent cycle, or
        /// a unit naming itself as parent, leaves no candidate and raises the exception. An unknown
        /// projectId throws KeyNotFoundException, and the flat WbsUnits list keeps its order.
        /// </summary>
        public void TaskOrderWbsUnitsByParentId(int projectId)
        {
            List<PrimaveraWorkBreakdownStructureData> localWbsUnits = new List<PrimaveraWorkBreakdownStructureData>(ProjectWorkBreakDownStructureDict[projectId].Count);

            //As long as there are WBS units in WbsUnits
            while (ProjectWorkBreakDownStructureDict[projectId].Count > 0)
            {
                //Get the next wbs unit without parent dependency
                int indexOfWbsUnitWithoutParent = TaskGetNextIndexOfWbsUnitWithoutParent(projectId);
                if (indexOfWbsUnitWithoutParent == -1)
                {
                    //There isn't a WBS unit without parent dependency --> throw exception
                    throw new Exception("No wbs units without parent dependency.");
                }

                //Add the next WBS unit to the local wbsUnits
                localWbsUnits.Add(ProjectWorkBreakDownStructureDict[projectId][indexOfWbsUnitWithoutParent]);
                // Removing the placed unit is what lets its children qualify on the next pass,
                // since their parent is no longer among the remaining units; it also makes the
                // loop end.
                ProjectWorkBreakDownStructureDict[projectId].RemoveAt(indexOfWbsUnitWithoutParent);
            }

            //Overwrite local WbsUnits in change set
            ProjectWorkBreakDownStructureDict[projectId] = localWbsUnits;
        }

        /// <summary>
        /// Returns the index of the first unit whose parent is absent from the project's current
        /// list, or -1 when the project has no list or every unit's parent is present.
        /// </summary>
        private int TaskGetNextIndexOfWbsUnitWithoutParent(int projectId)
        {
            if(ProjectWorkBreakDownStructureDict.ContainsKey(projectId))
            { 
                //Iterate through WBS units 
                for (int i = 0; i < ProjectWorkBreakDownStructureDict[projectId].Count; i++) 
                {
                    //If parent is not in the change set 
                    int indexOfParent = TaskGetWbsIndexInChangeSet(projectId, ProjectWorkBreakDownStructureDict[projectId][i].ParentId);
                    if (indexOfParent == -1)
                    {
                        //This element hasn't got a parent in the change set --> Return element
                        return i;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Linear search for a unit Id within one project's current list; -1 means not found, which
        /// the caller treats as the unit having no parent in the set.
        /// </summary>
        private int TaskGetWbsIndexInChangeSet(int projectId,int wbsId)
        {
            if (ProjectWorkBreakDownStructureDict.ContainsKey(projectId))
            {
                //Iterate through WBS units 
                for (int i = 0; i < ProjectWorkBreakDownStructureDict[projectId].Count; i++)
                {
                    //Compare parentId with ID of WBS unit in change set
                    if (ProjectWorkBreakDownStructureDict[projectId][i].Id == wbsId)
                    {
                        return i;
                    }
                }
            }
            //Parent ID was not found in change set --> return -1
            return -1;
        }

        /// <summary>
        /// Adds the activity to the flat list, the id dictionary and its project's dictionary,
        /// creating that dictionary on first use; a repeated activity Id makes Dictionary.Add throw
        /// ArgumentException.
        /// </summary>
        public void AddActivity(PrimaveraActivityData activity)
        {
            Activities.Add(activity);
            ActivityDict.Add(activity.Id, activity);

            if (!ProjectActivityDict.ContainsKey(activity.ProjectId))
            {
                ProjectActivityDict.Add(activity.ProjectId, new Dictionary<int, PrimaveraActivityData>());
            }

            ProjectActivityDict[activity.ProjectId].Add(activity.Id, activity);
        }

        /// <summary>
        /// A repeated Id throws ArgumentException from FinancialPeriodDict.Add.
        /// </summary>
        public void AddFinancialPeriod(PrimaveraFinancialPeriodData financialPeriod) {
            FinancialPeriods.Add(financialPeriod);
            FinancialPeriodDict.Add(financialPeriod.Id, financialPeriod);
        }

        /// <summary>
        /// Same three-way registration as AddActivity, except that the per-project container is a
        /// list, so the order of calls here is the order TaskOrderWbsUnitsByParentId starts from.
        /// </summary>
        public void AddWorkBreakDownStructure(PrimaveraWorkBreakdownStructureData workBreakDownStructure)
        {
            WbsUnits.Add(workBreakDownStructure);
            WorkBreakDownStructureDict.Add(workBreakDownStructure.Id, workBreakDownStructure);
            if (!ProjectWorkBreakDownStructureDict.ContainsKey(workBreakDownStructure.ProjectId))
            {
                ProjectWorkBreakDownStructureDict.Add(workBreakDownStructure.ProjectId, new List<PrimaveraWorkBreakdownStructureData>());
            }
            ProjectWorkBreakDownStructureDict[workBreakDownStructure.ProjectId].Add(workBreakDownStructure);
        }

        /// <summary>
        /// Registers the assignment in the flat list, by Id and under its ProjectId; a repeated Id
        /// throws ArgumentException.
        /// </summary>
        public void AddRessourceAssignment(PrimaveraResourceAssignmentData ressourceAssignment)
        {
            ResourceAssignments.Add(ressourceAssignment);
            ResourceAssigmentDict.Add(ressourceAssignment.Id, ressourceAssignment);
            if (!ProjectResourceAssigmentDict.ContainsKey(ressourceAssignment.ProjectId))
            {
                ProjectResourceAssigmentDict.Add(ressourceAssignment.ProjectId, new Dictionary<int, PrimaveraResourceAssignmentData>());
            }
            ProjectResourceAssigmentDict[ressourceAssignment.ProjectId].Add(ressourceAssignment.Id, ressourceAssignment);
        }
    }
}
