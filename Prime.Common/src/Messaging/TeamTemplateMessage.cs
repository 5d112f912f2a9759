/*
 * Pairs a team template with its list of team assignments. Equality and update compare the
 * assignments only by EmployeeId. Equals checks the template, the list counts and membership in
 * both directions. Update makes this assignment list follow the other one's membership while
 * keeping the entries that are already present.
 */
using Prime.DataObjects;

using System;
using System.Collections.Generic;

namespace Prime.Messaging
{
	[Serializable]
	public class TeamTemplateMessage : IEquatable<TeamTemplateMessage>,IUpdatable<TeamTemplateMessage>
	{
		public TeamTemplateData Item1 { get; set; }
		public List<TeamAssignmentData> Item2 { get; set; }

		public TeamTemplateMessage()
		{
			Item1 = new TeamTemplateData();
			Item2 = new List<TeamAssignmentData>();
		}

		/// <summary>
		/// Uses the given objects directly; nulls are stored as passed.
		/// </summary>
		public TeamTemplateMessage( TeamTemplateData item1, List<TeamAssignmentData> item2)
		{
			this.Item1 = item1;
			this.Item2 = item2;
		}

		#region IEquatable<TeamTemplateMessage> Members

		/// <summary>
		/// Requires a non-null other. The counts must match and every EmployeeId must appear on
		/// both sides; other fields of an assignment are ignored. Duplicates are not paired up: ids
		/// [1,1,2] and [1,2,2] have equal counts and each id is found on the other side, so they
		/// compare equal.
		/// </summary>
		public bool Equals(TeamTemplateMessage other)
		{
			if (!Item1.Equals(other.Item1)) return false;
			if (Item2.Count != other.Item2.Count) return false;
			bool found = true;
			foreach (TeamAssignmentData data in Item2)
			{
				found = false;
				foreach (TeamAssignmentData candidate in other.Item2)
				{
					if (data.EmployeeId == candidate.EmployeeId)
					{
						found = true;
						break;
					}
				}
				if (!found) break;
			}
			if (!found) return (false);
			found = true;
			foreach (TeamAssignmentData data in other.Item2)
			{
				found = false;
				foreach (TeamAssignmentData candidate in Item2)
				{
					if (data.EmployeeId == candidate.EmployeeId)
					{
						found = true;
						break;
					}
				}
				if (!found) break;
			}
			if (!found) return (false);
			return true;
		}

		#endregion

		#region IUpdatable<TeamTemplateMessage> Members

		/// <summary>
		/// Item1 is updated in place. Assignments are then collected into add and remove lists
		/// before Item2 changes, because changing a list while enumerating it throws. Example: this
		/// [1,2] and other [2,3] add 3 and remove 1, giving [2,3]. The entry for id 2 keeps its own
		/// data, and added entries are other's objects. Removal goes through List.Remove, so it
		/// depends on TeamAssignmentData equality.
		/// </summary>
		public void Update(TeamTemplateMessage other)
		{
			Item1.Update(other.Item1);
			List<TeamAssignmentData> remove = new List<TeamAssignmentData>();
			List<TeamAssignmentData> add = new List<TeamAssignmentData>();
			foreach (TeamAssignmentData data in Item2)
			{
				bool found = false;
				foreach (TeamAssignmentData candidate in other.Item2)
				{
					if (data.EmployeeId == candidate.EmployeeId)
					{
						found = true;
						break;
					}
				}
				if (!found)
				{
					remove.Add(data);
				}
			}
			foreach (TeamAssignmentData data in other.Item2)
			{
				bool found = false;
				foreach (TeamAssignmentData candidate in Item2)
				{
					if (data.EmployeeId == candidate.EmployeeId)
					{
						found = true;
						break;
					}
				}
				if (!found)
				{
					add.Add(data);
				}
			}
			foreach (TeamAssignmentData data in add)
			{
				Item2.Add(data);
			}
			foreach (TeamAssignmentData data in remove)
			{
				Item2.Remove(data);
			}
		}

		#endregion
	}
}
