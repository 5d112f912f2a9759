namespace Infragistics.Win
{
	/// <summary>
	/// The display styles of the extended label.
	/// </summary>
	internal enum UltraLabelExStyle
	{
		/// <summary>
		/// The default style.
		/// </summary>
		Default,

		/// <summary>
		/// Styled like the current group header of the Office 2003 Outlook navigation pane.
		/// </summary>
		Office2003OutlookNavPaneCurrentGroupHeader,

		/// <summary>
		/// Styled like a group header of the Office 2003 Outlook navigation pane.
		/// </summary>
		Office2003OutlookNavPaneGroupHeader,
	}
}
