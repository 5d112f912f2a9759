/*
 * Represents one grid row of employee-to-project assignments across the controller's selected
 * projects. When IsAll is set, it is instead an aggregate row with Id -1 that stands for every
 * employee row in controller.DataSource. Getters fold the per-project values through
 * ApplyAssignments and ApplyAssignmentValue: equal values pass through, differing bool or int
 * values become null, and differing decimals become 0. Setters go through SetValue, which marks
 * the employee assigned, writes the value into each selected project's assignment, and on the
 * aggregate row repeats this for every employee row. controller.IsUpdating is held during the
 * write, so RaiseUpdateControls runs once, at the outermost call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Prime.DataObjects;
using Prime.Entities;

namespace Prime.Common
{
	public class ProjectAssignmentProperties : INotifyPropertyChanged
	{
		private readonly EmployeeData employeeData;
		private readonly Controller.ProjectAssignmentsController controller;

		public bool IsAll { get; set; }

		public int Id
		{
			get
			{
				if (IsAll)
					return -1;

				return employeeData.Id;
			}
		}

		public string User
		{
			get
			{
				if (IsAll)
					return "Alle";

				return employeeData.ToString();
			}
		}

		public bool? Assigned
		{
			get { return (bool?)GetValue("Assigned", false); }
			set
			{
				SetValue("Assigned", value);
			}
		}

		public bool? Active
		{
			get { return (bool?)GetValue("Active", false); }
			set { SetValue("Active", value); }
		}

		public bool? Response
		{
			get {
				int? r = (int?)GetValue("Response", 0);
				if (!r.HasValue)
					return null;
				// Role is stored as an int. Only 1 reads as true, and roles that differ across
				// projects give null.
				return 1 == r;
			}
			// Writing null or false stores role 0.
			set { SetValue("Response", value == true ? 1 : 0); }
		}

		public bool? PB
		{
			get { return (bool?)GetValue("PB", false); }
			set { SetValue("PB", value); }
		}

		public decimal Mp
		{
			get
			{
				var m = GetValue("Mp", 0m);
				if (m == null)
					return 0;
				return (decimal)m;
			}
			set { SetValue("Mp", value); }
		}

		public decimal Mp2
		{
			get
			{
				return (decimal)GetValue("Mp2", 0m);
			}
			set { SetValue("Mp2", value); }
		}

		public decimal Mk
		{
			get
			{
				return (decimal)GetValue("Mk", 0m);
			}
			set { SetValue("Mk", value); }
		}

		public decimal Mvk
		{
			get
			{
				return (decimal)GetValue("Mvk", 0m);
			}
			set { SetValue("Mvk", value); }
		}

		public Dictionary<int, ProjectEmployeeAssignment> Assignments { get; set; }

		public ProjectAssignmentProperties(Controller.ProjectAssignmentsController controller, EmployeeData employeeData, Dictionary<int, ProjectEmployeeAssignment> assignments, bool all)
		{
			this.IsAll = all;
			this.controller = controller;
			this.employeeData = employeeData;
			this.Assignments = assignments;

			// A null dictionary is replaced so that later ContainsKey and indexer calls have
			// something to work on.
			if (Assignments == null)
				Assignments = new Dictionary<int, ProjectEmployeeAssignment>();
		}

		private object GetValue(string value, object result)
		{
			if (!IsAll)
			{
				return ApplyAssignments(this, true, result, value).Item2;
			}
			else
			{
				// isStart is carried across all rows, so the first real row's first project seeds
				// the result and every later value is compared with it. The aggregate row itself
				// (Id -1) is skipped.
				bool isStart = true;
				foreach (ProjectAssignmentProperties item in this.controller.DataSource)
				{
					if (item.Id != -1)
					{
						var res = ApplyAssignments(item, isStart, result, value);
						result = res.Item2;
						isStart = res.Item1;
					}
				}

				return result;
			}
		}

		private object GetValueDetail(ProjectEmployeeAssignment assignment, string value)
		{
			// Without an assignment, Assigned, Active and PB read false and Response reads 0. The
			// four decimals fall back to the employee's contract prices or costs, or to 0 on the
			// aggregate row or when no contract exists.
			switch (value)
			{
				case "Assigned":
					return assignment != null;
				case "Active":
					return assignment != null && assignment.Active;
				case "Response":
					return assignment?.Role ?? 0;
				case "PB":
					// True only when the project is known, the project is bookable, and the
					// assignment allows booking.
					return assignment != null && controller.Projects.ContainsKey(assignment.ProjektId) && controller.Projects[assignment.ProjektId].Bookable && assignment.CanBookProject;
				case "Mp":
					return assignment?.StundensatzExtern ?? ((IsAll || !this.controller.EmployeeContracts.ContainsKey(this.employeeData.Id))? 0m :  this.controller.EmployeeContracts[this.employeeData.Id].Price1);
				case "Mp2":
					return assignment?.Steuerselbstkosten ?? ((IsAll || !this.controller.EmployeeContracts.ContainsKey(this.employeeData.Id)) ? 0m : this.controller.EmployeeContracts[this.employeeData.Id].Price2);
				case "Mk":
					return assignment?.StundensatzIntern ?? ((IsAll || !this.controller.EmployeeContracts.ContainsKey(this.employeeData.Id)) ? 0m : this.controller.EmployeeContracts[this.employeeData.Id].Cost1);
				case "Mvk":
					return assignment?.KumulierteKosten ?? ((IsAll || !this.controller.EmployeeContracts.ContainsKey(this.employeeData.Id)) ? 0m : this.controller.EmployeeContracts[this.employeeData.Id].Cost2);
			}
			return null;
		}

		private void SetValue(string value, object val)
		{
			// A nested SetValue, such as the Assigned = true below, finds IsUpdating already set.
			// It then leaves resetting the flag and calling RaiseUpdateControls to the outer call.
			bool ignoreUpdates = controller.IsUpdating;
			if (!ignoreUpdates)
				controller.IsUpdating = true;

			// Setting any other field assigns the employee first. This creates the per-project
			// assignments that the indexer writes in SetAssignmentValue depend on.
			if (value != "Assigned")
				Assigned = true;
			SetAssignmentValue(value, val);
			// On the aggregate row, the value is copied into every real employee row, and each of
			// those rows then reports its Assigned change.
			if (IsAll)
			{
				foreach (ProjectAssignmentProperties item in this.controller.DataSource)
				{
					if (item.Id != -1)
					{
						if (value != "Assigned")
							item.Assigned = true;

						item.SetAssignmentValue(value, val);
						item.OnPropertyChanged("Assigned");
					}
				}
			}

			if (!ignoreUpdates)
			{
				controller.IsUpdating = false;
				controller.RaiseUpdateControls();
			}
		}

		private void SetAssignmentValue(string value, object val)
		{
			if (this.Assignments == null || this.Assignments.Count == 0)
			{
				// The aggregate row gets placeholder assignments for each selected project, so the
				// indexer writes below find an entry.
				if (IsAll)
				{
					Assignments = new Dictionary<int, ProjectEmployeeAssignment>();
					foreach (int projectId in this.controller.SelectedProjectIds)
					{
						Assignments.Add(projectId, new ProjectEmployeeAssignment(controller, new ProjectRefEmployeeData()));
					}
				}
			}

			foreach (int projectId in this.controller.SelectedProjectIds)
			{
				if (IsAll)
				{
					if (!Assignments.ContainsKey(projectId))
						Assignments.Add(projectId, new ProjectEmployeeAssignment(controller, new ProjectRefEmployeeData()));
				}

				switch (value)
				{
					case "Assigned":
						{
							// The aggregate row changes Assigned only through the per-row loop in
							// SetValue.
							if (IsAll)
								break;

							bool assigned = ((bool?)val).GetValueOrDefault();

							bool add = true;
							if (!assigned)
							{
								// Unassigning is skipped for a project whose task assignments
								// still contain this employee, so that assignment stays in place.
								add = !controller.TaskAssignments.ContainsKey(projectId)
									|| !controller.TaskAssignments[projectId].Contains(this.Id);

							}

							if (!add)
								break;

							// Remove comes before Add because Dictionary.Add throws on an existing
							// key.
							Assignments.Remove(projectId);

							if (assigned)
								Assignments.Add(projectId, this.controller.AddEmployee(projectId, Id));
							else
							{
								// Activity type assignments are removed before the employee
								// itself.
								controller.RemoveActivityTypeAssigments(projectId, Id);
								controller.RemoveEmployee(projectId, Id);
							}
						}
						break;
					case "Active":
						Assignments[projectId].Active = ((bool?)val).GetValueOrDefault();
						break;
					case "Response":
						Assignments[projectId].Role = ((int?)val).GetValueOrDefault();
						break;
					case "PB":
						// Booking rights are left unchanged for projects that are not bookable.
						if (!controller.Projects[projectId].Bookable)
							break;
						Assignments[projectId].CanBookProject = ((bool?)val).GetValueOrDefault();
						break;
					case "Mp":
						// val must be a boxed decimal; the unboxing cast throws for any other
						// type.
						Assignments[projectId].StundensatzExtern = (decimal)val;
						break;
					case "Mp2":
						Assignments[projectId].Steuerselbstkosten = (decimal)val;
						break;
					case "Mk":
						Assignments[projectId].StundensatzIntern = (decimal)val;
						break;
					case "Mvk":
						Assignments[projectId].KumulierteKosten = (decimal)val;
						break;
				}
			}

			// The other fields depend on whether an assignment exists, so all of them are
			// refreshed.
			if (value == "Assigned")
			{
				OnPropertyChanged("Active");
				OnPropertyChanged("Response");
				OnPropertyChanged("PB");
				OnPropertyChanged("Mp");
				OnPropertyChanged("Mp2");
				OnPropertyChanged("Mk");
				OnPropertyChanged("Mvk");
			}

			OnPropertyChanged(value);
		}

		private Tuple<bool, object> ApplyAssignments(ProjectAssignmentProperties item, bool start, object result, string value)
		{
			// Projects missing from item.Assignments are folded in as null, so their defaults from
			// GetValueDetail take part in the comparison.
			foreach (int projectId in this.controller.SelectedProjectIds)
			{
				if (item.Assignments.ContainsKey(projectId))
				{
					var res = ApplyAssignmentValue(item.Assignments[projectId], item, start, result, value);
					result = res.Item2;
					start = res.Item1;
				}
				else
				{
					var res = ApplyAssignmentValue(null, item, start, result, value);
					result = res.Item2;
					start = res.Item1;
				}
			}

			return new Tuple<bool, object>(start, result);
		}

		private Tuple<bool, object> ApplyAssignmentValue(ProjectEmployeeAssignment assignment, ProjectAssignmentProperties item, bool start, object result, string value)
		{
			var val = item.GetValueDetail(assignment, value);
			if (start)
			{
				start = false;
				result = val;
			}
			else
			{
				// Values are compared by hash code. A mismatch turns bool and int results into
				// null and decimal results into 0m. Example: Mp of 80 in one project and 95 in
				// another gives 0, and Active true then false gives null, which stays null for any
				// later values.
				if (result == null || val == null || val.GetHashCode() != result.GetHashCode())
				{
					if (val is bool)
					{
						result = null;
					}
					if (val is decimal)
					{
						result = 0m;
					}
					if (val is int)
					{
						result = null;
					}
				}
			}

			return new Tuple<bool, object>(start, result);
		}

		#region INotifyPropertyChanged Members

		public event PropertyChangedEventHandler PropertyChanged;

		public virtual void OnPropertyChanged(string propertyName)
		{
			// The handler is copied first so that a concurrent unsubscribe cannot set it to null
			// between the check and the call.
			var handler = PropertyChanged;
			if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
		}

		#endregion
	}
}
