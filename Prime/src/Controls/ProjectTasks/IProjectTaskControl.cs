/*
 * Describes a control that shows or edits one project task.
 */
using Prime.Entities.ProjectControlling;

namespace Prime.Client.Controls.ProjectTasks
{

    public interface IProjectTaskControl
    {
        ProjectTask ProjectTask { get; set; }
    }
}
