using Prime.Client.Forms.Project;
using Prime.Common;
using Prime.DataObjects;
using Xunit;

namespace Prime.Tests.Forms
{
	/// <summary>
	/// The dialog FormProjectTaskTemplates opens before a task template is inserted into a project.
	/// (Its sibling FormProjectTaskTemplatesMissingEmployees names the employees through the
	/// CacheManager, whose caches hold WPF tree items, so it can't open under Mono.)
	/// </summary>
	public class ProjectTemplateDialogTests
	{
		[Fact]
		public void InsertOptionsOfferWhatTheTemplateHoldsAndNothingElse()
		{
			var template = new TaskTemplatesData { Name = "Standard", Data = (int)(TaskTemplateDataOptionFlags.Effort | TaskTemplateDataOptionFlags.Notice) };

			using (var form = new FormProjectTaskTemplatesInsertOptions(template))
			{
				Assert.Equal("Vorlage 'Standard' einfügen", form.Text);
				Assert.True(form.SelectedOptions.Effort);
				Assert.True(form.SelectedOptions.Notice);
				Assert.False(form.SelectedOptions.Cost);
				Assert.False(form.SelectedOptions.EmployeeAssigments);
			}
		}
	}
}
