// Written from this repository's callers: the first commit defines no InvalidNavisionPosition.
using Prime.Controller;
using Prime.DataObjects;
using System;

namespace Prime.Entities {
    /// <summary>
    /// A Navision posting flagged invalid. The user corrects the account or project number, or
    /// ignores it, and each change is passed to the controller. Same shape as
    /// InvalidEuroFibuPosition.
    /// </summary>
    public class InvalidNavisionPosition : EntityBase {
        /// <summary>
        /// Set once in the constructor to its own clone of the record passed in, separate from the
        /// working copy in data, so edits made through the setters do not reach it.
        /// </summary>
        NavisionPositionData backupData;
        /// <summary>
        /// Optional: while it is null, edits still change the values and raise PropertyChanged, but
        /// no controller is told.
        /// </summary>
        InvalidNavisionPositionController controller;
        NavisionPositionData data;

        public InvalidNavisionPosition(NavisionPositionData data) {
            // The entity edits its own clone, so the caller's record stays as loaded; InternalData
            // hands out this clone with every edit made through the setters.
            this.data = (NavisionPositionData)data.Clone();
            // Backup of the loaded values.
            this.backupData = (NavisionPositionData)data.Clone();
        }

        public string AccountNumber {
            get { return data.AccountNumber; }
            set {
                // Empty input is kept as null.
                if(value == string.Empty) {
                    value = null;
                }
                // Compared after the empty-to-null step, so typing "" over a null number counts as
                // no change and raises nothing.
                if(data.AccountNumber != value) {
                    data.AccountNumber = value;
                    // Runs before the controller call, so by the time PositionPropertyChanged runs
                    // the new value is stored and the change notice is already raised.
                    SetPropertyChanged("AccountNumber");
                    ControllerPositionPropertyChanged();
                }
            }
        }

        public decimal Amount {
            get { return data.Amount; }
        }

        public DateTime BookingDate {
            get { return data.BookingDate; }
        }

        public string InvoiceNumber {
            get { return data.InvoiceNumber; }
        }

        public InvalidNavisionPositionController Controller {
            get { return this.controller; }
            set { this.controller = value; }
        }

        public Guid Guid {
            get { return data.Guid; }
        }

        public NavisionPositionData InternalData {
            get { return this.data; }
        }

        public bool IsIgnored {
            get { return data.IsIgnored; }
            set {
                // Only a real flip notifies: setting true twice raises one notice and one
                // controller call.
                if(data.IsIgnored != value) {
                    data.IsIgnored = value;
                    SetPropertyChanged("IsIgnored");
                    ControllerPositionPropertyChanged();
                }
            }
        }

        public bool IsValid {
            get { return data.IsValid; }
        }

        /// <summary>
        /// The grid's sort column.
        /// </summary>
        public int NavisionId {
            get { return data.NavisionId; }
        }

        public string Notice {
            get { return data.Notice; }
        }

        public string ProjectNumber {
            get { return data.ProjectNumber; }
            set {
                // Same normalization as AccountNumber: "" and null are one value, so clearing an
                // empty field changes nothing.
                if(value == string.Empty) {
                    value = null;
                }
                if(data.ProjectNumber != value) {
                    data.ProjectNumber = value;
                    SetPropertyChanged("ProjectNumber");
                    ControllerPositionPropertyChanged();
                }
            }
        }

        void ControllerPositionPropertyChanged() {
            // Skipped while no controller is set, for instance before the Controller property has
            // been assigned.
            if(controller != null) {
                controller.PositionPropertyChanged();
            }
        }
    }
}
