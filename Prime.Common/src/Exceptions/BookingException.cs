/*
 * BookingException carries either a plain text message or a DalleNorReturnCodes value with an
 * optional suffix. The Message property decides between the two on every read. The static
 * PrimeExceptionMessagestring method turns a code into fixed English text. A messageId of -1, set
 * by the field initializer and kept by the string-only constructor, marks the plain-text case.
 * Code-based instances pass an empty string to the base class, so their text comes only from the
 * code lookup plus the stored extension. MessageId casts the stored int back to the enum, so on a
 * plain-text instance it returns the value for -1.
 */
namespace Prime.Exceptions
{
    using Prime.Common;

    /// <summary>
    /// The booking exception.
    /// </summary>
    public class BookingException : PrimeException
    {
        /// <summary>
        /// The message extension.
        /// </summary>
        private string messageExtension;

        /// <summary>
        /// The message id.
        /// </summary>
        private readonly int messageId = -1;


        /// <summary>
        /// Initializes a new instance of the <see cref="BookingException"/> class.
        /// </summary>
        public BookingException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BookingException"/> class.
        /// </summary>
        /// <param name="dalleNorReturnCodes">
        /// The dallenor return codes.
        /// </param>
        /// <param name="messageExtension">
        /// The message extension.
        /// </param>
        public BookingException(DalleNorReturnCodes dalleNorReturnCodes, string messageExtension = "")
            : base(string.Empty)
        {
            // The code is stored as its int value, which replaces the -1 default; from then on
            // Message reads the text from the code table instead of from the base class.
            this.messageId = (int)dalleNorReturnCodes;
            // The extension is appended as given, with no separator added, so a caller wanting a
            // space or colon must include it. A null argument behaves like the empty default when
            // concatenated.
            this.messageExtension = messageExtension;
        }

        /// <summary>
        /// Gets the message.
        /// </summary>
        public override string Message
        {
            // The text is rebuilt on every read rather than cached, so it always reflects the
            // current mapping in PrimeExceptionMessagestring.
            get
            {
                // -1 means the instance came from the string constructor, which never overwrites
                // the field initializer.
                if (this.messageId == -1)
                {
                    // Returns the text passed to the string constructor through PrimeException to
                    // Exception.
                    return base.Message;
                }

                // For example, ProjectNotFound with extension " for id 5" yields "Project not
                // found! for id 5". A code with no case in the switch yields just the extension,
                // or an empty message when the extension is empty.
                return PrimeExceptionMessagestring((DalleNorReturnCodes)this.messageId) + this.messageExtension;
            }
        }

