/*
 * Drop-down of scheduling constraint types. Init fills it with wrapped ConstraintType values, and
 * GetDisplayText turns each one into its description.
 */
using Prime.Common;
using Prime.Common.Cpm;
using System;

namespace Prime.Client.Controls.ComboBox
{
    public class DropDownConstraintType : DropDownBase<EnumWrapper>
    {
        /// <summary>
        /// Adds nine constraint types in pairs, with None (no constraint, manual) last.
        /// </summary>
        public void Init()
        {
            AddItem(new EnumWrapper(ConstraintType.AsSoonAsPossible));
            AddItem(new EnumWrapper(ConstraintType.AsLateAsPossible));

            AddItem(new EnumWrapper(ConstraintType.StartNotEalierThan));
            AddItem(new EnumWrapper(ConstraintType.StartNotLaterThan));

            AddItem(new EnumWrapper(ConstraintType.FinishNotEalierThan));
            AddItem(new EnumWrapper(ConstraintType.FinishNotLaterThan));

            AddItem(new EnumWrapper(ConstraintType.MustStartOn));
            AddItem(new EnumWrapper(ConstraintType.MustFinishOn));

            AddItem(new EnumWrapper(ConstraintType.None));
        }

        /// <summary>
        /// Casts the wrapper's Type back to ConstraintType, so each item must wrap a ConstraintType
        /// value as Init adds them.
        /// </summary>
        protected override string GetDisplayText(EnumWrapper item)
        {
            return ConstraintTypeConverter.ToDescription((ConstraintType)item.Type);
        }
    }
}
