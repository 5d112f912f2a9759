/*
 * Holds an employee's permissions as three separate bit-flag words and tracks whether they differ
 * from the values last loaded. Initialize stores the three words and also copies them as the
 * baseline that HasChanges compares against. Every later edit goes through a compare-then-write
 * step that raises Changed only when a bit actually moves, whether it comes through the whole-word
 * Value properties or the named boolean properties. The boolean properties only route to the
 * getter and setter for whichever word holds their flag. Initialize raises no event, so reloading
 * data resets the baseline without notifying anyone.
 */
using System;

using Prime.Common;

namespace Prime
{
	public class EmployeePrivileges
	{
		/// <summary>
		/// Raised once per effective change. Setting several flags fires it once for each flag that
		/// flips, and writes that leave the bits as they were fire nothing.
		/// </summary>
		public event EventHandler Changed;

		/// <summary>
		/// Handlers get this instance as sender and EventArgs.Empty; with no subscribers the call
		/// does nothing.
		/// </summary>
		void RaiseChangedEvent()
		{
			if (Changed != null)
				Changed(this, EventArgs.Empty);
		}

		/// <summary>
		/// All three words start at zero and the baseline equals them, so HasChanges is false on a
		/// new instance.
		/// </summary>
		public EmployeePrivileges() { Initialize(0, 0, 0); }
		public EmployeePrivileges(int flags, int flagsEx, int flagsEx2) { Initialize(flags, flagsEx, flagsEx2); }
		/// <summary>
		/// Casts to int and takes the same path as the int overload, so both leave HasChanges
		/// false.
		/// </summary>
		public EmployeePrivileges(EmployeePrivilegeFlags flags, EmployeePrivilegeFlagsEx flagsEx, EmployeePrivilegeFlagsEx2 flagsEx2) { Initialize((int)flags, (int)flagsEx, (int)flagsEx2); }

		/// <summary>
		/// Current permission bits, split over three words. Which word a named property uses is
		/// fixed by its getter and setter below, not by where it sits in the list.
		/// </summary>
		EmployeePrivilegeFlags flags;
		EmployeePrivilegeFlagsEx flagsEx;
		EmployeePrivilegeFlagsEx2 flagsEx2;

		/// <summary>
		/// Baseline written only by Initialize, so HasChanges measures the difference from the last
		/// Initialize call.
		/// </summary>
		EmployeePrivilegeFlags flagsOrg;
		EmployeePrivilegeFlagsEx flagsExOrg;
		EmployeePrivilegeFlagsEx2 flagsExOrg2;

		/// <summary>
		/// Overwrites the current values and the baseline together without raising Changed, so
		/// subscribers are not told about a reload. Any int is accepted and cast, and bits with no
		/// named enum member are kept as they are.
		/// </summary>
		public void Initialize(int privilegeFlags, int privilegeFlagsEx, int privilegeFlagsEx2)
		{
			flags = (EmployeePrivilegeFlags)privilegeFlags;
			flagsEx = (EmployeePrivilegeFlagsEx)privilegeFlagsEx;
			flagsEx2 = (EmployeePrivilegeFlagsEx2)privilegeFlagsEx2;

			this.flagsOrg = flags;
			this.flagsExOrg = flagsEx;
			this.flagsExOrg2 = flagsEx2;
		}

		/// <summary>
		/// Gets or replaces the whole first word at once. Example: after Initialize(5,0,0), setting
		/// 5 does nothing and setting 7 raises Changed and makes HasChanges true. Setting 5 again
		/// raises Changed once more and makes HasChanges false.
		/// </summary>
		public int Value
		{
			get { return (int)flags; }
			set
			{
				if ((int)flags != value)
				{
					flags = (EmployeePrivilegeFlags)value;
					RaiseChangedEvent();
				}
			}
		}
		/// <summary>
		/// Same compare-then-write rule as Value, applied to the second word.
		/// </summary>
		public int ValueEx
		{
			get { return (int)flagsEx; }
			set
			{
				if ((int)flagsEx != value)
				{
					flagsEx = (EmployeePrivilegeFlagsEx)value;
					RaiseChangedEvent();
				}
			}
		}

