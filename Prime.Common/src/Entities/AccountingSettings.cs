// Written from this repository's callers: the first commit defines no AccountingSettings.
using System;
using Prime.DataObjects;

namespace Prime.Entities
{
	/// <summary>
	/// Notifying wrapper around the global accounting settings record.
	/// </summary>
	[Serializable]
	public class AccountingSettings : EntityBase, IEquatable<AccountingSettings>
	{
		private readonly AccountingSettingsData data;

		/// <summary>
		/// Works on the record passed in; the controller passes a clone when it needs an untouched
		/// original.
		/// </summary>
		public AccountingSettings(AccountingSettingsData dataObject)
		{
			data = dataObject;
		}

		public bool UseTimeRoundig
		{
			get { return data.UseTimeRoundig; }
			set
			{
				if (data.UseTimeRoundig != value)
				{
					data.UseTimeRoundig = value;
					SetPropertyChanged("UseTimeRoundig");
				}
			}
		}

		public int? DefaultTimeRoundingId
		{
			get { return data.DefaultTimeRoundingId; }
			set
			{
				if (data.DefaultTimeRoundingId != value)
				{
					data.DefaultTimeRoundingId = value;
					SetPropertyChanged("DefaultTimeRoundingId");
				}
			}
		}

		public AccountingSettingsData GetInternalData()
		{
			return data;
		}

		/// <summary>
		/// Compares the stored values, so an edited copy differs from the original it was cloned
		/// from.
		/// </summary>
		public bool Equals(AccountingSettings other)
		{
			return other != null && data.Equals(other.data);
		}
	}
}
