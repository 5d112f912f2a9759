/*
 * Holds a serializable project entry built from one booking row. CustomerDictionary.AddProject
 * creates one for each row that does not make its customer bookable and appends it to that
 * customer's ProjectList.
 */
using System;
using Prime.ListObjects.BookingData;

namespace Prime.Data.Booking
{
	[Serializable]
	public class Project
	{
		#region Properties

		public int Id
		{
			get;
			set;
		}

		public string ProjectNumber
		{
			get;
			set;
		}

		public int CustomerId
		{
			get;
			set;
		}

		public string Name
		{
			get;
			set;
		}

		public bool IsBookable
		{
			get;
			set;
		}

		public string SharePointConnectURL
		{
			get;
			set;
		}

		public bool IsAccountableDefault { get; set; }

		#endregion

		#region Constructors

		public Project()
		{
		}

		public Project(BookingProjectData data)
		{
			Id = data.ProjectId;
			CustomerId = data.CustomerId;
			Name = data.ProjectName;
			// A project is bookable only when the row marks it bookable and also allows employee
			// booking.
			IsBookable = data.IsProjectBookable && data.IsEmployeeProjectBooking;
			ProjectNumber = data.ProjectNumber;
			this.IsAccountableDefault = data.ProjectIsAccountableDefault;
			this.SharePointConnectURL = data.SharePointConnectURL;
		}

		#endregion
	}
}
