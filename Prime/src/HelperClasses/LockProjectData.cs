/*
 * Mutable record of a project lock: a Name, the user's name and Id, and the ProjectId, all set by
 * the constructor.
 */
namespace Prime.Client.HelperClasses
{
    public class LockProjectData
    {
        public LockProjectData(string name, string user, int userId, int projectId)
        {
            Name = name;
            User = user;
            UserId = userId;
            ProjectId = projectId;
        }

        public string Name { get; set; }
        public int ProjectId { get; set; }
        public string User { get; set; }
        public int UserId { get; set; }
    }
}
