/*
 * Drop-down of reference types that shows ReferenceTypeConverter's text for each wrapped enum
 * value and adds no items itself.
 */
using Prime.Common;
using Prime.Common.Cpm;
using System;

namespace Prime.Client.Controls.ComboBox
{
    public class DropDownBoxReferenceType : DropDownBase<EnumWrapper>
    {
        protected override string GetDisplayText(EnumWrapper item)
        {
            return ReferenceTypeConverter.GetDisplayText((ReferenceType)item.Type);
        }
    }
}
