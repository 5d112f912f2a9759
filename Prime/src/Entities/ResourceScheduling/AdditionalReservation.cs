/*
 * Holds one additional resource reservation request and tracks whether it needs saving. A new
 * request gets a fresh Guid, today's date as its range and Changed set. A loaded request copies
 * every field from ResourceReservationData and starts unchanged. After construction, each
 * PropertyChanged raised by a SetValue setter sets Changed. Changing EditorNotice or Status also
 * stamps the current user from CacheManager as editor and the current time as DateEdited.
 */
using System;
using Prime.Client.Caching;
using Prime.Common;
using Prime.Common.Collections;
using Prime.DataObjects;

namespace Prime.Client.Entities.ResourceScheduling {

    public class AdditionalReservation : NotifyPropertyChangedBase {

        private decimal time;
        private DateTime dateCreated;
        private DateTime dateFrom;
        private DateTime dateTo;
        private string notice;
        private string editorNotice;
        private byte status;

        /// <summary>
        /// Starts a request for the given employee with Time and Status at zero. Changed is set
        /// directly because fields are assigned without setters and the handler is attached only at
        /// the end.
        /// </summary>
        public AdditionalReservation(int employeeId) {
            Changed = true;
            Id = Guid.NewGuid();
            EmployeeId = employeeId;
            dateCreated = DateTime.Now;
            dateFrom = DateTime.Now.Date;
            dateTo = DateTime.Now.Date;
            notice = String.Empty;
            EditorId = null;
            DateEdited = null;
            editorNotice = String.Empty;
            PropertyChanged += (s, e) => Changed = true;
        }

        public AdditionalReservation(ResourceReservationData data) {
            Id = data.Id;
            dateCreated = data.DateCreated;
            dateFrom = data.DateFrom;
            dateTo = data.DateTo;
            EmployeeId = data.RequesterId;
            Time = data.Time;
            Notice = data.Notice;
            EditorId = data.EditorId;
            editorNotice = data.EditorNotice;
            DateEdited = data.DateEdited;
            status = data.Status;
            // Attached after loading, so only later edits mark the request as changed.
            PropertyChanged += (s, e) => Changed = true;
        }

        /// <summary>True for a new request and after any property really changed.</summary>
        public bool Changed { get; set; }

        public Guid Id { 
            get; 
            private set; 
        }
        
        /// <summary>
        /// Plain auto-properties like this one, EditorId and DateEdited raise no notification, so
        /// assigning only them leaves Changed as it is.
        /// </summary>
        public int EmployeeId { 
            get; 
            set; 
        }
        
        public decimal Time {
            get { return time; }
            set { SetValue(ref time, value, () => Time); }
        }

        public DateTime DateCreated {
            get { return dateCreated; }
            set { SetValue(ref dateCreated, value, () => DateCreated); }
        }

        public DateTime DateFrom {
            get { return dateFrom; }
            set { SetValue(ref dateFrom, value, () => DateFrom); }
        }

        public DateTime  DateTo {
            get { return dateTo; }
            set { SetValue(ref dateTo, value, () => DateTo); }
        }

        public string Notice {
            get { return notice; }
            set { SetValue(ref notice, value, () => Notice); }
        }

        public int? EditorId {
            get;
            private set;
        }

        public DateTime? DateEdited {
            get;
            set;
        }

        public string EditorNotice {
            get { return editorNotice; }
            set {
                // SetValue's result gates the stamp, so assigning the same notice again keeps the
                // earlier editor and date. This reads CacheManager.Instance.UserInfo, so that user
                // info must be available whenever the notice is edited.
                if (SetValue(ref editorNotice, value, () => EditorNotice)) {
                    EditorId = CacheManager.Instance.UserInfo.Id;
                    DateEdited = DateTime.Now;
                }
            }
        }

        public byte Status {
            get { return status; }
            set {
                // Same stamping as EditorNotice: only an actual change of status records the
                // editor and the time.
                if (SetValue(ref status, value, () => Status)) {
                    EditorId = CacheManager.Instance.UserInfo.Id;
                    DateEdited = DateTime.Now;                    
                }
            }
        }
    }
}
