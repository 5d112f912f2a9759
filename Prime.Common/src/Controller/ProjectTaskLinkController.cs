/*
 * Keeps the dependency links between the tasks of one project and mirrors them in two lookup maps:
 * one keyed by predecessor then successor, one keyed by successor then predecessor. Both
 * directions of a task can then be found without scanning the list. Adding and removing go through
 * private helpers that keep the list and both maps in step, and each public change reruns the
 * critical path calculation on the task controller. Removed links that are not new are queued so
 * GetBatchUpdate can send them as deletions with the new and modified links, and AcceptChanges
 * then empties that queue.
 */
namespace Prime.Controller
{
    using System;
    using System.Collections.Generic;

    using Prime.Common.Cpm;
    using Prime.Common.Collections;
    using Prime.DataObjects;
    using Prime.Entities.ProjectControlling;
    using Prime.Messaging.Binary;
    using Prime.Common;

    public class ProjectTaskLinkController
    {
        /// <summary>
        /// Master list of live links, read by Count, the indexer and GetBatchUpdate; the maps below
        /// must always hold the same pairs.
        /// </summary>
        private readonly IList<ProjectTaskLink> list;

        private readonly ProjectTaskControllerBase projectTaskController;

        /// <summary>
        /// Links removed since the last AcceptChanges that were not new, in removal order;
        /// GetBatchUpdate sends these as deletions.
        /// </summary>
        private List<ProjectTaskLink> deletedList;

        /// <summary>
        /// Pair index over deletedList so the same predecessor/successor pair is queued for
        /// deletion only once.
        /// </summary>
        private DictionaryEx<Guid, Guid, ProjectTaskLink> deletedMap;

        /// <summary>
        /// Outer key is the predecessor, inner key the successor, so a lookup by one task yields
        /// the links leaving it.
        /// </summary>
        private SortedListEx<Guid, Guid, ProjectTaskLink> predecessorMap;

        /// <summary>
        /// Outer key is the successor, inner key the predecessor, so a lookup by one task yields
        /// the links entering it.
        /// </summary>
        private SortedListEx<Guid, Guid, ProjectTaskLink> successorMap;
        
        public ProjectTaskLinkController(ProjectTaskControllerBase projectTaskController)
        {
            this.projectTaskController = projectTaskController;
            this.list = new List<ProjectTaskLink>();
            this.Initialize();
        }

        /// <summary>
        /// Stores the caller's list itself, so later adds and removes through this controller
        /// change that same list.
        /// </summary>
        public ProjectTaskLinkController(ProjectTaskControllerBase projectTaskController, IList<ProjectTaskLink> projectTaskLinkList)
        {
            this.projectTaskController = projectTaskController;
            this.list = projectTaskLinkList;
            this.Initialize();
        }

        /// <summary>
        /// Wraps each transferred data object in a link bound to the task controller before the
        /// maps are built.
        /// </summary>
        public ProjectTaskLinkController(ProjectTaskControllerBase projectTaskController, List<ProjectTaskLinkData> projectTaskLinkList)
        {
            this.projectTaskController = projectTaskController;
            this.list = new List<ProjectTaskLink>(projectTaskLinkList.Count);

            foreach (ProjectTaskLinkData linkData in projectTaskLinkList)
            {
                this.list.Add(new ProjectTaskLink(linkData, this.projectTaskController));
            }

            this.Initialize();
        }

        public delegate void LinkChangedDelegate(ProjectTaskLink task);

        public event LinkChangedDelegate LinkAdded;

        public event LinkChangedDelegate LinkChanged;

        public event LinkChangedDelegate LinkRemoved;

        public int Count
        {
            get
            {
                return this.list.Count;
            }
        }

        public ProjectTaskLink this[int index]
        {
            get { return this.list[index]; }
        }

        /// <summary>
        /// Links leaving the task come from predecessorMap, because there the task is the outer
        /// key; a fresh list is returned even when the task has no links.
        /// </summary>
        public IList<ProjectTaskLink> GetSuccessorsByProjectTask(Guid projectTaskGuid)
        {
            if (this.predecessorMap.ContainsKey(projectTaskGuid))
            {
                return new List<ProjectTaskLink>(this.predecessorMap[projectTaskGuid]);
            }

            return new List<ProjectTaskLink>();
        }

        /// <summary>
        /// Links entering the task come from successorMap, the mirror of
        /// GetSuccessorsByProjectTask.
        /// </summary>
        public IList<ProjectTaskLink> GetPredecessorsByProjectTask(Guid projectTaskGuid)
        {
            if (this.successorMap.ContainsKey(projectTaskGuid))
            {
                return new List<ProjectTaskLink>(this.successorMap[projectTaskGuid]);
            }

            return new List<ProjectTaskLink>();
        }

