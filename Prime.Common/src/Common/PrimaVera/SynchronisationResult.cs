using System;
using System.Runtime.Serialization;

namespace Prime.Common.PrimaVera
{
    /// <summary>
    /// Realises the result of a synchronization process
    /// </summary>
    [DataContract()]
    public class SynchronisationResult
    {
        /// <summary>
        /// Initializes a new instance of <see cref="SynchronisationResult"/> class
        /// </summary>
        /// <param name="syncResult"><see cref="SynchronisationError"/> enum indicating the kind of synchronisationerror</param>
        public SynchronisationResult(Guid changeSetId,SynchronisationError syncResult)
        {
            SyncResult = syncResult;
            ChangeSetId = changeSetId;
        }

        /// <summary>
        /// Initializes a new instance of <see cref="SynchronisationResult"/> class
        /// </summary>
        /// <param name="syncResult"><see cref="SynchronisationError"/> enum indicating the kind of synchronisationerror</param>
        public SynchronisationResult(Guid changeSetId, SynchronisationError syncResult, string errorMessage)
        {
            SyncResult = syncResult;
            ErrorMessage = errorMessage;
            ChangeSetId = changeSetId;
        }

        /// <summary>
        /// Gets or sets Error Messages
        /// </summary>
        public String ErrorMessage { get; set; }

        /// <summary>
        /// Gets or sets the ChangeSetId
        /// </summary>
        [DataMember()]
        public Guid ChangeSetId { get; private set; }

        /// <summary>
        /// Gets ar sets the <see cref="SynchronisationError"/> enum indicating the kind of synchronisationerror
        /// </summary>
        [DataMember()]
        public SynchronisationError SyncResult { get; private set; }
    }
}
