using Prime.DataObjects;


namespace Prime.Entities
{
	/// <summary>
	/// Notifying wrapper around a TimeRoundingRuleData that the caller supplies. There is no null
	/// check, so a null record fails on the first property access.
	/// </summary>
	public class TimeRuleData : EntityBaseExtended
	{
		/// <summary>
		/// The data
		/// </summary>
		private readonly TimeRoundingRuleData data;

		/// <summary>
		/// Initializes a new instance of the <see cref="TimeRuleData"/> class.
		/// </summary>
		/// <param name="data">The data.</param>
		public TimeRuleData(TimeRoundingRuleData data)
		{
			// The caller's record is kept and written to directly by every setter. Changes show up
			// in that record at once.
			this.data = data;
		}

		/// <summary>
		/// Gets the data.
		/// </summary>
		/// <value>
		/// The data.
		/// </value>
		public TimeRoundingRuleData Data
		{
			get { return data; }
		}

		/// <summary>
		/// Gets or sets the id.
		/// </summary>
		/// <value>
		/// The id.
		/// </value>
		public int Id
		{
			get
			{
				return data.Id;
			}
			set
			{
				// Each setter writes and notifies only when the value differs, so assigning the
				// same Interval or Midpoint again is silent.
				if (value != data.Id)
				{
					data.Id = value;
					SetPropertyChanged(() => Id);
				}
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether this <see cref="TimeRuleData"/> is enabled.
		/// </summary>
		/// <value>
		///   <c>true</c> if enabled; otherwise, <c>false</c>.
		/// </value>
		public bool Enabled
		{
			get
			{
				return data.Enabled;
			}
			set
			{
				if (value != data.Enabled)
				{
					data.Enabled = value;
					SetPropertyChanged(() => Enabled);
				}
			}
		}

		/// <summary>
		/// Gets or sets the interval.
		/// </summary>
		/// <value>
		/// The interval.
		/// </value>
		public int Interval
		{
			get
			{
				return data.Interval;
			}
			set
			{
				if (value != data.Interval)
				{
					data.Interval = value;
					SetPropertyChanged(() => Interval);
				}
			}
		}

		/// <summary>
		/// Gets or sets the midpoint.
		/// </summary>
		/// <value>
		/// The midpoint.
		/// </value>
		public int Midpoint
		{
			get
			{
				return data.Midpoint;
			}
			set
			{
				if (value != data.Midpoint)
				{
					data.Midpoint = value;
					SetPropertyChanged(() => Midpoint);
				}
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether [round down].
		/// </summary>
		/// <value>
		///   <c>true</c> if [round down]; otherwise, <c>false</c>.
		/// </value>
		public bool RoundDown
		{
			get
			{
				return data.RoundDown;
			}
			set
			{
				if (value != data.RoundDown)
				{
					data.RoundDown = value;
					SetPropertyChanged(() => RoundDown);
				}
			}
		}
	}
}
