/*
 * Builds the settings controller over Moq mocks through CreateController. The tests check that
 * ArchiveLimit is taken from the archive's Current date, and that HasChanges still sees accounting
 * edits made after a successful save.
 */
using System;
using Moq;
using Prime.Controller;
using Prime.DataObjects;
using Prime.Messaging.Binary;
using Prime.ServiceContracts;
using Xunit;

namespace Prime.Tests.Common
{
	public class PrimeSettingsControllerTests
	{
		/// <summary>
		/// The settings dialog's controller, created as FormSettings creates it, over the given
		/// archive settings.
		/// </summary>
		private static PrimeSettingsController Create(ArchiveSettingsData archive)
		{
			var settings = new Mock<IPrimeSettingsService>();
			// Returning through a lambda gives each call a new settings object.
			settings.Setup(s => s.GetPrimeSettings()).Returns(() => new PrimeSettingsData());
			settings.Setup(s => s.GetWebSettingsDefault()).Returns(() => new WebSettingsData());
			// SetReturnsDefault answers every call that has no explicit setup and returns this
			// type, and hands back the same instance each time.
			settings.SetReturnsDefault(new CustomerNumberDetailsData());
			settings.SetReturnsDefault(new ProjectNumberDetailsData());
			settings.SetReturnsDefault(new EmployeeNumberDetailsData());
			// Saves succeed.
			settings.SetReturnsDefault(true);
			var divisions = new Mock<ICompanyDivisionService>();
			divisions.SetReturnsDefault(new BinarySerializableList<CompanyDivisionData>());
			// The LINQ specification makes ArchiveSettingsGet return exactly the archive data
			// passed in.
			var archiveService = Mock.Of<IArchiveSettingsService>(a => a.ArchiveSettingsGet() == archive);

			return PrimeSettingsController.CreateController(settings.Object, null, null, divisions.Object, true, archiveService);
		}

		[Fact]
		public void CreateController_TakesTheArchiveLimitFromTheCurrentArchive()
		{
			Assert.Equal(new DateTime(2023, 12, 31), Create(new ArchiveSettingsData { Current = new DateTime(2023, 12, 31) }).ArchiveLimit);
			// An archive run that is only scheduled has archived nothing yet.
			Assert.Equal(DateTime.MinValue, Create(new ArchiveSettingsData { ScheduleDate = new DateTime(2024, 6, 1) }).ArchiveLimit);
		}

		[Fact]
		public void SaveSettings_AccountingEditsAfterASaveAreStillChanges()
		{
			var controller = Create(new ArchiveSettingsData());
			controller.AccountingSettings.UseTimeRoundig = true;
			// The save succeeds through the mocked default of true for bool results.
			Assert.True(controller.SaveSettings(1));

			// True is the value just saved, so switching it back to false must count as a change.
			controller.AccountingSettings.UseTimeRoundig = false;

			Assert.True(controller.HasChanges);
		}
	}
}
