namespace Infragistics.Win
{
	/// <summary>
	/// Identifies the kind of key event caught by a key hook.
	/// </summary>
	internal enum KeyEventType
	{
		/// <summary>
		/// A key was pressed.
		/// </summary>
		KeyDown,

		/// <summary>
		/// A key was released.
		/// </summary>
		KeyUp,
	}
}
