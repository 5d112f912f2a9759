/*
 * Holds a task's two texts, Notice in Item1 and BrowserNotice in Item2, inside one
 * TupleStringString tied to the task Guid, and reports edits through the base entity's
 * SetPropertyChanged.
 */
using System;

using Prime.Common;

namespace Prime.Entities.ProjectControlling
{
    public class ProjectTaskDescription : EntityBase
    {
        #region private fields

        private readonly TupleStringString data;
        private readonly Guid taskGuid;

        #endregion private fields

        /// <summary>
        /// Starts with both texts empty and the state New.
        /// </summary>
        public ProjectTaskDescription(Guid taskGuid)
        {
            this.taskGuid = taskGuid;
            data = new TupleStringString();
            data.Item1 = string.Empty;
            data.Item2 = string.Empty;
            this.State = EntityState.New;
        }

        public ProjectTaskDescription(Guid projectTaskGuid, string notice, string browserNotice)
        {
            taskGuid = projectTaskGuid;
            data = new TupleStringString();
            data.Item1 = notice;
            data.Item2 = browserNotice;
            this.State = EntityState.New;
        }

        /// <summary>
        /// Wraps loaded data and marks it Unchanged. The passed tuple itself is stored, so the
        /// setters change the caller's object and InternalData returns it.
        /// </summary>
        public ProjectTaskDescription(Guid projectTaskGuid, Prime.Common.TupleStringString TupleStringString)
        {
            taskGuid = projectTaskGuid;
            data = TupleStringString;
            this.State = EntityState.Unchanged;
        }

        /// <summary>
        /// Each setter writes the tuple and then records the change under the property's name.
        /// </summary>
        public string BrowserNotice
        {
            get { return data.Item2; }
            set
            {
                data.Item2 = value;
                SetPropertyChanged("BrowserNotice");
            }
        }

        public Prime.Common.TupleStringString InternalData
        {
            get
            {
                return data;
            }
        }

        public string Notice
        {
            get
            {
                return data.Item1;
            }
            set
            {
                data.Item1 = value;
                SetPropertyChanged("Notice");
            }
        }
        public Guid TaskGuid
        {
            get
            {
                return taskGuid;
            }
        }
    }
}
