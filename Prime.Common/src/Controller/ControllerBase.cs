using System;
using System.ComponentModel;

namespace Prime.Controller
{
	/// <summary>
	/// Tracks whether anything changed and notifies subscribers of Changed.
	/// </summary>
	public abstract class ControllerBase
	{
		public event EventHandler Changed;

		/// <summary>
		/// Raises the changed event.
		/// </summary>
		/// <param name="source">The source.</param>
		/// <param name="propertyChangedEventArgs">The <see cref="PropertyChangedEventArgs" /> instance containing the event data.</param>
		public void RaiseChangedEvent(object source, PropertyChangedEventArgs propertyChangedEventArgs)
		{
			// Set before the event is raised so handlers already see HasChanges as true.
			HasChanges = true;
			Changed?.Invoke(source, propertyChangedEventArgs);
		}


		/// <summary>
		/// Raises the changed event.
		/// </summary>
		protected void RaiseChangedEvent()
		{
			// An empty property name signals that the whole object may have changed.
			RaiseChangedEvent(this, new PropertyChangedEventArgs(string.Empty));
		}


		public bool HasChanges { get; protected set; }
	}
}
