using System;

namespace Infragistics.Win.Design.StopEditor
{
	/// <summary>
	/// Method that will handle the <see cref="StopEditorControl.ThumbActivated"/> event.
	/// </summary>
	/// <param name="sender">Object that raised the event.</param>
	/// <param name="e"><see cref="ThumbActivatedEventArgs"/> that contains the event data.</param>
	public delegate void ThumbActivatedHandler ( object sender, ThumbActivatedEventArgs e );
}
