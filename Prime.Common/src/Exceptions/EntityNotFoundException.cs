namespace Prime.Exceptions
{
    using System;

    /// <summary>
    /// The EntityNotFoundException.
    /// </summary>
    public class EntityNotFoundException : PrimeException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EntityNotFoundException"/> class.
        /// </summary>
        /// <param name="message">
        /// The message.
        /// </param>
        public EntityNotFoundException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// The create.
        /// </summary>
        /// <param name="entityName">
        /// The entity name.
        /// </param>
        /// <param name="entityId">
        /// The entity id.
        /// </param>
        /// <returns>
        /// The <see cref="EntityNotFoundException"/>.
        /// </returns>
        public static EntityNotFoundException Create(string entityName, Guid entityId)
        {
            // Example: Create("Project", someGuid) gives "Project with id '<guid> not found.".
            return new EntityNotFoundException(string.Format("{0} with id '{1} not found.", entityName, entityId));
        }

        /// <summary>
        /// The create.
        /// </summary>
        /// <param name="entityName">
        /// The entity name.
        /// </param>
        /// <param name="entityId">
        /// The entity id.
        /// </param>
        /// <returns>
        /// The <see cref="EntityNotFoundException"/>.
        /// </returns>
        public static EntityNotFoundException Create(string entityName, int entityId)
        {
            // Example: Create("Project", 42) gives "Project with id '42 not found.".
            return new EntityNotFoundException(string.Format("{0} with id '{1} not found.", entityName, entityId));
        }
    }
}
