/*
 * Shows fixed help text for the project report's filters, tabs and buttons. The constructor sets
 * up the window, then gives BuildHelpRtf a title and the entries in reading order and passes the
 * result to SetText.
 */
namespace Prime.Client.Forms.Help
{
	/// <summary>
	/// Help of the project report (its help button): what the filters and registers do.
	/// </summary>
	public partial class FormHelpExcelProjectReport : FormDocumentBase
	{
		/// <summary>
		/// No arguments or state are involved, so every instance shows the same text.
		/// </summary>
		public FormHelpExcelProjectReport()
		{
			// The designer code only sets size, scaling, name and title; the content is supplied
			// afterwards.
			this.InitializeComponent();

			// One string per filter or option, kept in the order the report form presents them.
			// The column named in the pivot entry must match the column's label in the project
			// data.
			this.SetText( BuildHelpRtf( "Projektbericht",
				"Der Projektbericht schreibt die ausgewählten Projekte mit den gewählten Spalten in eine Excel-Arbeitsmappe, ein Projekt je Zeile.",
				"Zeitraum (Filter): begrenzt die Buchungen und Planwerte, die in die Spalten eingehen, auf den gewählten Zeitraum.",
				"Projektstatus (Filter): nur Projekte in einem der angehakten Status werden ausgegeben.",
				"Projekte (Filter): Bereiche, Kategorien, Kunden und Projekte, die ausgewertet werden; wer nur für eigene Projekte berechtigt ist, sieht nur diese.",
				"Projektdaten: die Spalten des Hauptregisters. Die Reihenfolge lässt sich durch Ziehen ändern.",
				"Optionen: aktive und inaktive Kunden, Projekte und Vorgänge ein- oder ausblenden, Summenzeilen ausgeben.",
				"Weitere Register: zusätzliche Tabellenblätter, z.B. Vorgänge, Zuweisungen oder Buchungen der Projekte.",
				"Pivot Soll/Ist erstellen: legt eine Pivot-Tabelle mit Plan- und Ist-Aufwand an; dafür muss in den Projektdaten die Spalte 'Aufwand laut Planung (Plan ZE)' ausgewählt sein.",
				"Vorlage: speichert die aktuelle Auswahl unter einem Namen, damit sie später wieder geladen werden kann.",
				"Export-Report: erstellt die Arbeitsmappe und öffnet sie." ) );
		}
	}
}
