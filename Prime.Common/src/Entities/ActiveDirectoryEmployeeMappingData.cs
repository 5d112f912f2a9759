// Written from this repository's callers: the first commit defines no
// ActiveDirectoryEmployeeMappingData.
using System;
using System.Collections.Generic;

namespace Prime.Entities
{
	/// <summary>
	/// One row of the Active Directory mapping grid: the employee field (Key) that receives the
	/// directory attribute SourceField, and whether it is synchronised. The grid edits the
	/// employee field through DestinationField, whose value list shows the titles of
	/// titleMappings and stores their keys.
	/// </summary>
	public class ActiveDirectoryEmployeeMappingData : EntityBase
	{
		private readonly Dictionary<string, string> titleMappings;
		private bool doSync;
		private string key;
		private string sourceField;
		private string title;

		/// <summary>
		/// Used by the grid's add row, through the binding list; such a row has no titles to look
		/// up, so its Title stays empty.
		/// </summary>
		public ActiveDirectoryEmployeeMappingData()
			: this(new Dictionary<string, string>(), false, null, null, null)
		{
			MarkAsNew();
		}

		/// <param name="titleMappings">Employee field to column title, shared with the controller.</param>
		/// <param name="doSync">Whether the field is synchronised.</param>
		/// <param name="key">The employee field.</param>
		/// <param name="sourceField">The directory attribute.</param>
		/// <param name="title">The column title of the employee field.</param>
		public ActiveDirectoryEmployeeMappingData(Dictionary<string, string> titleMappings, bool doSync, string key, string sourceField, string title)
		{
			this.titleMappings = titleMappings;
			this.doSync = doSync;
			this.key = key;
			this.sourceField = sourceField;
			this.title = title;
		}

		public bool DoSync
		{
			get { return doSync; }
			set
			{
				if (doSync != value)
				{
					doSync = value;
					SetPropertyChanged("DoSync");
				}
			}
		}

		/// <summary>
		/// The employee field this row writes.
		/// </summary>
		public string Key
		{
			get { return key; }
			set
			{
				if (key != value)
				{
					key = value;
					SetPropertyChanged("Key");
				}
			}
		}

		/// <summary>
		/// The employee field as the grid edits it. Setting it also takes the field's title from
		/// titleMappings when it is known there.
		/// </summary>
		public string DestinationField
		{
			get { return Key; }
			set
			{
				Key = value;
				string newTitle;
				if (value != null && titleMappings.TryGetValue(value, out newTitle) && title != newTitle)
				{
					title = newTitle;
					SetPropertyChanged("Title");
				}
				SetPropertyChanged("DestinationField");
			}
		}

		public string SourceField
		{
			get { return sourceField; }
			set
			{
				if (sourceField != value)
				{
					sourceField = value;
					SetPropertyChanged("SourceField");
				}
			}
		}

		/// <summary>
		/// The column title of the employee field.
		/// </summary>
		public string Title
		{
			get { return title; }
		}
	}
}
