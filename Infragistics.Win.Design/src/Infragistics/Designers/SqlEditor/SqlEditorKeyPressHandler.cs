namespace Infragistics.Designers.SqlEditor
{
	/// <summary>
	/// A method that handles a key press in the sql editor.
	/// </summary>
	/// <param name="sender">The object that fired the event.</param>
	/// <param name="e">Event data.</param>
	public delegate void SqlEditorKeyPressHandler( object sender, SqlEditorKeyPressEventArgs e );
}
