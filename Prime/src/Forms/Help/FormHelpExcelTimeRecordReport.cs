/*
 * Shows fixed help text for the standard time-record report. It covers what each selection does
 * and which selections must not be left empty. The constructor sets up the window, then builds the
 * text from a title and entries with BuildHelpRtf and passes it to SetText.
 */
namespace Prime.Client.Forms.Help
{
	/// <summary>
	/// Help of the standard (time record) report (its help button): what each selection does and
	/// which selections it needs.
	/// </summary>
	public partial class FormHelpExcelTimeRecordReport : FormDocumentBase
	{
		/// <summary>
		/// Takes no input, so the text never depends on the report's current settings.
		/// </summary>
		public FormHelpExcelTimeRecordReport()
		{
			// Sets only the window size, scaling, name and title; the body text follows.
			this.InitializeComponent();

			// Several entries state a minimum such as "at least one employee"; keep them in line
			// with whatever the report form checks before exporting.
			this.SetText( BuildHelpRtf( "Standardbericht",
				"Der Standardbericht schreibt die Buchungen der ausgewählten Mitarbeiter auf den ausgewählten Projekten im gewählten Zeitraum in eine Excel-Arbeitsmappe, eine Buchung je Zeile.",
				"Zeitraum: Jahr, Quartal, Monat, Woche, Tag oder ein freier Zeitraum; nur Buchungen darin werden ausgegeben.",
				"Mitarbeiter: mindestens ein Mitarbeiter muss angehakt sein.",
				"Projektstatus: mindestens ein Status muss angehakt sein; es werden nur Projekte in diesen Status ausgewertet.",
				"Projekte: mindestens ein Projekt (oder ein Kunde, eine Kategorie) muss angehakt sein.",
				"Spalten: mindestens eine Spalte muss zur Anzeige ausgewählt sein; die Reihenfolge lässt sich durch Ziehen ändern, die Sortierung wird unter Spaltenauswahl festgelegt.",
				"Optionen: reguläre, archivierte und ungespeicherte Buchungen; mindestens eine dieser Arten muss gewählt sein.",
				"Faktura Filter: nur Buchungen mit den angehakten Abrechnungsstatus.",
				"Typfilter: nur Buchungen der angehakten Typen.",
				"Pivot: legt zusätzlich eine Pivot-Tabelle an; ihre Einstellungen müssen gültig sein.",
				"Vorlage: speichert die aktuelle Auswahl unter einem Namen, damit sie später wieder geladen werden kann." ) );
		}
	}
}
