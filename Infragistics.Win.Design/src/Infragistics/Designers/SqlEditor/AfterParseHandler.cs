namespace Infragistics.Designers.SqlEditor
{
	/// <summary>
	/// A method that handles the event raised after the sql text was parsed.
	/// </summary>
	/// <param name="sender">The object that fired the event.</param>
	/// <param name="e">Event data.</param>
	public delegate void AfterParseHandler( object sender, AfterParseEventArgs e );
}