        /// <summary>
        /// Both lookups return fresh copies, so removing their links does not alter the collections
        /// being enumerated; CPM then runs once for all of them.
        /// </summary>
        public void RemoveAllLinksFromTask(Guid taskGuid)
        {
            IList<ProjectTaskLink> successorList = this.GetSuccessorsByProjectTask(taskGuid);
            IList<ProjectTaskLink> predecessorList = this.GetPredecessorsByProjectTask(taskGuid);
            List<ProjectTaskLink> removeList = new List<ProjectTaskLink>(successorList.Count + predecessorList.Count);
            removeList.AddRange(successorList);
            removeList.AddRange(predecessorList);
            this.RemoveLinkList(removeList);
        }

        public bool RemoveLink(ProjectTaskLink link)
        {
            if (this.RemoveLinkInternal(link))
            {
                this.projectTaskController.CalculateCpm();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Recalculates CPM once after all removals instead of once per link, and ignores its
        /// result; pairs not present are skipped silently.
        /// </summary>
        public void RemoveLinkList(IList<ProjectTaskLink> linkList)
        {
            foreach (ProjectTaskLink link in linkList)
            {
                this.RemoveLinkInternal(link);
            }

            this.projectTaskController.CalculateCpm();
        }

        public bool TryAddLink(Guid startTaskId, Guid targetTaskId)
        {
            ProjectTaskLink link = new ProjectTaskLink(startTaskId, targetTaskId, this.projectTaskController);
            return this.TryAddLink(link);
        }

        public bool TryAddLink(
                    Guid startTaskId,
                    Guid targetTaskId,
                    ReferenceType referenceType,
                    int lagValue,
                    DurationUnit lagUnit)
        {
            ProjectTaskLink link = new ProjectTaskLink(
                        this.projectTaskController,
                        startTaskId,
                        targetTaskId,
                        referenceType,
                        lagValue,
                        lagUnit);
            return this.TryAddLink(link);
        }

        /// <summary>
        /// Add a new project task link. The link is checked for the following
        /// criteria:
        /// a) The link is not already present
        /// b) The link does not start or end in a task that is accompanying
        /// c) The link does not point from parent to child or from chil dto parent
        /// All other criteria (cycle free graph) are checked by the cpm algorithm.
        /// If the cpm algorithm finds a cycle the link is removed and the addition
        /// fails.
        /// </summary>
        /// <param name="link"></param>
        /// <returns></returns>
        public bool TryAddLink(ProjectTaskLink link)
        {
            // Prevent that two links with the same start and target are added
            if (this.predecessorMap.ContainsKey(link.PredecessorGuid, link.SuccessorGuid))
            {
                // Already in the graph
                return false;
            }

            // Prevent links that link to accompanying tasks
            ProjectTask predecessor = this.projectTaskController.GetTaskByGuid(link.PredecessorGuid);
            // A missing task is rejected the same way as an accompanying one, before anything is
            // stored.
            if ((predecessor == null) || (predecessor.TaskType == ProjectTaskType.Accompanying))
            {
                return false;
            }

            ProjectTask successor = this.projectTaskController.GetTaskByGuid(link.SuccessorGuid);
            if ((successor == null) || (successor.TaskType == ProjectTaskType.Accompanying))
            {
                return false;
            }

            // Prevent links from parents to children or vica versa.
            ProjectTask checkTask = successor.Parent;
            // Walks every ancestor of the successor; for example, if the predecessor is the
            // successor's parent or grandparent, the link is refused.
            while (checkTask != null)
            {
                if (checkTask.Guid == predecessor.Guid)
                {
                    return false;
                }

                checkTask = checkTask.Parent;
            }

            // The mirrored walk refuses a link whose successor is an ancestor of the predecessor.
            checkTask = predecessor.Parent;
            while (checkTask != null)
            {
                if (checkTask.Guid == successor.Guid)
                {
                    return false;
                }

                checkTask = checkTask.Parent;
            }

            // The link takes the owning project's id before it enters the list, so a new link is
            // sent with it in the batch.
            link.ProjectId = this.projectTaskController.Project.Id;
            // The link has to be in the maps before CPM runs, because the calculation is what
            // detects cycles; only the one-direction pair was checked above, so a reverse link
            // that closes a loop is left to CPM.
            this.AddLinkInternal(link);

            // If there is an error during CPM, the link is actually removed and cannot be added.
            if (!this.projectTaskController.CalculateCpm())
            {
                // Undoes the insertion and reruns CPM on the graph without the link; LinkRemoved
                // is raised for it even though LinkAdded was not.
                this.RemoveLink(link);
                return false;
            }

            this.OnLinkAdded(link);
            return true;
        }

        internal void AcceptChanges()
        {
            // Each link resets its own change state, so after this only later edits show up as New
            // or Modifed in GetBatchUpdate.
            for (int i = 0; i < this.list.Count; i++)
            {
                this.list[i].AcceptChanges();
            }

            // deletedMap is reset together with deletedList, so a pair that is deleted again after
            // saving is queued for deletion once more.
            this.deletedList.Clear();
            this.deletedMap = new DictionaryEx<Guid, Guid, ProjectTaskLink>();
        }

        /// <summary>
        /// Reads deletedList and the link states, both of which AcceptChanges resets, so the batch
        /// has to be built before changes are accepted or its entries are lost.
        /// </summary>
        internal BatchUpdateRequestBinarySerializable<ProjectTaskLinkData> GetBatchUpdate()
        {
            BatchUpdateRequestBinarySerializable<ProjectTaskLinkData> request = new BatchUpdateRequestBinarySerializable<ProjectTaskLinkData>();

            for (int i = 0; i < this.deletedList.Count; i++)
            {
                 request.DeletedObjects.Add(this.deletedList[i].InternalData);
            }

            for (int i = 0; i < this.list.Count; i++)
            {
                // Links in any state other than New or Modifed are left out of the batch.
                switch (this.list[i].State)
                {
                    case EntityState.New:
                        request.NewObjects.Add(this.list[i].InternalData);
                        break;
                    case EntityState.Modifed:
                        request.ChangedObjects.Add(this.list[i].InternalData);
                        break;
                }
            }

            return request;
        }

        /// <summary>
        /// Raised for property changes of a single link; the maps are not touched because the pair
        /// itself does not change here.
        /// </summary>
        internal void OnLinkChanged(ProjectTaskLink taskLink)
        {
            if (this.LinkChanged != null)
            {
                this.LinkChanged(taskLink);
            }
        }

        private void AddLinkInternal(ProjectTaskLink projectTaskLink)
        {
            this.AddLinkToPredecessorList(projectTaskLink);
            this.AddLinkToSuccessorList(projectTaskLink);

            this.list.Add(projectTaskLink);
        }

        private void AddLinkToPredecessorList(ProjectTaskLink link)
        {
            this.predecessorMap.Add(link.PredecessorGuid, link.SuccessorGuid, link);
        }

        private void AddLinkToSuccessorList(ProjectTaskLink link)
        {
            this.successorMap.Add(link.SuccessorGuid, link.PredecessorGuid, link);
        }

        /// <summary>
        /// Builds fresh maps and an empty deletion queue from whatever the list holds at
        /// construction.
        /// </summary>
        private void Initialize()
        {
            this.predecessorMap = new SortedListEx<Guid, Guid, ProjectTaskLink>();
            this.successorMap = new SortedListEx<Guid, Guid, ProjectTaskLink>();
            this.deletedList = new List<ProjectTaskLink>();
            this.deletedMap = new DictionaryEx<Guid, Guid, ProjectTaskLink>();

            foreach (ProjectTaskLink link in this.list)
            {
                this.AddLinkToPredecessorList(link);
                this.AddLinkToSuccessorList(link);
            }
        }

        private void OnLinkAdded(ProjectTaskLink link)
        {
            if (this.LinkAdded != null)
            {
                this.LinkAdded(link);
            }
        }

        private void OnLinkRemoved(ProjectTaskLink link)
        {
            if (this.LinkRemoved != null)
            {
                this.LinkRemoved(link);
            }
        }

        /// <summary>
        /// Removes the link from the collections. Should it be a persisted link it is added to
        /// the deleted list that is sent to the server.
        /// </summary>
        /// <param name="link">Link that should be removed</param>
        /// <returns>True if sucessfull, otherwide false</returns>
        private bool RemoveLinkInternal(ProjectTaskLink link)
        {
            // A pair absent from predecessorMap means the link is not held here, so nothing else
            // is changed and no event is raised.
            if (this.predecessorMap.Remove(link.PredecessorGuid, link.SuccessorGuid) == false)
            {
                return false;
            }

            // Kept in step with predecessorMap; the same pair is removed with its keys swapped.
            this.successorMap.Remove(link.SuccessorGuid, link.PredecessorGuid);

            // Matches on the pair rather than the object, so a different instance with the same
            // tasks removes the stored link; only the first match is removed.
            for (int i = 0; i < this.list.Count; i++)
            {
                ProjectTaskLink item = this.list[i];

                if ((item.PredecessorGuid == link.PredecessorGuid) && (item.SuccessorGuid == link.SuccessorGuid))
                {
                    // Links still in state New were never stored on the server and need no delete,
                    // so they are dropped without being queued.
                    if (item.State != EntityState.New && !this.deletedMap.ContainsKey(link.PredecessorGuid, link.SuccessorGuid))
                    {
                        this.deletedMap.Add(link.PredecessorGuid, link.SuccessorGuid, link);
                        this.deletedList.Add(link);
                    }

                    this.list.RemoveAt(i);
                    break;
                }
            }

            // Raised after the list and maps are updated, so handlers already see the link gone.
            this.OnLinkRemoved(link);

            return true;
        }
    }
}
