using System.Windows.Forms;
using Prime.Client.Forms.Help;
using Xunit;

namespace Prime.Tests.Forms
{
	/// <summary>
	/// The help dialogs of the reports show their text as RTF built by FormDocumentBase. (The dialogs
	/// themselves load their toolbar images through ResourceHelper, which holds WPF image types, so
	/// they can't open under Mono.)
	/// </summary>
	public class HelpDialogTests
	{
		private class HelpText : FormDocumentBase
		{
			public static string Build(string title, params string[] paragraphs) => BuildHelpRtf(title, paragraphs);
		}

		[Fact]
		public void HelpTextKeepsTitleNamesAndUmlautsInTheRichTextBox()
		{
			using (var box = new RichTextBox())
			{
				box.Rtf = HelpText.Build("Standardbericht", "Mitarbeiter: mindestens einer muss angehakt sein.", "Pivot {Soll\\Ist} für größere Auswertungen.");

				Assert.Equal("Standardbericht\n\nMitarbeiter: mindestens einer muss angehakt sein.\nPivot {Soll\\Ist} für größere Auswertungen.\n", box.Text);
			}
		}
	}
}
