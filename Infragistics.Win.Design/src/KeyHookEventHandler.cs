namespace Infragistics.Win
{
	/// <summary>
	/// A method that handles a key event caught by a key hook.
	/// </summary>
	/// <param name="sender">The object that fired the event.</param>
	/// <param name="e">Event data.</param>
	internal delegate void KeyHookEventHandler( object sender, KeyHookEventArgs e );
}
