using System;

namespace Infragistics.Win.Design.StopEditor
{
	/// <summary>
	/// Method that will handle a change to the stops.
	/// </summary>
	/// <param name="sender">Object that raised the event.</param>
	/// <param name="e"><see cref="StopsChangedEventArgs"/> that contains the event data.</param>
	public delegate void StopsChangedHandler ( object sender, StopsChangedEventArgs e );
}
