namespace Infragistics.Win.UltraWinDataSource.Design
{
	/// <summary>
	/// Enumeration of modes used by the Infragistics.Win.UltraWinDataSource.Design.UltraDataSourceDesigner.DesignerControl
	/// </summary>
	public enum UltraDataSourceDesignerControlMode
	{
		/// <summary>
		/// The Infragistics.Win.UltraWinDataSource.Design.UltraDataSourceDesignerControl displays a tree of schema nodes and a prop grid for editing Schema related properties.
		/// </summary>
		Schema,

		/// <summary>
		/// The Infragistics.Win.UltraWinDataSource.Design.UltraDataSourceDesignerControl displays an interface for editing data at design time.
		/// </summary>
		DataEntry,

		/// <summary>
		/// The Infragistics.Win.UltraWinDataSource.Design.UltraDataSourceDesignerControl displays an interface for Loading and Saving schema files
		/// </summary>
		SaveLoad
	}
}
