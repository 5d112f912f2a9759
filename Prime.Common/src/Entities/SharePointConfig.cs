/*
 * Wraps a caller-supplied list of SharePointData and offers lookups by data type, title, id or
 * GUID. Each lookup scans the list in order and returns the first match, or null if nothing
 * matches. The list reference is stored, not copied, so the caller's later edits show up here.
 */
using Prime.DataObjects;
using System;
using System.Collections.Generic;

namespace Prime.Entities
{
	public class SharePointConfig
	{
		private List<SharePointData> data;

		public SharePointConfig(List<SharePointData> myData)
		{
			this.data = myData;
		}

		public List<SharePointData> List
		{
			get
			{
				return this.data;
			}
		}

		public SharePointData GetByDataType(SharePointDataType dt)
		{
			foreach (SharePointData d in this.data)
			{
				if (d.DataType == dt)
				{
					return d;
				}
			}
			return null;
		}

		/// <summary>
		/// Both the title and the data type must match. The title comparison is case-sensitive.
		/// </summary>
		public SharePointData GetByTitleAndDataType(string title, SharePointDataType dt)
		{
			foreach (SharePointData d in this.data)
			{
				if ((title == d.Title) && (d.DataType == dt))
				{
					return d;
				}
			}
			return null;
		}

		public SharePointData GetById(int dt)
		{
			foreach (SharePointData d in this.data)
			{
				if (d.ID == dt)
				{
					return d;
				}
			}
			return null;
		}

		public SharePointData GetByGuid(Guid? dt)
		{
			// A null GUID returns null at once, without scanning the list.
			if (dt == null)
			{
				return null;
			}
			foreach (SharePointData d in this.data)
			{
				Guid g = d.GUID;
				if (dt.HasValue && g == dt.GetValueOrDefault())
				{
					return d;
				}
			}
			return null;
		}

		public SharePointData GetByTitle(string title)
		{
			foreach (SharePointData d in this.data)
			{
				if (d.Title == title)
				{
					return d;
				}
			}
			return null;
		}
	}
}
