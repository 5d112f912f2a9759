/*
 * Wraps a TaskTemplateDataOptionFlags bit set in one boolean property per flag, so options can be
 * read and toggled by name and stored as a single integer. Every getter goes through BitCheck and
 * every setter through SetBit, and both look only at the bits of the flag they are given. The int
 * constructor and Value let the whole set be loaded from and saved as a number. Toggling one
 * option therefore never changes another, as long as the flags do not share bits.
 */
namespace Prime.Common
{
    public class TaskTemplateDataOptions
    {
        #region Fields

        /// <summary>
        /// The only state; every property reads or writes this one value.
        /// </summary>
        private TaskTemplateDataOptionFlags optionFlags;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Starts with no options set.
        /// </summary>
        public TaskTemplateDataOptions()
        {
            optionFlags = TaskTemplateDataOptionFlags.None;
        }
        public TaskTemplateDataOptions(TaskTemplateDataOptionFlags options)
        {
            // Takes the flags as given; later setters change only the bits they name.
            optionFlags = options;
        }
        public TaskTemplateDataOptions(int options)
        {
            // The cast does no checking, so bits with no named flag are kept and come back
            // unchanged through Value.
            optionFlags = (TaskTemplateDataOptionFlags)options;

        }
        #endregion Constructors

        #region Properties

        public bool Active
        {
            // Each option follows this pattern of a getter and setter naming the same flag, so
            // adding an option needs a flag member plus a property like this one.
            get { return BitCheck(TaskTemplateDataOptionFlags.Active); }
            set { SetBit(TaskTemplateDataOptionFlags.Active, value); }
        }

        public bool ActivityTypeAssigments
        {
            // Independent of EmployeeActivityTypeAssigments, which uses its own flag.
            get { return BitCheck(TaskTemplateDataOptionFlags.ActivityTypeAssigments); }
            set { SetBit(TaskTemplateDataOptionFlags.ActivityTypeAssigments, value); }
        }

        public bool AutoCalc
        {
            get { return BitCheck(TaskTemplateDataOptionFlags.AutoCalc); }
            set { SetBit(TaskTemplateDataOptionFlags.AutoCalc, value); }
        }


        public bool BrowserInfo
        {
            // Reads and writes only the BrowserInfo bits, like every other property here.
            get { return BitCheck(TaskTemplateDataOptionFlags.BrowserInfo); }
            set { SetBit(TaskTemplateDataOptionFlags.BrowserInfo, value); }
        }

        public bool Constraint
        {
            get { return BitCheck(TaskTemplateDataOptionFlags.Constraint); }
            // Reading this gives true only when all bits of the Constraint flag are set.
            set { SetBit(TaskTemplateDataOptionFlags.Constraint, value); }
        }

        public bool Cost
        {
            get { return BitCheck(TaskTemplateDataOptionFlags.Cost); }
            set { SetBit(TaskTemplateDataOptionFlags.Cost, value); }
        }

        public bool DeactivateOnOverbooking
        {
            // Stored separately from WarningOnOverbooking, so both can be on at once.
            get { return BitCheck(TaskTemplateDataOptionFlags.DeactivateOnOverbooking); }
            set { SetBit(TaskTemplateDataOptionFlags.DeactivateOnOverbooking, value); }
        }

        public bool Duration
        {
            // Setting to false clears only the Duration bits and leaves other options as they
            // were.
            get { return BitCheck(TaskTemplateDataOptionFlags.Duration); }
            set { SetBit(TaskTemplateDataOptionFlags.Duration, value); }
        }

        public bool Effort
        {
            get { return BitCheck(TaskTemplateDataOptionFlags.Effort); }
            set { SetBit(TaskTemplateDataOptionFlags.Effort, value); }
        }

        public bool EffortEstimated
        {
            get { return BitCheck(TaskTemplateDataOptionFlags.EffortEstimated); }
            set { SetBit(TaskTemplateDataOptionFlags.EffortEstimated, value); }
        }

        public bool EmployeeActivityTypeAssigments
        {
            get { return BitCheck(TaskTemplateDataOptionFlags.EmployeeActivityTypeAssigments); }
            set { SetBit(TaskTemplateDataOptionFlags.EmployeeActivityTypeAssigments, value); }
        }

