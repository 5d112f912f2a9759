/*
 * Opens three client dialogs and drives them as a user would. The activity type test puts settings
 * with BlueAnt enabled into CacheManager's private primeSettings field and restores the earlier
 * value in finally. The other tests find controls by name and answer the message boxes a click
 * raises through Answer. The admin password test calls the private OnSave against a mocked
 * settings service, then checks that refused saves leave the form's flag and the connection
 * password unchanged.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Moq;
using Prime.Client.Caching;
using Prime.Client.Forms;
using Prime.Common;
using Prime.Controller;
using Prime.DataObjects;
using Prime.Entities;
using Prime.Messaging.Binary;
using Prime.ServiceContracts;
using Xunit;

namespace Prime.Tests.Forms
{
	/// <summary>
	/// Dialogs that open under Mono with the data handed to them: the activity type, the question
	/// before an employee's assignments are removed, and the admin password.
	/// </summary>
	public class FaultsOTests
	{
		[Fact]
		public void UntouchedActivityTypeWithoutBlueAntIdHasNoChanges()
		{
			// The settings as the login puts them into the cache manager.
			FieldInfo settings = typeof(CacheManager).GetField("primeSettings", BindingFlags.NonPublic | BindingFlags.Instance);
			// The earlier value is kept so the finally block can put it back for the tests that
			// follow.
			object loggedIn = settings.GetValue(CacheManager.Instance);
			settings.SetValue(CacheManager.Instance, new PrimeSettings(new PrimeSettingsData { HoursPerDay = 8, ModuleBlueAnt = true }));
			try
			{
				using (var form = new FormActivityType(new ActivityType(new ActivityTypeData { Name = "Beratung", Code = "BER", Cost = 100, Price = 120, Active = true }, 8)))
				{
					// A freshly opened dialog has no changes. Only typing a BlueAnt ID turns them
					// on.
					Assert.False(form.HasChanges2);
					Find<TextBox>(form, "textBoxBlueAntID").Text = "4711";
					Assert.True(form.HasChanges2);
				}
			}
			finally
			{
				settings.SetValue(CacheManager.Instance, loggedIn);
			}
		}

		[Fact]
		public void NoOnRemovingTheAssignmentsKeepsTheDialogOpenWithoutResult()
		{
			using (var form = new FormDisableEmployee(false, null, null, 12011, Tuple.Create(true, false, false)))
			{
				form.Show();
				var ok = Find<Button>(form, "button_OK");
				// OK may be enabled only after loading, so events are pumped for up to 10 seconds
				// until it is.
				for (DateTime until = DateTime.Now.AddSeconds(10); !ok.Enabled && DateTime.Now < until;)
					Application.DoEvents();
				Find<RadioButton>(form, "radioButtonProjectRemoveEmpRef").Checked = true;

				// Answering No leaves DialogResult at None and keeps the form open.
				Assert.Equal("Mitarbeiterzuweisungen entfernen ?", Answer(DialogResult.No, ok.PerformClick));
				Assert.Equal(DialogResult.None, form.DialogResult);
				Assert.True(form.Visible);

				// Answering Yes closes the dialog with OK and marks the employee for removal and
				// as inactive.
				Answer(DialogResult.Yes, ok.PerformClick);
				Assert.Equal(DialogResult.OK, form.DialogResult);
				Assert.True(form.Remove);
				Assert.False(form.Active);
			}
		}

		[Fact]
		public void AdminPasswordIsComparedWithTheStoredOneAndARefusedSaveChangesNothing()
		{
			var service = new Mock<IPrimeSettingsService>();
			// The stored password is the hash of "Alt#2024". A new object is built on every call,
			// so each OnSave reads fresh settings.
			service.Setup(s => s.GetPrimeSettings()).Returns(() => new PrimeSettingsData { PwdCount = 3, Password = HashProvider.HashString("Alt#2024") });
			service.Setup(s => s.GetAccountingSettings()).Returns(new AccountingSettingsData());
			service.Setup(s => s.GetWebSettingsDefault()).Returns(new WebSettingsData());
			service.Setup(s => s.GetCustomerNumberData()).Returns(new CustomerNumberDetailsData());
			service.Setup(s => s.GetProjectNumberData()).Returns(new ProjectNumberDetailsData());
			service.Setup(s => s.GetEmployeeNumberData()).Returns(new EmployeeNumberDetailsData());
			var archive = new Mock<IArchiveSettingsService>();
			archive.Setup(a => a.ArchiveSettingsGet()).Returns(new ArchiveSettingsData());
			PrimeSettingsController controller = PrimeSettingsController.CreateController(service.Object, null, null, null, false, archive.Object);
			// The user id 1 set here is the first argument the Verify below expects.
			CacheManager.Instance.UpdateUserInfo(new EmployeeData { Id = 1, UserName = "admin" });
			string connectionPassword = ConnectionSettings.Instance.Password;

			using (var form = new FormChangeAdminPassword(controller))
			{
				MethodInfo save = typeof(FormChangeAdminPassword).GetMethod("OnSave", BindingFlags.NonPublic | BindingFlags.Instance);
				// Entering the stored password again brings up an error box titled "Fehler!" and
				// OnSave returns false.
				Find<TextBox>(form, "textBoxPassword").Text = Find<TextBox>(form, "textBoxPasswordConfirmation").Text = "Alt#2024";
				bool saved = true;
				Assert.Equal("Fehler!", Answer(DialogResult.OK, () => saved = (bool)save.Invoke(form, null)));
				Assert.False(saved);

				// A new password goes to the server; the server refuses the save.
				Find<TextBox>(form, "textBoxPassword").Text = Find<TextBox>(form, "textBoxPasswordConfirmation").Text = "Neu#2025";
				// The mock has no setup for UpdatePrimeSettings and answers with its default,
				// which the form treats as a refused save; no box is shown.
				Assert.Null(Answer(DialogResult.OK, () => saved = (bool)save.Invoke(form, null)));
				Assert.False(saved);
				// Tried again, it is still checked against the stored password only.
				Assert.Null(Answer(DialogResult.OK, () => saved = (bool)save.Invoke(form, null)));
				// Both attempts sent the hash of "Neu#2025". So the second attempt was still
				// compared with the stored "Alt#2024", not with the refused new password.
				service.Verify(s => s.UpdatePrimeSettings(1, It.Is<PrimeSettingsData>(d => d.Password == HashProvider.HashString("Neu#2025")), It.IsAny<AccountingSettingsData>(),
					It.IsAny<BatchUpdateRequestBinarySerializable<CompanyDivisionData>>(), It.IsAny<ProjectNumberDetailsData>(), It.IsAny<CustomerNumberDetailsData>(),
					It.IsAny<EmployeeNumberDetailsData>(), It.IsAny<bool>(), It.IsAny<bool>(), It.IsAny<bool>()), Times.Exactly(2));
				Assert.False(form.PasswordChanged);
				// A refused save must not change the password held for the connection.
				Assert.Equal(connectionPassword, ConnectionSettings.Instance.Password);
			}
		}

		/// <summary>
		/// Runs the action and answers the message box it shows with the given button; returns the
		/// box's title, or null when none was shown.
		/// </summary>
		private static string Answer(DialogResult answer, Action action)
		{
			// Stays null when no modal form appears while the action runs.
			string title = null;
			// A WinForms Timer ticks on the UI thread, so it still fires while action() is blocked
			// in a message box's modal loop.
			using (var timer = new Timer { Interval = 50 })
			{
				timer.Tick += (s, e) =>
				{
					// The first modal open form is taken to be the message box.
					Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
					if (box != null)
					{
						title = box.Text;
						// Setting DialogResult on a modal form closes it, which lets action()
						// return.
						box.DialogResult = answer;
					}
				};
				timer.Start();
				// The timer has to be running before action() starts, because action() does not
				// return until the box is closed.
				action();
			}
			return title;
		}

		private static T Find<T>(Control form, string name) where T : Control
		{
			return (T)form.Controls.Find(name, true).Single();
		}
	}
}
