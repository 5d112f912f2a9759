namespace Infragistics.Designers.SqlEditor
{
	/// <summary>
	/// Identifies the kind of a database entity.
	/// </summary>
	public enum DBEntityType
	{
		/// <summary>
		/// A column.
		/// </summary>
		Column,

		/// <summary>
		/// A table.
		/// </summary>
		Table,

		/// <summary>
		/// A schema.
		/// </summary>
		Schema,
	}
}
