/*
 * Plain holder for an integer value recorded against an id and a date.
 */
using System;

namespace Prime.DataObjects
{
	public class ResourceEntry
	{
		public int Id { get; set; }
		public DateTime Date { get; set; }
		public int Value { get; set; }
	}

}
