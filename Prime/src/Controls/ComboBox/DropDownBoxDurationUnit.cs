using Prime.Common;
using Prime.Common.Cpm;
using System;

namespace Prime.Client.Controls.ComboBox
{
    public class DropDownBoxDurationUnit : DropDownBase<EnumWrapper>
    {
        /// <summary>
        /// Fills the list with the units from Hour up to Year, then None (a milestone has no duration).
        /// </summary>
        public void InitWIthDefaults()
        {
            AddItem(new EnumWrapper(DurationUnit.Hour));
            AddItem(new EnumWrapper(DurationUnit.Day));
            AddItem(new EnumWrapper(DurationUnit.Week));
            AddItem(new EnumWrapper(DurationUnit.Month));
            AddItem(new EnumWrapper(DurationUnit.Quarter));
            AddItem(new EnumWrapper(DurationUnit.Year));
            AddItem(new EnumWrapper(DurationUnit.None));
        }

        /// <summary>
        /// item.Type holds the wrapped enum value. It is cast back to DurationUnit, so every item
        /// must wrap a DurationUnit.
        /// </summary>
        protected override string GetDisplayText(EnumWrapper item)
        {
            return DurationFormatConverter.GetDurationUnitDescription((DurationUnit)item.Type);
        }
    }
}
