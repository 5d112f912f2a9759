/*
 * Code-behind for the time record grid; the constructor only loads its XAML layout.
 */
using Prime.Client.Caching;
using Prime.Entities;
using System.Windows.Controls;

namespace Prime.Client.Controls.TimeRecords
{
	public partial class TimeRecordGrid
	{
		public TimeRecordGrid()
		{
			InitializeComponent();
		}
	}
}
