/*
 * Shows fixed help text about the planning report's cost and price columns. The constructor lays
 * out the window, then passes a list of German strings to BuildHelpRtf and hands the result to the
 * base form's SetText.
 */
namespace Prime.Client.Forms.Help
{
	/// <summary>
	/// Help of the planning report (its help button): the cost and price columns and where their
	/// rates come from.
	/// </summary>
	public partial class FormHelpCostPrices : FormDocumentBase
	{
		/// <summary>
		/// The text is rebuilt on every construction, so each help window opened gets a fresh copy.
		/// </summary>
		public FormHelpCostPrices()
		{
			// InitializeComponent only sets the 600×420 client size, font scaling, name and window
			// title, so all visible content comes from the SetText call below.
			this.InitializeComponent();

			// The strings are passed in reading order: a title, an introduction, then one entry
			// per column kind or term. To change an explanation, edit the matching string here.
			this.SetText( BuildHelpRtf( "Kosten und Preise im Planungsbericht",
				"Jede Kosten- oder Preisspalte multipliziert einen Aufwand mit einem Satz. Welcher Satz verwendet wird, sagt der Name der Spalte:",
				"Mitarbeiterkosten: der Kostensatz des Mitarbeiters aus seinen Vertragseinstellungen.",
				"Mitarbeitervollkosten: der Vollkostensatz des Mitarbeiters (Kosten einschließlich Gemeinkosten).",
				"Mitarbeiterpreis / Mitarbeiterpreis 2: die beiden Verkaufspreise des Mitarbeiters.",
				"Projektpreis: der Preis, der im Projekt für die Leistung hinterlegt ist.",
				"Kundenpreis: der Preis, der beim Kunden des Projekts hinterlegt ist.",
				"Leistungsartpreis / Leistungsartkosten: Preis bzw. Kosten der gebuchten Leistungsart.",
				"Preislistenpreis: der Preis der Position der Projektpreisliste, der die Leistungsart zugewiesen ist; ohne Preisliste kann der Planungsbericht nicht erstellt werden.",
				"Plan: Werte aus dem geplanten Aufwand der Vorgänge und der Mitarbeiterzuweisungen.",
				"Ist: Werte aus den gebuchten Zeiten zum heutigen Satz.",
				"Ist historisch: Werte aus den gebuchten Zeiten zu dem Satz, der am Tag der Buchung galt.",
				"Differenz: Plan minus Ist (bzw. Ist historisch) derselben Kosten- oder Preisart.",
				"Summenvorgänge zählen die Werte ihrer Untervorgänge zusammen, bis zur gewählten Tiefe." ) );
		}
	}
}
