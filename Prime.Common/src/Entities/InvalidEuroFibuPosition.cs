/*
 * Wraps a copy of a position row so that its account, offer and project numbers and its ignore
 * flag can be edited, while the other fields stay read-only. Each editable setter treats an empty
 * string as null and does nothing if the value is unchanged. Otherwise it writes the copy, raises
 * a change for that property and then notifies the attached controller, if any, through
 * PositionPropertyChanged. A second clone is kept beside the working copy as backupData.
 */
using Prime.Controller;
using Prime.DataObjects;
using System;

namespace Prime.Entities {
    public class InvalidEuroFibuPosition : EntityBase {
        EuroFibuPositionData backupData;
        InvalidEuroFibuPositionController controller;
        EuroFibuPositionData data;

        public InvalidEuroFibuPosition(EuroFibuPositionData data) {
            //Das interne Data-Objekt
            this.data = (EuroFibuPositionData)data.Clone();

            //Backup, um später prüfen zu können ob veränderungen vorgenommen wurden
            this.backupData = (EuroFibuPositionData)data.Clone();
        }

        public string AccountNumber {
            get { return data.DestinationAccount; }
            set {
                // Turning empty into null makes "" and null the same value, so clearing an account
                // that is already null raises nothing.
                if(value == string.Empty) {
                    value = null;
                }
                if(data.DestinationAccount != value) {
                    data.DestinationAccount = value;
                    SetPropertyChanged("AccountNumber");
                    // Called after the row is written, so the controller reads the new value.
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

        public string BookingNumber {
            get { return data.BookingNumber; }
        }

        public InvalidEuroFibuPositionController Controller {
            get { return this.controller; }
            set { this.controller = value; }
        }

        public Guid Guid {
            get { return data.Guid; }
        }

        /// <summary>
        /// Returns the working clone made in the constructor, not the object passed in, so it
        /// reflects edits made through the setters.
        /// </summary>
        public EuroFibuPositionData InternalData {
            get { return this.data; }
        }

        public bool IsIgnored {
            get { return data.IsIgnored; }
            set {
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

        public string Notice {
            get { return data.Notice; }
        }

        public string OfferNumber {
            get { return data.OfferNumber; }
            set {
                if(value == string.Empty) {
                    value = null;
                }
                if(data.OfferNumber != value) {
                    data.OfferNumber = value;
                    SetPropertyChanged("OfferNumber");
                    ControllerPositionPropertyChanged();
                }
            }
        }

        public string ProjectNumber {
            get { return data.ProjectNumber; }
            set {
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

        /// <summary>
        /// The controller is optional; with none attached, an edit only raises the entity's own
        /// change notification.
        /// </summary>
        void ControllerPositionPropertyChanged() {
            if(controller != null) {
                controller.PositionPropertyChanged();
            }
        }
    }
}
