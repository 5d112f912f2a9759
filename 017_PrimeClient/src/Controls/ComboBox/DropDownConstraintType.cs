using Prime.Common;
using Prime.Common.Cpm;
using System;

namespace Prime.Client.Controls.ComboBox
{
    public class DropDownConstraintType : DropDownBase<EnumWrapper>
    {
        /// <summary>
        /// Adds nine constraint types in pairs, with Manual last.
        /// </summary>
        public void Init()
        {
            AddItem(new EnumWrapper(ConstraintType.ASAP));
            AddItem(new EnumWrapper(ConstraintType.ALAP));

            AddItem(new EnumWrapper(ConstraintType.SNET));
            AddItem(new EnumWrapper(ConstraintType.SNLT));

            AddItem(new EnumWrapper(ConstraintType.FNET));
            AddItem(new EnumWrapper(ConstraintType.FNLT));

            AddItem(new EnumWrapper(ConstraintType.MSO));
            AddItem(new EnumWrapper(ConstraintType.MFO));

            AddItem(new EnumWrapper(ConstraintType.Manual));
        }

        /// <summary>
        /// The cast requires every item to wrap a ConstraintType, as the items from Init do.
        /// </summary>
        protected override string GetDisplayText(EnumWrapper item)
        {
            return ConstraintTypeConverter.ToDescription((ConstraintType)item.Type);
        }
    }
}
