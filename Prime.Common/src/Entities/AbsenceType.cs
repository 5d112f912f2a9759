/*
 * Wraps an AbsenceTypeData record as an editable entity: each property reads or writes a field of
 * the wrapped object and calls SetPropertyChanged only when the stored value really changes.
 * Colours are kept in the record as ARGB integers and turned into Color on each read. Ids 1 to 5
 * are treated as fixed types: they pick fixed default colour keys in GetDefault and are reported
 * as not Editable, while other ids fall back to their absence class. CanBeDeclared and
 * NeedsVerification adjust each other, so that through these setters a type never needs
 * verification without being declarable.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Prime.Common;
using Prime.DataObjects;

namespace Prime.Entities
{
    /// <summary>
    /// The only field of its own is the wrapped data object; the new or deleted state is set
    /// through the EntityBase methods.
    /// </summary>
    [Serializable]
    public class AbsenceType : EntityBase
    {
        /// <summary>
        /// The same object that InternalData and InternalListData hand out, so edits made through
        /// those properties skip change notification.
        /// </summary>
        private readonly AbsenceTypeData data;

        /// <summary>
        /// Starts from a blank record and marks the entity new, unlike the wrapping constructor
        /// below.
        /// </summary>
        public AbsenceType()
        {
            data = new AbsenceTypeData();
            MarkAsNew();
        }

        /// <summary>
        /// Wraps the given record without copying it and without marking it new, so later property
        /// sets change dataObject itself.
        /// </summary>
        public AbsenceType(AbsenceTypeData dataObject)
        {
            data = dataObject;
        }

        /// <summary>
        /// Picks a default colour set from defaults: ids 1 to 5 each map to one fixed key, and any
        /// other id is decided by AbsenceClassId 0 to 3. For example Id 7 with AbsenceClassId 1
        /// skips the outer cases and takes the class-1 key. An unknown class returns null, while a
        /// key missing from defaults makes the dictionary indexer throw KeyNotFoundException.
        /// </summary>
        public ColorDefinition GetDefault(Dictionary<Guid, ColorDefinition> defaults)
        {
            switch (data.Id)
            {
                case 1:
                    return defaults[new Guid("00000000-0000-0000-0000-000000000016")];
                case 2:
                    return defaults[new Guid("00000000-0000-0000-0000-000000000017")];
                case 3:
                    return defaults[new Guid("00000000-0000-0000-0000-000000000018")];
                case 4:
                    return defaults[new Guid("00000000-0000-0000-0000-000000000019")];
                case 5:
                    return defaults[new Guid("00000000-0000-0000-0000-000000000026")];
                default:
                    // Reached for every id outside 1 to 5, including 0 and negative ids, which
                    // Editable also reports as editable.
                    switch (this.AbsenceClassId)
                    {
                        case 0:
                            return defaults[new Guid("00000000-0000-0000-0000-000000000021")];
                        case 1:
                            return defaults[new Guid("00000000-0000-0000-0000-000000000020")];
                        case 2:
                            return defaults[new Guid("00000000-0000-0000-0000-000000000022")];
                        case 3:
                            return defaults[new Guid("00000000-0000-0000-0000-000000000027")];
                        default:
                            return null;
                    }
            }
            
        }

        /// <summary>
        /// Reads and writes the same BackColor field as the BackColor property and raises the same
        /// BackColor notification, so the two properties always show one value.
        /// </summary>
        public Color AdminBackColor
        {
            get { return Color.FromArgb(data.BackColor); }
            set
            {
                // Comparing ARGB values means a named colour and an unnamed one with identical
                // ARGB count as unchanged, and reads return an unnamed Color rebuilt from the
                // stored integer.
                if (data.BackColor != value.ToArgb())
                {
                    data.BackColor = value.ToArgb();
                    SetPropertyChanged("BackColor");
                }
            }
        }

        public Color BackColor
        {
            get { return Color.FromArgb(data.BackColor); }
            set
            {
                if (data.BackColor != value.ToArgb())
                {
                    data.BackColor = value.ToArgb();
                    SetPropertyChanged("BackColor");
                }
            }
        }

        public Color WebBackColor
        {
            get { return Color.FromArgb(data.WebBackColor); }
            set
            {
                if (data.WebBackColor != value.ToArgb())
                {
                    data.WebBackColor = value.ToArgb();
                    SetPropertyChanged("WebBackColor");
                }
            }
        }

        public Color AdminBorderColor
        {
            get { return Color.FromArgb(data.AdminBorderColor); }
            set
            {
                if (data.AdminBorderColor != value.ToArgb())
                {
                    data.AdminBorderColor = value.ToArgb();
                    SetPropertyChanged("AdminBorderColor");
                }
            }
        }

        public bool AdminBookingBold
        {
            get { return data.AdminBookingBold; }
            set
            {
                if (data.AdminBookingBold != value)
                {
                    data.AdminBookingBold = value;
                    SetPropertyChanged("AdminBookingBold");
                }
            }
        }

        public Color AdminForeColor
        {
            get { return Color.FromArgb(data.AdminForeColor); }
            set
            {
                if (data.AdminForeColor != value.ToArgb())
                {
                    data.AdminForeColor = value.ToArgb();
                    SetPropertyChanged("AdminForeColor");
                }
            }
        }

        public Color AdminBookingBackColor
        {
            get { return Color.FromArgb(data.AdminBookingBackColor); }
            set
            {
                if (data.AdminBookingBackColor != value.ToArgb())
                {
                    data.AdminBookingBackColor = value.ToArgb();
                    SetPropertyChanged("AdminBookingBackColor");
                }
            }
        }

        public Color AdminBookingForeColor
        {
            get { return Color.FromArgb(data.AdminBookingForeColor); }
            set
            {
                if (data.AdminBookingForeColor != value.ToArgb())
                {
                    data.AdminBookingForeColor = value.ToArgb();
                    SetPropertyChanged("AdminBookingForeColor");
                }
            }
        }

        public Color AdminBookingBorderColor
        {
            get { return Color.FromArgb(data.AdminBookingBorderColor); }
            set
            {
                if (data.AdminBookingBorderColor != value.ToArgb())
                {
                    data.AdminBookingBorderColor = value.ToArgb();
                    SetPropertyChanged("AdminBookingBorderColor");
                }
            }
        }

        public bool AdminSetBold
        {
            get { return data.AdminSetBold; }
            set
            {
                if (data.AdminSetBold != value)
                {
                    data.AdminSetBold = value;
                    SetPropertyChanged("AdminSetBold");
                }
            }
        }

        /// <summary>
        /// Backed by the CanBeRequested field. Clearing it also clears NeedsVerification, which
        /// raises its own notification: with both true, setting false leaves both false and fires
        /// CanBeDeclared, then NeedsVerification.
        /// </summary>
        public bool CanBeDeclared
        {
            get { return data.CanBeRequested; }
            set
            {
                if (data.CanBeRequested != value)
                {
                    data.CanBeRequested = value;
                    SetPropertyChanged("CanBeDeclared");
                    // The nested NeedsVerification setter stops at its own check because
                    // CanBeRequested is already false, so the two setters do not call each other
                    // again.
                    if (data.NeedsVerification && !data.CanBeRequested)
                    {
                        NeedsVerification = false;
                    }
                }
            }
        }

        /// <summary>
        /// Derived from the same CanBeRequested field as CanBeDeclared; returns fixed German yes/no
        /// labels.
        /// </summary>
        public string CanBeDeclaredText
        {
            get
            {
                return data.CanBeRequested ? "Ja" : "Nein";
            }
        }

        public string Description
        {
            get { return data.Description; }
            set
            {
                if (data.Description != value)
                {
                    data.Description = value;
                    SetPropertyChanged("Description");
                }
            }
        }

        /// <summary>
        /// Changing Id also changes which fixed defaults, Editable result and AbsenceClass label
        /// apply, but only the Id notification is raised.
        /// </summary>
        public int Id
        {
            get { return data.Id; }
            set
            {
                if (data.Id != value)
                {
                    data.Id = value;
                    SetPropertyChanged("Id");
                }
            }
        }

        public AbsenceTypeData InternalData
        {
            get { return data; }
        }

        /// <summary>
        /// Returns the same object as InternalData, not a separate copy.
        /// </summary>
        public AbsenceTypeData InternalListData
        {
            get { return data; }
        }

        /// <summary>
        /// Ids 1 to 5 are the fixed types handled first in GetDefault; for example Id 3 gives
        /// false, while Id 0 or Id 6 gives true.
        /// </summary>
        public bool Editable => Id <= 0 || Id > 5;

        public string Comment
        {
            // The getter turns null into an empty string and each literal backslash-n pair into
            // Environment.NewLine, but the setter stores text as given. Writing back a value just
            // read therefore stores real line breaks, and the change check compares against the
            // raw stored text.
            get { return (data.Comment ?? string.Empty).Replace("\\n", Environment.NewLine); }
            set
            {
                if (data.Comment != value)
                {
                    data.Comment = value;
                    SetPropertyChanged("Comment");
                }
            }
        }


        public bool WebBold
        {
            get { return data.WebBold; }
            set
            {
                if (data.WebBold != value)
                {
                    data.WebBold = value;
                    SetPropertyChanged("WebBold");
                }
            }
        }

        public bool ReportBold
        {
            get { return data.ReportBold; }
            set
            {
                if (data.ReportBold != value)
                {
                    data.ReportBold = value;
                    SetPropertyChanged("ReportBold");
                }
            }
        }

        public Color WebForeColor
        {
            get { return Color.FromArgb(data.WebForeColor); }
            set
            {
                if (data.WebForeColor != value.ToArgb())
                {
                    data.WebForeColor = value.ToArgb();
                    SetPropertyChanged("WebForeColor");
                }
            }
        }

        public Color WebBorderColor
        {
            get { return Color.FromArgb(data.WebBorderColor); }
            set
            {
                if (data.WebBorderColor != value.ToArgb())
                {
                    data.WebBorderColor = value.ToArgb();
                    SetPropertyChanged("WebBorderColor");
                }
            }
        }

        public Color AdminReportBackColor
        {
            get { return Color.FromArgb(data.AdminReportBackColor); }
            set
            {
                if (data.AdminReportBackColor != value.ToArgb())
                {
                    data.AdminReportBackColor = value.ToArgb();
                    SetPropertyChanged("AdminReportBackColor");
                }
            }
        }

        public Color AdminReportForeColor
        {
            get { return Color.FromArgb(data.AdminReportForeColor); }
            set
            {
                if (data.AdminReportForeColor != value.ToArgb())
                {
                    data.AdminReportForeColor = value.ToArgb();
                    SetPropertyChanged("AdminReportForeColor");
                }
            }
        }

        /// <summary>
        /// Shows the short code when one is set, otherwise the same fixed sample text as the other
        /// Sample properties; ShortCode "AB" gives "AB", while null or empty gives "12:47".
        /// </summary>
        public string SampleCalender => string.IsNullOrEmpty(ShortCode) ? "12:47" : ShortCode;

        public string SampleBooking => "12:47";


        public string SampleReport => "12:47";


        public string SampleWeb => "12:47";

        public Color AdminReportBorderColor
        {
            get { return Color.FromArgb(data.AdminReportBorderColor); }
            set
            {
                if (data.AdminReportBorderColor != value.ToArgb())
                {
                    data.AdminReportBorderColor = value.ToArgb();
                    SetPropertyChanged("AdminReportBorderColor");
                }
            }
        }

        /// <summary>
        /// Setting it true on a type that is not declarable also sets CanBeDeclared, which keeps
        /// NeedsVerification implying CanBeRequested.
        /// </summary>
        public bool NeedsVerification
        {
            get { return data.NeedsVerification; }
            set
            {
                if (data.NeedsVerification != value)
                {
                    data.NeedsVerification = value;
                    SetPropertyChanged("NeedsVerification");
                    // With CanBeRequested false, setting true stores true, notifies, then sets
                    // CanBeDeclared; that setter's own check sees CanBeRequested now true and does
                    // not come back here.
                    if (data.NeedsVerification && !data.CanBeRequested)
                    {
                        CanBeDeclared = true;
                    }
                }
            }
        }

        public string NeedsVerificationText
        {
            get
            {
                return data.NeedsVerification ? "Ja" : "Nein";
            }
        }

        /// <summary>
        /// The int? comparison treats null and a number as different and two nulls as equal, so
        /// setting null over null raises nothing.
        /// </summary>
        public int? SalaryType
        {
            get { return data.SalaryType; }
            set
            {
                if (data.SalaryType != value)
                {
                    data.SalaryType = value;
                    SetPropertyChanged("SalaryType");
                }
            }
        }

        public string ShortCode
        {
            get { return data.ShortCode; }
            set
            {
                if (data.ShortCode != value)
                {
                    data.ShortCode = value;
                    SetPropertyChanged("ShortCode");
                }
            }
        }

        /// <summary>
        /// Only AbsenceClassId is notified, although the AbsenceClass label and the fallback branch
        /// of GetDefault depend on this value.
        /// </summary>
        public int AbsenceClassId
        {
            get { return data.AbsenceClassId; }
            set
            {
                if (data.AbsenceClassId != value)
                {
                    data.AbsenceClassId = value;
                    SetPropertyChanged("AbsenceClassId");
                }
            }
        }

        public string AbsenceClass
        {
            get
            {
                // Id 4 is labelled by its id alone, whatever its AbsenceClassId. Other ids map
                // classes 0 to 3 to fixed German labels and any other class to an empty string.
                if (this.Id != 4)
                {
                    switch (data.AbsenceClassId)
                    {
                        case 0:
                            return "Fehlzeit";
                        case 1:
                            return "Urlaub";
                        case 2:
                            return "Gleitzeit";
                        case 3:
                            return "Extern";
                        default:
                            return string.Empty;
                    }
                }
                else
                {
                    return "Resturlaub";
                }
            }
        }

        /// <summary>
        /// Forwards to the EntityBase implementation.
        /// </summary>
        public void MarkAsDeleted()
        {
            base.MarkAsDeleted();
        }

        /// <summary>
        /// Called by the parameterless constructor; forwards to the EntityBase implementation.
        /// </summary>
        public void MarkAsNew()
        {
            base.MarkAsNew();
        }
    }
}
