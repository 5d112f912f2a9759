namespace Infragistics.Win.UltraWinListView.Design
{
	/// <summary>
	/// This identifies a tab in the UltraListViewDialog
	/// </summary>
	/// <seealso cref="UltraListViewDialog"/>
	public enum DesignerDialogTab
	{
		/// <summary>
		/// The ControlLevelSettings Tab
		/// </summary>
		ControlLevelSettings = 0,
		/// <summary>
		/// The Columns Tab
		/// </summary>
		Columns = 1,
		/// <summary>
		/// The DataEntry Tab
		/// </summary>
		DataEntry = 2,
		/// <summary>
		/// The ItemsAndSubItems Tab
		/// </summary>
		ItemsAndSubItems = 3,
	}
}
