// Written from this repository's callers: the first commit defines no AccountingStateSetting.
namespace Prime.Common
{
	/// <summary>
	/// One accounting state as a row of the settings grid: whether it is globally visible and
	/// editable. The settings keep both lists as "id;" strings.
	/// </summary>
	public class AccountingStateSetting
	{
		public int Id { get; set; }

		public string State { get; set; }

		public bool IsVisible { get; set; }

		public bool IsEditable { get; set; }
	}
}
