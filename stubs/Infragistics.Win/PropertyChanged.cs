// Stand-in for Infragistics.Win's property change event of the suite's controls (the change chain as PropChangeInfo), written from this repository's callers (fragment Infragistics.Win.Design).
using Infragistics.Shared;

namespace Infragistics.Win
{
	public delegate void PropertyChangedEventHandler(object sender, PropertyChangedEventArgs e);

	/// <summary>A control's property change: <see cref="ChangeInfo"/> names the control's property and, through its triggers, the sub-object change that caused it.</summary>
	public class PropertyChangedEventArgs : System.ComponentModel.PropertyChangedEventArgs
	{
		public PropertyChangedEventArgs(PropChangeInfo changeInfo) : base(changeInfo?.PropId?.ToString()) { this.ChangeInfo = changeInfo; }

		public PropChangeInfo ChangeInfo { get; }
	}
}
