using System.CodeDom;
using System.ComponentModel.Design.Serialization;

using Infragistics.Shared;
using Infragistics.Shared.Serialization;

namespace Infragistics.Win.UltraWinTabControl
{
	internal class TabControlCodeDomSerializer : UltraCodeDomSerializer
	{
		public override object Serialize(IDesignerSerializationManager manager, object value)
		{
			// Clear the cached local name between every serializer call, since it might depend on dynamic settings.
			UltraCodeDomSerializer.ResetLocalNameCache(manager, value);

			return base.Serialize(manager, value);
		}
	}
}