        public bool EmployeeAssigmentCompletion
        {
            get { return BitCheck(TaskTemplateDataOptionFlags.EmployeeAssigmentCompletion); }
            set { SetBit(TaskTemplateDataOptionFlags.EmployeeAssigmentCompletion, value); }
        }

        public bool EmployeeAssigmentPercent
        {
            get { return BitCheck(TaskTemplateDataOptionFlags.EmployeeAssigmentPercent); }
            set { SetBit(TaskTemplateDataOptionFlags.EmployeeAssigmentPercent, value); }
        }

        public bool EmployeeAssigmentResposible
        {
            get { return BitCheck(TaskTemplateDataOptionFlags.EmployeeAssigmentResposible); }
            set { SetBit(TaskTemplateDataOptionFlags.EmployeeAssigmentResposible, value); }
        }

        public bool EmployeeAssigments
        {
            get { return BitCheck(TaskTemplateDataOptionFlags.EmployeeAssigments); }
            set { SetBit(TaskTemplateDataOptionFlags.EmployeeAssigments, value); }
        }

        /// <summary>
        /// Soll der Langname vom Template verwendet werden.
        /// </summary>
        public bool LongName
        {
            // Reads and writes only the LongName bits.
            get { return BitCheck(TaskTemplateDataOptionFlags.LongName); }
            set { SetBit(TaskTemplateDataOptionFlags.LongName, value); }
        }

        public bool Notice
        {
            get { return BitCheck(TaskTemplateDataOptionFlags.Notice); }
            set { SetBit(TaskTemplateDataOptionFlags.Notice, value); }
        }

        /// <summary>
        /// Ordnungsnummer vom Template synchronisieren
        /// </summary>
        public bool Number
        {
            // Reads and writes only the Number bits.
            get { return BitCheck(TaskTemplateDataOptionFlags.Number); }
            set { SetBit(TaskTemplateDataOptionFlags.Number, value); }
        }

        public bool Price
        {
            get { return BitCheck(TaskTemplateDataOptionFlags.Price); }
            set { SetBit(TaskTemplateDataOptionFlags.Price, value); }
        }

        public bool Priority
        {
            get { return BitCheck(TaskTemplateDataOptionFlags.Priority); }
            set { SetBit(TaskTemplateDataOptionFlags.Priority, value); }
        }

        /// <summary>
        /// Gibt den berechneten Wert der Optionen in Form einer Zahl an.
        /// </summary>
        public int Value
        {
            // Round trip: new TaskTemplateDataOptions(x.Value) reproduces x's flags exactly,
            // including unnamed bits.
            get { return (int)optionFlags; }
        }

        public bool WarningOnOverbooking
        {
            get { return BitCheck(TaskTemplateDataOptionFlags.WarningOnOverbooking); }
            set { SetBit(TaskTemplateDataOptionFlags.WarningOnOverbooking, value); }
        }

        public bool IsAccountableDefault
        {
            // Reads and writes only the IsAccountableDefault bits.
            get { return BitCheck(TaskTemplateDataOptionFlags.IsAccountableDefault); }
            set { SetBit(TaskTemplateDataOptionFlags.IsAccountableDefault, value); }
        }

        public bool WarningProgressTime
        {
            // Reads and writes only the WarningProgressTime bits.
            get { return BitCheck(TaskTemplateDataOptionFlags.WarningProgressTime); }
            set { SetBit(TaskTemplateDataOptionFlags.WarningProgressTime, value); }
        }


        #endregion Properties

        #region Private Methods

        private bool BitCheck(TaskTemplateDataOptionFlags option)
        {
            // Requires every bit of option to be set, so a flag spanning several bits that is only
            // partly set reads false.
            return (optionFlags & option) == option;
        }

        private void SetBit(TaskTemplateDataOptionFlags option, bool value)
        {
            // Setting ORs the bits in, and clearing ANDs with their complement. For example, 0101
            // cleared by option 0100 gives 0001, and the other bits stay as they were.
            if(value == true)
                optionFlags |= option;
            else
                optionFlags &= ~option;
        }

        #endregion Private Methods
    }
}
