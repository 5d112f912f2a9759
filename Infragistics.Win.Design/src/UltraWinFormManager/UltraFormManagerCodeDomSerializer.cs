/*
 * Specializes the shared code-DOM serializer for UltraFormManager by supplying the manager's
 * direct base class as BaseComponentType.
 */
using System;
using Infragistics.Shared.Serialization;
using Infragistics.Win.UltraWinForm;

namespace Infragistics.Win.UltraWinFormManager
{
    internal class UltraFormManagerCodeDomSerializer : UltraCodeDomSerializer
    {
        protected override Type BaseComponentType
        {
            get { return typeof(UltraFormManager).BaseType; }
        }
    }
}