		/// <summary>
		/// Same rule again for the third word; a replaced word drops every named flag it held.
		/// </summary>
		public int ValueEx2
		{
			get { return (int)flagsEx2; }
			set
			{
				if ((int)flagsEx2 != value)
				{
					flagsEx2 = (EmployeePrivilegeFlagsEx2)value;
					RaiseChangedEvent();
				}
			}
		}

		/// <summary>
		/// Compares by value, not by history, so flipping a flag on and back off leaves this false.
		/// </summary>
		public bool HasChanges { get { return (flags != flagsOrg) || (flagsEx != flagsExOrg) || (flagsEx2 != flagsExOrg2); } }

		/// <summary>
		/// Each named property maps to one enum member in one of the three words, and its getter
		/// and setter must use the same word and member or reads and writes will disagree. The
		/// absence flags, price lists, imports and resource flags live in the second word, the
		/// finish-day flags and BlueAnt in the third, and the rest in the first.
		/// </summary>
		public bool UseAdmin { get { return GetPrivilege(EmployeePrivilegeFlags.UseAdmin); } set { SetPrivilege(EmployeePrivilegeFlags.UseAdmin, value); } }
		public bool EditOrganisationTree { get { return GetPrivilege(EmployeePrivilegeFlags.EditOrganisation); } set { SetPrivilege(EmployeePrivilegeFlags.EditOrganisation, value); } }
		public bool EditCustomers { get { return GetPrivilege(EmployeePrivilegeFlags.EditCustomers); } set { SetPrivilege(EmployeePrivilegeFlags.EditCustomers, value); } }
        public bool ShowAbsences { get { return GetPrivilegeEx(EmployeePrivilegeFlagsEx.ShowAbsences); } set { SetPrivilegeEx(EmployeePrivilegeFlagsEx.ShowAbsences, value); } }
        public bool EditAbsences { get { return GetPrivilegeEx(EmployeePrivilegeFlagsEx.EditAbsences); } set { SetPrivilegeEx(EmployeePrivilegeFlagsEx.EditAbsences, value); } }
        public bool EditGlobalAbsences { get { return GetPrivilegeEx(EmployeePrivilegeFlagsEx.EditGlobalAbsences); } set { SetPrivilegeEx(EmployeePrivilegeFlagsEx.EditGlobalAbsences, value); } }
        public bool ShowFinishDays { get { return GetPrivilegeEx2(EmployeePrivilegeFlagsEx2.ShowFinishDays); } set { SetPrivilegeEx2(EmployeePrivilegeFlagsEx2.ShowFinishDays, value); } }
        public bool EditFinishDays { get { return GetPrivilegeEx2(EmployeePrivilegeFlagsEx2.EditFinishDays); } set { SetPrivilegeEx2(EmployeePrivilegeFlagsEx2.EditFinishDays, value); } }
        public bool EditGlobalFinishDays { get { return GetPrivilegeEx2(EmployeePrivilegeFlagsEx2.EditGlobalFinishDays); } set { SetPrivilegeEx2(EmployeePrivilegeFlagsEx2.EditGlobalFinishDays, value); } }
        public bool EditProjects { get { return GetPrivilege(EmployeePrivilegeFlags.EditProjects); } set { SetPrivilege(EmployeePrivilegeFlags.EditProjects, value); } }
		public bool EditProjectTemplates { get { return GetPrivilege(EmployeePrivilegeFlags.EditProjectTemplates); } set { SetPrivilege(EmployeePrivilegeFlags.EditProjectTemplates, value); } }
		public bool EditEmployees { get { return GetPrivilege(EmployeePrivilegeFlags.EditEmployees); } set { SetPrivilege(EmployeePrivilegeFlags.EditEmployees, value); } }
		public bool EditEmployeePassword { get { return GetPrivilege(EmployeePrivilegeFlags.EditEmployeePassword); } set { SetPrivilege(EmployeePrivilegeFlags.EditEmployeePassword, value); } }
		public bool EditEmployeeAccountancy { get { return GetPrivilege(EmployeePrivilegeFlags.EditEmployeeAccountancy); } set { SetPrivilege(EmployeePrivilegeFlags.EditEmployeeAccountancy, value); } }
		public bool EditEmployeeTimeEntries { get { return GetPrivilege(EmployeePrivilegeFlags.EditEmployeeTimeEntries); } set { SetPrivilege(EmployeePrivilegeFlags.EditEmployeeTimeEntries, value); } }
		public bool EditEmployeePrivileges { get { return GetPrivilege(EmployeePrivilegeFlags.EditEmployeePrivileges); } set { SetPrivilege(EmployeePrivilegeFlags.EditEmployeePrivileges, value); } }
		public bool EditEmployeeTemplates { get { return GetPrivilege(EmployeePrivilegeFlags.EditEmployeeTemplates); } set { SetPrivilege(EmployeePrivilegeFlags.EditEmployeeTemplates, value); } }
		public bool EditSettings { get { return GetPrivilege(EmployeePrivilegeFlags.EditSettings); } set { SetPrivilege(EmployeePrivilegeFlags.EditSettings, value); } }
		public bool EditTimeRecords { get { return GetPrivilege(EmployeePrivilegeFlags.EditTimeRecords); } set { SetPrivilege(EmployeePrivilegeFlags.EditTimeRecords, value); } }
		public bool EditCategories { get { return GetPrivilege(EmployeePrivilegeFlags.EditCategories); } set { SetPrivilege(EmployeePrivilegeFlags.EditCategories, value); } }
		public bool EditAbsenceTypes { get { return GetPrivilege(EmployeePrivilegeFlags.EditAbsenceTypes); } set { SetPrivilege(EmployeePrivilegeFlags.EditAbsenceTypes, value); } }
		public bool UnlockProjects { get { return GetPrivilege(EmployeePrivilegeFlags.UnlockProjects); } set { SetPrivilege(EmployeePrivilegeFlags.UnlockProjects, value); } }
		public bool CreateProjects { get { return GetPrivilege(EmployeePrivilegeFlags.CreateProjects); } set { SetPrivilege(EmployeePrivilegeFlags.CreateProjects, value); } }
        public bool CreateCustomers { get { return GetPrivilege(EmployeePrivilegeFlags.CreateCustomers); } set { SetPrivilege(EmployeePrivilegeFlags.CreateCustomers, value); } }
		public bool ViewPrices { get { return GetPrivilege(EmployeePrivilegeFlags.ViewPrices); } set { SetPrivilege(EmployeePrivilegeFlags.ViewPrices, value); } }
		public bool ViewCosts { get { return GetPrivilege(EmployeePrivilegeFlags.ViewCosts); } set { SetPrivilege(EmployeePrivilegeFlags.ViewCosts, value); } }
		public bool Reports { get { return GetPrivilege(EmployeePrivilegeFlags.Reports); } set { SetPrivilege(EmployeePrivilegeFlags.Reports, value); } }
		public bool DisableWeb { get { return GetPrivilege(EmployeePrivilegeFlags.DisableWeb); } set { SetPrivilege(EmployeePrivilegeFlags.DisableWeb, value); } }
		public bool ProjectActivateTimeRecords { get { return GetPrivilege(EmployeePrivilegeFlags.ProjectActivateTimeRecords); } set { SetPrivilege(EmployeePrivilegeFlags.ProjectActivateTimeRecords, value); } }
		public bool CustomerActivateTimeRecords { get { return GetPrivilege(EmployeePrivilegeFlags.CustomerActivateTimeRecords); } set { SetPrivilege(EmployeePrivilegeFlags.CustomerActivateTimeRecords, value); } }
		public bool ArchiveTimeRecords { get { return GetPrivilege(EmployeePrivilegeFlags.ArchiveTimeRecords); } set { SetPrivilege(EmployeePrivilegeFlags.ArchiveTimeRecords, value); } }
		public bool EditActivityTypes { get { return GetPrivilege(EmployeePrivilegeFlags.EditActivityTypes); } set { SetPrivilege(EmployeePrivilegeFlags.EditActivityTypes, value); } }
		public bool EditCustomerPriceLists { get { return GetPrivilegeEx(EmployeePrivilegeFlagsEx.EditCustomerPriceLists); } set { SetPrivilegeEx(EmployeePrivilegeFlagsEx.EditCustomerPriceLists, value); } }
		public bool NavisionImport { get { return GetPrivilegeEx(EmployeePrivilegeFlagsEx.NavisionImport); } set { SetPrivilegeEx(EmployeePrivilegeFlagsEx.NavisionImport, value); } }
		public bool PrimaveraSync { get { return GetPrivilegeEx(EmployeePrivilegeFlagsEx.PrimaveraSync); } set { SetPrivilegeEx(EmployeePrivilegeFlagsEx.PrimaveraSync, value); } }
		/// <summary>
		/// Unlike PrimaveraSync and NavisionImport, this one reads and writes the first word.
		/// </summary>
		public bool RedmineSync { get { return GetPrivilege(EmployeePrivilegeFlags.RedmineSync); } set { SetPrivilege(EmployeePrivilegeFlags.RedmineSync, value); } }
		public bool CreateResourceReservations { get { return GetPrivilegeEx(EmployeePrivilegeFlagsEx.CreateResourceReservations); } set { SetPrivilegeEx(EmployeePrivilegeFlagsEx.CreateResourceReservations, value); } }
		public bool CreateResourceBookings { get { return GetPrivilegeEx(EmployeePrivilegeFlagsEx.CreateResourceBookings); } set { SetPrivilegeEx(EmployeePrivilegeFlagsEx.CreateResourceBookings, value); } }
        public bool BlueAnt { get { return GetPrivilegeEx2(EmployeePrivilegeFlagsEx2.BlueAnt); } set { SetPrivilegeEx2(EmployeePrivilegeFlagsEx2.BlueAnt, value); } }