        /// <summary>
        /// The Primeexceptionmessagestring.
        /// </summary>
        /// <param name="dalleNorReturnCodes">
        /// The dallenor return codes.
        /// </param>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        public static string PrimeExceptionMessagestring(DalleNorReturnCodes dalleNorReturnCodes)
        {
            // Maps each listed code to fixed text; the lookup uses only the code and adds no
            // context such as ids or dates, which callers supply through the extension.
            switch (dalleNorReturnCodes)
            {
                case DalleNorReturnCodes.ProjectNotFound:
                    return "Project not found!";
                case DalleNorReturnCodes.CustomerNotFound:
                    return "Customer not found!";
                case DalleNorReturnCodes.ProjectTaskNotFound:
                    return "ProjectTask not found!";
                case DalleNorReturnCodes.EmployeeNotAllowedToSeeCustomers:
                    return "Employee is not allowed to See Customers";
                case DalleNorReturnCodes.ProjectTaskIdIsInvalid:
                    return "Given ProjectTaskId is Invalid";
                case DalleNorReturnCodes.ProjectIdIsInvalid:
                    return "Given ProjectId is Invalid";
                case DalleNorReturnCodes.CustomerIdIsInvalid:
                    return "Given CustomerId is Invalid";
                case DalleNorReturnCodes.ProjectTaskIdDoesNotMatch:
                    return "Given ProjectTaskId does not match";
                case DalleNorReturnCodes.ProjectIdDoesNotMatch:
                    return "Given ProjectId does not match";
                case DalleNorReturnCodes.CustomerIdDoesNotMatch:
                    return "Given CustomerId does not match";
                case DalleNorReturnCodes.InvalidCredentials:
                    return "Invalid Credentials";
                case DalleNorReturnCodes.EmployeeIsInActive:
                    return "Employee is InActive";
                case DalleNorReturnCodes.UnknownError:
                    // UnknownError still gets its own text, so it is not treated like an unlisted
                    // code, which would fall through to the empty default.
                    return "Could not determine mapping ... this should not happen";
                case DalleNorReturnCodes.WebIsInMaintenanceMode:
                    return "Web is in Maintenance Mode";
                case DalleNorReturnCodes.EmployeeNotAllowedToUseWeb:
                    return "User is Not allowed to use the web";
                case DalleNorReturnCodes.EmployeeHasNoActivitiesAssigned:
                    return "User has no Activities";
                case DalleNorReturnCodes.ActivityTypeDoesNotExistOrIsInactive:
                    return "Activity is not active or does not exist";
                case DalleNorReturnCodes.EmployeeIsNotAssignedToActivity:
                    return "Activity is not assigned to this employee";
                case DalleNorReturnCodes.EmployeeNotAssignedToProjectOrCustomer:
                    return "No Employee Assignment found";
                case DalleNorReturnCodes.EmployeeAssignedToProjectOrCustomerButNotActive:
                    return "The Employee Assignment that was found is not active";
                case DalleNorReturnCodes.EmployeeAssignedToProjectOrCustomerButDeleted:
                    return "The Employee Assignment that was found is deleted";
                // The active-assignment case and the deleted or inactive cases above each have
                // their own text, so a caller can tell from Message which assignment check failed.
                case DalleNorReturnCodes.EmployeeAssignedToProjectButNotAllowedToBookOnProjectOrCustomer:
                    return "The Active Employee Assignment found is not allowed to Book on the Project Or Customer";
                case DalleNorReturnCodes.EmployeeAndActivityTypenotAssignedToProjectOrCustomer:
                    return "The given Employee and ActivityType are not Assigned to the Project Or Customer";
                case DalleNorReturnCodes.CustomerIsNotActiveNotVisibleInTheWebOrDoesNotExist:
                    return "Customer is not active, not visible in the Web or does not exist";
                case DalleNorReturnCodes.ProjectIsNotActiveNotVisibleInTheWebOrDoesNotExist:
                    return "Project is not active, not visible in the Web or does not exist";
                case DalleNorReturnCodes.ProjectTaskIsNotActiveNotVisibleInTheWebOrDoesNotExist:
                    return "ProjectTask is not active, not visible in the Web or does not exist";
                case DalleNorReturnCodes.ActivityTypeIdNotAssignedToTheProjectTask:
                    return "The given ActivityTypeId is not assigned to the given Task";
                case DalleNorReturnCodes.ActivityTypeIdAssignedToTheProjectTaskNotActive:
                    return "The given ActivityTypeId is assigned to the given Task is but its not marked Active";
                case DalleNorReturnCodes.EmployeeNotAssignedToActivityTypeOfProjectTask:
                    return "The given Employee is not Assigned to the ActivityTypeId of The Task";
                case DalleNorReturnCodes.EmployeeAssignedToActivityTypeOfProjectTaskButNotActive:
                    return "The given Employee is Assigned to the ActivityTypeId of The Task but its not marked Active";
                case DalleNorReturnCodes.EmployeeNotAssignedToProjectTask:
                    return "The given Employee is not Assigned to the Task";
                case DalleNorReturnCodes.EmployeeNotAssignedToProjectOfTheProjectTask:
                    return "The given Employee is not Assigned to the project of the ProjectTask";
                case DalleNorReturnCodes.EmployeeAssignedToProjectOfTheProjectTaskButNotActive:
                    // The string is only split across lines; it is a single literal, returned
                    // whole.
                    return
                        "The given Employee is Assigned to the project of the ProjectTask but the Assignment is not active";
                case DalleNorReturnCodes.EmployeeAssignedToProjectOfTheProjectTaskButDeleted:
                    return "The given Employee is Assigned to the project of the ProjectTask but the Assignment is deleted";
                case DalleNorReturnCodes.BookingDatePriorToDaysToEdit:
                    // The text states the rule but not the configured limit itself; pass the limit
                    // in the extension if the reader needs it.
                    return "Date is prior to the configured Limit for Bookings";
                case DalleNorReturnCodes.BookingWithoutDurationNeedStartAndEnd:
                    return "You must Provide duration or both StartTime and FinishTime";
                case DalleNorReturnCodes.BookingFinishSmallerThanStart:
                    return "FinishTime may not be smaller than StartTime";
                case DalleNorReturnCodes.BookingMaxBookingTime:
                    // Only the message is returned here; no duration is measured or checked in
                    // this method.
                    return "Maximum BookingTime is 24 Hours";
                case DalleNorReturnCodes.BookingNoPermissionToBookOnCustomer:
                    return "You dont seem to have the neccecary Permission to book on this Customer";
                case DalleNorReturnCodes.BookingDescriptionEmpty:
                    return "Description may not be empty";
                case DalleNorReturnCodes.BookingInFuture:
                    return "Date is in the Fututre";
                // Any code not listed above, including values outside the enum that were cast in,
                // falls back to an empty string rather than throwing, so Message then consists of
                // the extension alone.
                default:
                    return string.Empty;
            }
        }


        /// <summary>
        /// Gets the Message id.
        /// </summary>
        public DalleNorReturnCodes MessageId => (DalleNorReturnCodes)this.messageId;
    }
}
