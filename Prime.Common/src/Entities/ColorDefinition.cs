/*
 * Wraps a ColorDefinitionData record as a change-tracked entity holding bold flags and back, fore
 * and border colors for four display areas: admin, admin booking, report and web. Colors are
 * stored as ARGB integers in the data record and converted to and from System.Drawing.Color in
 * each property, and every setter raises a notification only when the stored value actually
 * differs. A second constructor builds a definition from an AbsenceTypeData, copying its styling,
 * deriving Type and a synthetic Id, and keeping the absence for Equals. The Active flags,
 * RealSortPosition, Apply and GetDefault all read back through these properties.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Prime.Controller;
using Prime.DataObjects;

namespace Prime.Entities
{
    [Serializable]
    public class ColorDefinition : EntityBase, IEquatable<ColorDefinition>
    {
        /// <summary>
        /// Backing record for every persisted property; InternalData hands out this same instance,
        /// so writes made through it skip the change notifications the setters raise.
        /// </summary>
        private ColorDefinitionData data;
        /// <summary>
        /// Set only by the absence constructor; it selects the smaller offset in RealSortPosition.
        /// </summary>
        private bool isAbsence;
        /// <summary>
        /// Threshold for RealSortPosition: types at or below it keep their own number as sort
        /// position.
        /// </summary>
        private int workFreePosition;
        /// <summary>
        /// Absence the definition was built from, or null for ordinary definitions; Equals compares
        /// it whenever this instance has one.
        /// </summary>
        private AbsenceTypeData originalAbsence;

        /// <summary>
        /// Starts from an empty data record and is the only constructor that marks the entity as
        /// new; the other two leave the state as the base class sets it.
        /// </summary>
        public ColorDefinition()
        {
            data = new ColorDefinitionData();
            MarkAsNew();
            ConvertedTransParent = Color.FromArgb(Color.Transparent.ToArgb());
        }

        /// <summary>
        /// Wraps loaded definition data; workFreePosition is kept only for RealSortPosition.
        /// </summary>
        public ColorDefinition(ColorDefinitionData dataObject, int workFreePosition)
        {
            data = dataObject;
            this.workFreePosition = workFreePosition;
            ConvertedTransParent = Color.FromArgb(Color.Transparent.ToArgb());
        }

        /// <summary>
        /// Builds a definition from an absence type: isAbsence is set and a fresh data record is
        /// filled from the absence's fields.
        /// </summary>
        public ColorDefinition(AbsenceTypeData dataObject, int workFreePosition)
        {
            this.workFreePosition = workFreePosition;
            isAbsence = true;
            ConvertedTransParent = Color.FromArgb(Color.Transparent.ToArgb());

            data = new ColorDefinitionData();
            // Type is the absence id plus DayController.AbsenceColorTypeOffset, not the absence id
            // itself; RealSortPosition works on this shifted value.
            data.Type = dataObject.Id + DayController.AbsenceColorTypeOffset;

            // The style fields are copied one by one; the absence's BackColor feeds
            // AdminBackColor, while every other field keeps its matching name.
            data.AdminSetBold = dataObject.AdminSetBold;
            data.AdminBackColor = dataObject.BackColor;
            data.AdminForeColor = dataObject.AdminForeColor;
            data.AdminBorderColor = dataObject.AdminBorderColor;
            data.ReportBold = dataObject.ReportBold;
            data.AdminReportBackColor = dataObject.AdminReportBackColor;
            data.AdminReportForeColor = dataObject.AdminReportForeColor;
            data.AdminReportBorderColor = dataObject.AdminReportBorderColor;
            data.AdminBookingBold = dataObject.AdminBookingBold;
            data.AdminBookingBackColor = dataObject.AdminBookingBackColor;
            data.AdminBookingForeColor = dataObject.AdminBookingForeColor;
            data.AdminBookingBorderColor = dataObject.AdminBookingBorderColor;
            data.WebBold = dataObject.WebBold;
            data.WebBackColor = dataObject.WebBackColor;
            data.WebBorderColor = dataObject.WebBorderColor;
            data.WebForeColor = dataObject.WebForeColor;
            data.Comment = dataObject.Comment;

            // Builds a synthetic Id whose last group is nine zeros followed by the absence id in
            // decimal, left-padded to three digits; absence id 7 gives a final group of
            // 000000000007. An id of 1000 or more makes that group 13 characters long, and the
            // Guid constructor throws a FormatException.
            Id = new Guid("AAA00000-0000-0000-0000-000000000" + dataObject.Id.ToString().PadLeft(3,'0'));
            // Description and short code are joined as "Description (ShortCode)", so Vacation and
            // V give "Vacation (V)".
            data.TypeDescription = dataObject.Description + " (" + dataObject.ShortCode + ")";
            // Unlike the data fields above, Id and ShortCode go through their property setters and
            // so raise change notifications.
            ShortCode = dataObject.ShortCode;
            // Kept so Equals can also compare the source absence.
            originalAbsence = dataObject;
        }

        /// <summary>
        /// Transparent rebuilt through FromArgb: System.Drawing.Color equality also compares
        /// known-color identity, so Color.Transparent itself would never equal the FromArgb values
        /// the color getters return. This copy lets the Active checks compare ARGB values only.
        /// </summary>
        private Color ConvertedTransParent
        { get; set; }
        /// <summary>
        /// Each Sample property returns the same fixed text "12:47" whatever the definition's data.
        /// </summary>
        public string SampleCalender
        {
            get{ return "12:47"; }
        }
        public string SampleBooking
        {
            get{ return "12:47"; }
        }
        public string SampleReport
        {
            get { return "12:47"; }
        }
        public string SampleWeb
        {
            get { return "12:47"; }
        }

        /// <summary>
        /// Reads and writes go straight to the data record; the setter raises a notification only
        /// when the value differs, as do all setters below.
        /// </summary>
        public Guid Id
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

        public int Type
        {
            get { return data.Type; }
            set
            {
                if (data.Type != value)
                {
                    data.Type = value;
                    SetPropertyChanged("Type");
                }
            }
        }

        /// <summary>
        /// Colors are held as ARGB integers and the setter compares ToArgb values, so assigning a
        /// named color with the same ARGB as the stored one raises nothing.
        /// </summary>
        public Color AdminBackColor
        {
            get { return Color.FromArgb(data.AdminBackColor); }
            set
            {
                if (data.AdminBackColor != value.ToArgb())
                {
                    data.AdminBackColor = value.ToArgb();
                    SetPropertyChanged("AdminBackColor");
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

        public string TypeDescription
        {
            get { return data.TypeDescription; }
            set
            {
                if (data.TypeDescription != value)
                {
                    data.TypeDescription = value;
                    SetPropertyChanged("TypeDescription");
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

        public string Comment
        {
            // A null comment reads as empty, and literal backslash-n pairs in the stored text
            // become Environment.NewLine; stored text a\nb with a real backslash reads back as a,
            // a line break and b.
            get { return (data.Comment ?? string.Empty).Replace("\\n", Environment.NewLine); }
            set
            {
                // The check is against the raw stored text, not the converted form the getter
                // returns, and the value is stored unconverted.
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
        
        public ColorDefinitionData InternalData
        {
            get{ return data; }
        }
        /// <summary>
        /// True when any admin color differs from transparent or bold is on; all three colors
        /// transparent with bold off reads as inactive.
        /// </summary>
        public bool AdminActive
        {
            get { return AdminBackColor != ConvertedTransParent || AdminForeColor != ConvertedTransParent || AdminBorderColor != ConvertedTransParent || AdminSetBold; }
        }
        /// <summary>
        /// WebActive, AdminBookingActive and ReportActive apply the AdminActive rule to their own
        /// three colors and bold flag.
        /// </summary>
        public bool WebActive
        {
            get { return WebBackColor != ConvertedTransParent || WebForeColor != ConvertedTransParent || WebBorderColor != ConvertedTransParent || WebBold; }
        }

        public bool AdminBookingActive
        {
            get { return AdminBookingBackColor != ConvertedTransParent || AdminBookingForeColor != ConvertedTransParent || AdminBookingBorderColor != ConvertedTransParent || AdminBookingBold; }
        }
        public bool ReportActive
        {
            get { return AdminReportBackColor != ConvertedTransParent || AdminReportForeColor != ConvertedTransParent || AdminReportBorderColor != ConvertedTransParent || ReportBold; }
        }
        /// <summary>
        /// Types up to workFreePosition sort by their own Type; higher types are pushed back by 200
        /// for absences or 300 otherwise. With workFreePosition 10, Type 5 gives 5, an ordinary
        /// Type 12 gives 312 and an absence Type 12 gives 212.
        /// </summary>
        public int RealSortPosition
        {
            get
            {
                var positionCount = isAbsence ? 200 : 300;
                return Type <= workFreePosition ? Type : Type + positionCount;
            }
        }

        /// <summary>
        /// The parameterless constructor calls this, and it only delegates to the base
        /// implementation.
        /// </summary>
        public void MarkAsNew()
        {
            base.MarkAsNew();
        }

        /// <summary>
        /// Looks this definition up by its own Id and returns the entry found, or null when the map
        /// has none; defaults must not be null.
        /// </summary>
        public ColorDefinition GetDefault(Dictionary<Guid, ColorDefinition> defaults)
        {
            if (defaults.ContainsKey(Id))
                return defaults[Id];
            return null;
        }

        /// <summary>
        /// Copies every styling and description field through the property setters, so only fields
        /// that differ raise notifications. isAbsence, workFreePosition and originalAbsence are not
        /// copied, and Comment arrives in its converted form with real line breaks.
        /// </summary>
        public void Apply(ColorDefinition definition)
        {
            Id = definition.Id;
            Type = definition.Type;
            AdminBackColor = definition.AdminBackColor;
            AdminForeColor = definition.AdminForeColor;
            AdminBorderColor = definition.AdminBorderColor;
            AdminSetBold = definition.AdminSetBold;
            TypeDescription = definition.TypeDescription;
            ShortCode = definition.ShortCode;
            AdminBookingBackColor = definition.AdminBookingBackColor;
            AdminBookingForeColor = definition.AdminBookingForeColor;
            AdminBookingBorderColor = definition.AdminBookingBorderColor;
            Comment = definition.Comment;
            ReportBold = definition.ReportBold;
            AdminBookingBold = definition.AdminBookingBold;
            AdminReportBackColor = definition.AdminReportBackColor;
            AdminReportForeColor = definition.AdminReportForeColor;
            AdminReportBorderColor = definition.AdminReportBorderColor;
            WebBold = definition.WebBold;
            WebForeColor = definition.WebForeColor;
            WebBorderColor = definition.WebBorderColor;
            WebBackColor = definition.WebBackColor;
        }

        /// <summary>
        /// Requires both data records to exist and be equal by data.Equals, and a null other gives
        /// false. If this definition has no source absence that is enough; otherwise the other must
        /// also carry one and it must equal this one's.
        /// </summary>
        public bool Equals(ColorDefinition other)
        {
            return this.data != null && other != null && other.data != null && this.data.Equals(other.data) && 
                (
                    (this.originalAbsence == null) ||
                    (this.originalAbsence != null && other.originalAbsence != null && this.originalAbsence.Equals(other.originalAbsence))
                );
        }
    }
}