		/// <summary>
		/// True only if every bit of privilege is set, so a member covering several bits needs all
		/// of them. The Ex and Ex2 variants apply the same test to their own words.
		/// </summary>
		bool GetPrivilege(EmployeePrivilegeFlags privilege) { return ((flags & privilege) == privilege); }
		bool GetPrivilegeEx(EmployeePrivilegeFlagsEx privilege) { return ((flagsEx & privilege) == privilege); }
		bool GetPrivilegeEx2(EmployeePrivilegeFlagsEx2 privilege) { return ((flagsEx2 & privilege) == privilege); }

		/// <summary>
		/// Skips the write when the flag already has the requested state, which keeps Changed from
		/// firing on a set that changes nothing. Setting adds all bits of privilege and clearing
		/// removes them, leaving every other bit untouched.
		/// </summary>
		void SetPrivilege(EmployeePrivilegeFlags privilege, bool value)
		{
			if (GetPrivilege(privilege) != value)
			{
				flags = value ? (flags | privilege) : (flags & ~privilege);
				RaiseChangedEvent();
			}
		}
		/// <summary>
		/// Same logic as SetPrivilege, for the second word.
		/// </summary>
		void SetPrivilegeEx(EmployeePrivilegeFlagsEx privilege, bool value)
		{
			if (GetPrivilegeEx(privilege) != value)
			{
				flagsEx = value ? (flagsEx | privilege) : (flagsEx & ~privilege);
				RaiseChangedEvent();
			}
		}
		/// <summary>
		/// Same logic as SetPrivilege, for the third word.
		/// </summary>
		void SetPrivilegeEx2(EmployeePrivilegeFlagsEx2 privilege, bool value)
		{
			if (GetPrivilegeEx2(privilege) != value)
			{
				flagsEx2 = value ? (flagsEx2 | privilege) : (flagsEx2 & ~privilege);
				RaiseChangedEvent();
			}
		}
	}
}
