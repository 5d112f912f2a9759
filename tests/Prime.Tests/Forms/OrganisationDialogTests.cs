/*
 * Works on the in-memory Employees and Departments lists and reaches private members by reflection
 * where a form offers no public way in. The search test reuses one controller for two searches,
 * changing its filters in between, then starts a new one in department mode. The BlueAnt test
 * follows one entry through an edit, a discard and a status text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Prime.Client.Controller;
using Prime.Client.Forms;
using Prime.Common;
using Prime.DataObjects;
using Prime.ListObjects;
using Xunit;

namespace Prime.Tests.Forms
{
	/// <summary>
	/// Controllers and dialogs of Forms/ that compute from data handed to them: the employee
	/// search, the BlueAnt sync's ignore flags, the department dialog's required fields, the about
	/// box and the input box. (The caches hold WPF tree items, so nothing here goes through them.)
	/// </summary>
	public class OrganisationDialogTests
	{
		/// <summary>
		/// Berger and Bergmann share department 12001, and only Bergmann is inactive. Albers is the
		/// only employee in 12002.
		/// </summary>
		private static readonly List<EmployeeData> Employees = new List<EmployeeData>
		{
			new EmployeeData { Id = 12011, FirstName = "Anna", LastName = "Berger", UserName = "aberger", IsAktiv = true, DepartmentId = 12001 },
			new EmployeeData { Id = 12012, FirstName = "Bernd", LastName = "Bergmann", UserName = "bbergmann", IsAktiv = false, DepartmentId = 12001 },
			new EmployeeData { Id = 12013, FirstName = "Carla", LastName = "Albers", UserName = "calbers", IsAktiv = true, DepartmentId = 12002 },
		};

		/// <summary>
		/// Both department names contain "kauf", which the department search uses.
		/// </summary>
		private static readonly List<DepartmentData> Departments = new List<DepartmentData>
		{
			new DepartmentData { Id = 12001, Bezeichnung = "Einkauf", FilialeId = 12000, IsAktiv = true },
			new DepartmentData { Id = 12002, Bezeichnung = "Verkauf", FilialeId = 12000, IsAktiv = true },
		};

		[Fact]
		public void EmployeeSearchMatchesEveryFilledFieldAndTheActiveFilter()
		{
			var controller = new EmployeeSearchController { SearchType = DepartmentOrEmployeeSearchType.Employee, LastName = "BERG", SearchActive = SearchActive.Active };
			controller.Search(Employees, Departments);
			// "BERG" matches Berger and Bergmann regardless of case. The Active filter then drops
			// the inactive Bergmann, leaving 12011.
			Assert.Equal(new[] { 12011 }, controller.EmployeeResults.Select(e => e.Id));

			controller.SearchActive = SearchActive.Both;
			controller.FirstName = "ber";
			controller.Search(Employees, Departments);
			// With Both, inactive employees count too. The last name is still "BERG", and "ber"
			// matches Bernd but not Anna, giving 12012.
			Assert.Equal(new[] { 12012 }, controller.EmployeeResults.Select(e => e.Id));

			// In department mode the name field holds the department name; one hit per department.
			controller = new EmployeeSearchController { SearchType = DepartmentOrEmployeeSearchType.Department, LastName = "kauf", SearchActive = SearchActive.Both };
			controller.Search(Employees, Departments);
			// Department 12001 has two employees but yields a single result, so the hits are 12001
			// then 12002.
			Assert.Equal(new[] { 12001, 12002 }, controller.EmployeeResults.Select(e => e.DepartmentId));
		}

		[Fact]
		public void BlueAntIgnoreFlagsMarkOnlyTheEditedEntryForSaving()
		{
			var controller = new BlueAntSyncController();
			var changed = 0;
			controller.Changed += () => changed++;
			controller.Fill(new[]
			{
				new BlueAntTimeEntryListData { BlueAntId = 7, BlueAntHours = 2, PrimeEmployee = "Anna Berger" },
				new BlueAntTimeEntryListData { BlueAntId = 8, BlueAntHours = 1 },
			});
			Assert.False(controller.HasChanges);

			// Only the first entry's Ignore flag is set.
			controller.TimeEntries[0].Ignore = true;

			Assert.True(controller.HasChanges);
			// One edit raises Changed exactly once, and the untouched second entry stays
			// Unchanged.
			Assert.Equal(1, changed);
			Assert.Equal(EntityState.Modifed, controller.TimeEntries[0].State);
			Assert.Equal(EntityState.Unchanged, controller.TimeEntries[1].State);
			// The flag is written through to the entry's InternalData, and the other fields keep
			// their values.
			Assert.True(controller.TimeEntries[0].InternalData.Ignore);
			Assert.Equal("Anna Berger", controller.TimeEntries[0].PrimeEmployee);

			// Discarding clears HasChanges and sets the edited entry back to Unchanged.
			controller.DiscardChanged();
			Assert.False(controller.HasChanges);
			Assert.Equal(EntityState.Unchanged, controller.TimeEntries[0].State);

			controller.LastSyncState = BlueAntSynchronizationState.Start;
			Assert.Equal("Der Import wird ausgeführt.", controller.LatestStatusString);
		}

		[Fact]
		public void DepartmentDialogNeedsANameAndSaysSoWhenClosedWithout()
		{
			using (var form = new FormDepartment(null, 12000))
			{
				// IsValid is a non-public property of BaseDialog, so it is read by reflection.
				var isValid = typeof(BaseDialog).GetProperty("IsValid", BindingFlags.NonPublic | BindingFlags.Instance);
				// The branch is filled in first, so only the name field decides whether the dialog
				// is valid.
				Find<UltraComboEditor>(form, "ultraComboBranch").Value = 12000;

				// A name made only of spaces counts as empty.
				Find<TextBox>(form, "textBoxLabel").Text = "   ";
				Assert.False((bool)isValid.GetValue(form));

				Find<TextBox>(form, "textBoxLabel").Text = "Einkauf Süd";
				Assert.True((bool)isValid.GetValue(form));

				// What the dialog shows when it is closed with changes it cannot save.
				var texts = new ResourceManager("Prime.Client.Properties.Resources", typeof(BaseDialog).Assembly);
				Assert.Equal("Die Eingaben sind unvollständig oder ungültig und können nicht gespeichert werden. Möchten Sie den Dialog ohne Speichern schließen?",
					texts.GetString("MessageSaveChangesNotValid"));
			}
		}

		[Fact]
		public void BranchWithoutFederalStateStillTakesTheOtherFields()
		{
			using (var form = new FormBranch(null))
			{
				// What the load's completion does once the data is there: fill the controls, then
				// watch them.
				typeof(FormBranch).GetMethod("ApplyData", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
				// The federal state is cleared after ApplyData has filled the controls.
				Find<UltraComboEditor>(form, "ultraComboFederalState").Value = null;

				Find<TextBox>(form, "textBoxPhone").Text = "0711 4711";
				// With no federal state, the phone number still reaches the Branch.
				Assert.Equal("0711 4711", form.Branch.Phone);
			}
		}

		[Fact]
		public void AboutShowsTheProgramAndItsVersion()
		{
			using (var form = new FormAbout())
			{
				form.Show();
				Assert.Equal("PRIME", Find<Label>(form, "labelProduct").Text);
				// The version shown is the assembly version of the client.
				Assert.Equal("Version " + typeof(FormAbout).Assembly.GetName().Version, Find<Label>(form, "labelVersion").Text);
				form.Close();
			}
		}

		[Fact]
		public void InputBoxHandsBackWhatWasTyped()
		{
			using (var form = new FormInputBox("Fehlende Buchungen", "EMail-Adresse:", "chef@example.test"))
			{
				form.Show();
				Assert.Equal("Fehlende Buchungen", form.Text);
				// CurrentText starts with the default passed to the constructor, then follows
				// whatever is typed.
				Assert.Equal("chef@example.test", form.CurrentText);
				Find<TextBox>(form, "textBoxInput").Text = "buero@example.test";
				Assert.Equal("buero@example.test", form.CurrentText);
				form.Close();
			}
		}

		private static T Find<T>(Control form, string name) where T : Control
		{
			return (T)form.Controls.Find(name, true).Single();
		}
	}
}
