/*
 * Compares objects for sorting by treating every pair as equal, returning zero.
 */
using System.Collections;
using Infragistics.Win.UltraWinGrid;

namespace Prime.Client.Controls
{
	public class ColumnPositionComparer : IComparer
	{
		public int Compare(object x, object y)
		{
			return 0;
		}
	}
}
