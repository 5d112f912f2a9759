// Stand-in for the pivot grid designer's axis member selector dialog, written from this repository's callers (fragment Infragistics.Win.Design's flat data source designer).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Olap.FlatData.Adapters;

namespace Infragistics.Win.Design.WinPivotGrid
{
	/// <summary>
	/// Lets the user check the query columns that go on one axis; <see cref="Value"/> is then the checked columns as
	/// "[dimension].[column]" names, comma separated. A column already on another axis is moved after asking.
	/// </summary>
	internal class frmAxisMemberSelector : Form
	{
		public enum AxisMemberType { Columns, Rows, Filters, Measures }

		private readonly CheckedListBox list = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
		private string dimensionName;
		private AxisMemberType memberType;
		private Func<string, AxisMemberType, AxisMemberType?> validate;
		private Func<string, AxisMemberType, bool> remove;

		public frmAxisMemberSelector()
		{
			Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
			this.Controls.Add(this.list);
			this.Controls.Add(ok);
			this.AcceptButton = ok;
			this.list.ItemCheck += this.OnItemCheck;
		}

		public string Value { get; private set; }

		private string QualifiedName(ColumnDescriptor column) { return "[" + this.dimensionName + "].[" + column.Name + "]"; }

		public DialogResult ShowMe(IWin32Window owner, ColumnDescriptor[] columns, bool[] checkedItems, string dimensionName, AxisMemberType memberType,
			Func<string, AxisMemberType, AxisMemberType?> validate, Func<string, AxisMemberType, bool> remove)
		{
			this.dimensionName = dimensionName;
			this.memberType = memberType;
			this.validate = validate;
			this.remove = remove;
			this.Text = memberType.ToString();
			this.list.Items.Clear();
			for (int i = 0; i < columns.Length; i++)
				this.list.Items.Add(new ListItem(columns[i]), checkedItems != null && i < checkedItems.Length && checkedItems[i]);
			DialogResult result = this.ShowDialog(owner);
			if (result == DialogResult.OK)
				this.Value = string.Join(", ", this.list.CheckedItems.Cast<ListItem>().Select(item => this.QualifiedName(item.Column)));
			return result;
		}

		/// <summary>Checking a column that is on another axis asks whether to take it off there; no keeps it unchecked here.</summary>
		private void OnItemCheck(object sender, ItemCheckEventArgs e)
		{
			if (e.NewValue != CheckState.Checked || this.validate == null) return;
			string name = this.QualifiedName(((ListItem)this.list.Items[e.Index]).Column);
			AxisMemberType? other = this.validate(name, this.memberType);
			if (other == null) return;
			bool move = MessageBox.Show(this, name + " → " + this.memberType, other.ToString(), MessageBoxButtons.YesNo) == DialogResult.Yes;
			if (!move || this.remove == null || !this.remove(name, other.Value)) e.NewValue = CheckState.Unchecked;
		}

		private sealed class ListItem
		{
			public ListItem(ColumnDescriptor column) { this.Column = column; }
			public ColumnDescriptor Column { get; }
			public override string ToString() { return this.Column.Name; }
		}
	}
}
