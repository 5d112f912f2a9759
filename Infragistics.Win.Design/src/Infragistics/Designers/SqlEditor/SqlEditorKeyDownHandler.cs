namespace Infragistics.Designers.SqlEditor
{
	/// <summary>
	/// A method that handles a key down in the sql editor.
	/// </summary>
	/// <param name="sender">The object that fired the event.</param>
	/// <param name="e">Event data.</param>
	public delegate void SqlEditorKeyDownHandler( object sender, SqlEditorKeyDownEventArgs e );
}
