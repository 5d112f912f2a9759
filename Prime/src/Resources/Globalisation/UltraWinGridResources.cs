/*
 * Replaces the built-in user-facing text of the Infragistics UltraWinGrid control with German
 * strings. A single static method fetches the grid assembly's shared ResourceCustomizer and makes
 * one SetCustomizedString call per key-text pair, matching the library's resource key to its
 * German replacement. The class keeps no state of its own. The overrides live in the customizer,
 * so the method must run before the grid text is wanted, and startup code can call it without
 * creating an instance. Where a text carries {n} placeholders, bracketed tokens or ampersands,
 * those marks are kept, because the library fills them in or reads them rather than showing them
 * as typed.
 */
namespace Prime.Client.Resources.Globalisation
{
    /// <summary>
    /// UltraWinGridResources
    /// Different localisation for this string .  
    /// </summary>
    public static class UltraWinGridResources
    {
        /// <summary>
        /// Takes no arguments and returns nothing. Its whole effect is the set of overrides it
        /// leaves in the grid's resource customizer. None of the calls reads anything back, and
        /// none depends on another, so each pair can be edited, added or removed alone. A string is
        /// overridden from the moment its call runs. This method does not touch text that a control
        /// has already read. Calling the method again writes the same pairs again.
        /// </summary>
        public static void InitResources()
        {
            //  INITIAL VALUE FOR RESOURCES OF UltraWinGrid
            Infragistics.Shared.ResourceCustomizer resw = Infragistics.Win.UltraWinGrid.Resources.Customizer;
            // resw is the customizer taken from the UltraWinGrid Resources class, so every key set
            // through it belongs to that resource set. The first argument must match the library's
            // key name exactly, including case and underscores, because only the second argument
            // is meant to be localised. This entry and the AccessibleName_ entries below give the
            // text that the grid reports to accessibility clients, such as screen readers, for its
            // actions and screen areas.
            resw.SetCustomizedString("AccessibleActionPush", "Drücken");
            // The AccessibleName_ keys name the grid's regions (add-new box, caption, child bands,
            // headers, data area, filter row, group-by box) as a client reports them. None of them
            // is drawn on screen as a label.
            resw.SetCustomizedString("AccessibleName_AddNewBoxArea", "NeuHinzufügem Umgebung");
            resw.SetCustomizedString("AccessibleName_AddRow", "Zeile hinzufügen");
            resw.SetCustomizedString("AccessibleName_Caption", "Beschriftung");
            resw.SetCustomizedString("AccessibleName_ChildBands", "Kind Reihen");
            resw.SetCustomizedString("AccessibleName_ColumnHeaders", "Spaltenüberschriften");
            resw.SetCustomizedString("AccessibleName_DataArea", "Datenbereich");
            resw.SetCustomizedString("AccessibleName_FilterRow", "Filterzeile");
            resw.SetCustomizedString("AccessibleName_GroupByBox", "GruppierenNach Box");
            // Two placeholders are filled in by the library before the name is reported. The
            // German word for row follows them, so the order of {0} and {1} must stay as written.
            // For example, if the library supplied "Band" and "3", the name would read "Band 3
            // Zeile".
            resw.SetCustomizedString("AccessibleName_Row", "{0} {1} Zeile");
            resw.SetCustomizedString("AccessibleName_RowColRegion", "Scrolling Region");
            resw.SetCustomizedString("AccessibleName_TemplateAddRow", "Vorlage Zeile hinzufügen");
            // Prompt text for the add-new box, the area that offers buttons for adding rows. The
            // trailing ellipsis is part of the shown text.
            resw.SetCustomizedString("AddNewBoxDefaultPrompt", "Hinzufügen ...");
            // {0} receives the member value that was rejected. This message and the three
            // UltraCombo messages at the end of the method describe the same rule:
            // CheckStateMember and ValueMember may not point at the same column. Keep their
            // wording consistent if either is changed.
            resw.SetCustomizedString("CheckedListSettings_E_CheckStateMemberCannotEqualValueMember", "Die CheckStateMember Eigenschaft kann nicht auf '{0}', weil die Valuemember-Eigenschaft löst derzeit auf diesen Wert. Die CheckStateMember Eigenschaft kann nicht auf dasselbe Spalte, die den Wert der Kontrolle definiert.");
            // Column chooser texts: "Alle" is the entry for all bands, followed by the tooltip of
            // the button that opens the chooser and the chooser dialog's caption.
            resw.SetCustomizedString("ColumnChooserAllBandsItem", "Alle");
            resw.SetCustomizedString("ColumnChooserButtonToolTip", "Klicken Sie hier, um Spaltenauswahl zeigen.");
            resw.SetCustomizedString("ColumnChooserDialogCaption", "Spaltenauswahl");
            // "Keiner" is the none entry in a column list. The same word is reused for the
            // group-by and summary none entries further down.
            resw.SetCustomizedString("ColumnsUITypeEditorList_None_Entry", "Keiner");
            // The three DataError_ texts are long explanations with no placeholders. They cover
            // failure to read a cell value, failure to get the currency manager, and failure to
            // get a row's list object. Each is one string, so any edit has to keep the whole
            // explanation on a single line of source.
            resw.SetCustomizedString("DataError_CellValueRetrieval", "Kann Zellenwert abrufen. PropertyDescriptor.GetValue Anruf fehlgeschlagen. Dies kann aus verschiedenen Gründen geschehen. Eine mögliche Ursache kann sein, dass der UltraGridRow Liste Objekt kann nicht synchron mit der zugrunde liegenden Datenliste sein. Dies kann auftreten, wenn die zugrunde liegende Datenliste nicht ordnungsgemäße Benachrichtigung der Ereignisse gebunden Kontrollen (Ultragrid) der Änderung in der Datenliste zu erhöhen. Wenn Sie eine benutzerdefinierte Datenquelle IList sind, versuchen die Umsetzung IBindingList-Schnittstelle auf der Datenliste und die Erhöhung Listchanged Ereignis angemessen. Wenn der Datenliste bereits implementiert IBindingList dann kann es sein, andernfalls die ordnungsgemäße Anmeldungen zu erheben. Sie können auch versuchen Aufruf RowsCollection.Refresh auf Zeilen Sammlung des Rasters, um die Liste Objekte des Rasters mit den Datenlisten synchronisieren. Beachten Sie, dass die Ultragrid wird weiterhin normal.");
            // This is the longest text in the set. It has no format items, so literal braces could
            // be added without escaping, unlike the messages that carry {0}.
            resw.SetCustomizedString("DataError_CurrencyManagerRetrievalFailure", "Nicht in der Lage, die von der Currencybinding bekommen. Die Binding hat eine Ausnahme von seiner Indexer. Dies kann aus verschiedenen Gründen geschehen. Ein solcher Grund ist bei der Erstellung der Währungsmanager für ein Kind Band kann die Währungsmanager nicht instanziiert bekommen, weil sie nicht in der Lage, eine Instanz von IList von der übergeordneten Liste Objekt abrufen. Dies kann auftreten, wenn die übergeordneten Liste enthält 0 Produkte und damit keine übergeordnete Listenobjekt, das Kind Liste von abzurufen. In einem solchen Fall das Kind Währungsmanager versucht, eine temporäre Artikel der übergeordneten Liste hinzufügen, damit sie ein Kind Listeninstanz von der übergeordneten Liste Objekt abzurufen. Gelingt dies nicht, weil beispielsweise die Liste ist nur lesbar oder unterstützt das Hinzufügen, dann der Währungsmanager nicht zu instanziert werden, was zu einer Ausnahme von der Binding Indexer geworfen. Die Ultragrid wird mit weiteren Abruf der Datenstruktur gehen aber es wird nicht in der Lage, dieses besondere Kind Bandniveau und seine Nachkommen angezeigt sein, da Ultragrid kann die geeignete Datenstruktur für diese Band zu diesem Zeitpunkt nicht abgerufen werden. Jedoch beachten, dass die Ultragrid wird weitere Versuche bei Abruf unter geeigneten Bedingungen zu machen, wie zum Beispiel, wenn das Mutter Währung Manager löst Position Benachrichtigungen, die als Reaktion auf das Hinzufügen von einem Artikel in der übergeordneten Liste Objekt oder Änderung des aktuellen Element eines sein kann, Vorfahren Währung Manager. Mögliche Workarounds werden kann, um IBindingList von der Datenquelle implementieren, wenn es schon nicht implementiert diese Schnittstelle. Ultragrid verwendet diese Schnittstelle zum Abrufen der Datenstruktur, wenn sie nicht die Currency der Binding erhalten. Wenn dieser Fehler ist auf einen übergeordneten Liste ist nur lesbar und mit 0 Produkte, können Sie vorübergehend ermöglichen das Hinzufügen, während die Datenquelle Bindung stattfindet.");
            resw.SetCustomizedString("DataError_RowListObjectRetrieval", "Nicht in der Lage, um die Liste Objekt für die Zeile abzurufen. Dies geschieht in der Regel, wenn die Zeilen Sammlung des Ultragrid der bekommt nicht synchron mit der zugrunde liegenden Daten Liste. Dies kann das Ergebnis der zugrunde liegenden Daten Liste unzulänglicher Anmeldungen zu erheben, um die gebundenen Steuerelemente (Ultragrid) der Änderung in der Datenliste der besonders Hinzufügen / Entfernen von Zeilen mitteilen, sein. Ultragrid wird die Zeile Sammlung mit der Datenliste neu zu synchronisieren, Hinzufügen / Entfernen von Startreihen wie nötig und normal weiter. Jedoch kann diese Resynchronisierung ineffizient sein, wenn es viele Reihen. Wenn Sie eine benutzerdefinierte IList als Datenquelle, und Sie sind Leistungsprobleme im Zusammenhang mit dieser Fehlermeldung können Sie sicherstellen, dass der Datenliste wirft richtigen Benachrichtigungen für Änderungen in der Datenliste. Um Benachrichtigungen zu erhöhen, müssen Sie IBindingList-Schnittstelle auf der Datenliste zu implementieren und zu erhöhen IBindingList der Listchanged-Benachrichtigung.");
            // The DataError and DataErrorCell texts that follow are shorter messages for failed
            // cell edits and row operations. Those with {0} or {1} get their values from the
            // library when the message is built.
            resw.SetCustomizedString("DataErrorCalculatedValueDoesntMatchDataType", "Die Formel Ergebnisse nicht in den Datentyp der Spalte konvertiert werden.");
            resw.SetCustomizedString("DataErrorCellUpdateDateNotInMinMaxRange", "Illegal Data Value: wie angegeben Wert nicht in MinDate und MaxDate Einschränkungen fallen");
            // {0} is placed at the end of the sentence. Whatever the library passes, such as a
            // column name, follows the word "Wert" there.
            resw.SetCustomizedString("DataErrorCellUpdateEmptyValueNotAllowed", "Leere Zelle in der Spalte Wert nicht erlaubt {0}.");
            resw.SetCustomizedString("DataErrorCellUpdateInvalidDataValue", "Illegale Datenwert");
            resw.SetCustomizedString("DataErrorCellUpdateInvalidDateFormat", "Illegale Datumsformat");
            // Both slots are filled in order: {0} is the source value and {1} the target. For
            // example, "abc" and "Int32" would produce "Nicht von konvertieren 'abc' nach
            // 'Int32'". The single quotes are literal characters around each inserted value.
            resw.SetCustomizedString("DataErrorCellUpdateUnableToConvert", "Nicht von konvertieren '{0}' nach '{1}'");
            // {0} carries whatever detail the library supplies about the failed update. The
            // message and its two neighbours share the "Nicht in der Lage" form so the row and
            // value errors read alike.
            resw.SetCustomizedString("DataErrorCellUpdateUnableToUpdateValue", "Nicht in der Lage, den Datenwert zu aktualisieren: {0}");
            resw.SetCustomizedString("DataErrorDeleteRowUnableToDelete", "Nicht in der Lage, um die Zeile zu löschen: {0}");
            // Caption for the data-error message boxes, which show the DataError texts above.
            resw.SetCustomizedString("DataErrorMessageTitle", "Datenfehler");
            resw.SetCustomizedString("DataErrorRowAddMessage", "Nicht in der Lage, um eine Zeile hinzuzufügen: {0}");
            resw.SetCustomizedString("DataErrorRowUpdateUnableToUpdateRow", "Nicht in der Lage, um die Zeile zu aktualisieren: {0}");
            // The DefaultAction_ keys give the default-action verb reported to accessibility
            // clients for each element. Cell and Cell_Editable are separate keys, so an editable
            // cell can report "Bearbeiten" while other cells report "Aktivieren".
            resw.SetCustomizedString("DefaultAction_Cell", "Aktivieren");
            resw.SetCustomizedString("DefaultAction_Cell_Editable", "Bearbeiten");
            // Collapse and Expand are a pair. If one is reworded, the other should be reworded to
            // match.
            resw.SetCustomizedString("DefaultAction_Collapse", "Zusammenbruch");
            resw.SetCustomizedString("DefaultAction_Expand", "Erweitern");
            resw.SetCustomizedString("DefaultAction_Row", "Aktivieren");
            resw.SetCustomizedString("DefaultAction_RowColRegion", "Aktivieren");
            resw.SetCustomizedString("DefaultAction_SortColumn", "Art");
            // {0} is the number of selected rows. With 3 rows the prompt begins "Sie haben 3
            // Zeilen zum Löschen ausgewählt". The buttons it mentions, Ja and Nein, must match the
            // buttons the message box actually shows.
            resw.SetCustomizedString("DeleteMultipleRowsPrompt", "Sie haben {0} Zeilen zum Löschen ausgewählt. Wählen Sie Ja, um die Zeilen zu löschen, oder Nein, um abzubrechen.");
            // Title for the multi-row delete prompt. The single-row title follows it.
            resw.SetCustomizedString("DeleteRowsMessageTitle", "Zeilen löschen");
            resw.SetCustomizedString("DeleteSingleRowMessageTitle", "Zeile löschen");
            // The single-row prompt has the count written into the text and no placeholder, so
            // only the plural prompt above takes a number.
            resw.SetCustomizedString("DeleteSingleRowPrompt", "Sie haben 1 Zeile zum Löschen ausgewählt. Wählen Sie Ja, um die Zeile oder Nein, um Ausgang zu löschen.");
            // Editor and read-only cell errors. {0} in the read-only message sits inside single
            // quotes, so an inserted name appears quoted.
            resw.SetCustomizedString("ErrMSgEditorValNotValid", "Wert im Editor ist nicht gültig.");
            resw.SetCustomizedString("Error_Cell_ReadOnly", "'{0}' Zelle ist schreibgeschützt.");
            // {0} names what the filter clear button would clear for that cell. The row-selector
            // variant after it clears all criteria and needs no placeholder.
            resw.SetCustomizedString("FilterClearButtonToolTip_FilterCell", "Klicken Sie hier, um Filterkriterien für {0} löschen.");
            resw.SetCustomizedString("FilterClearButtonToolTip_RowSelector", "Klicken Sie hier, um alle Filterkriterien zu löschen.");
            // "alle" and "einer" are lowercase combo entries in the custom filter dialog, standing
            // for the all and any choices.
            resw.SetCustomizedString("FilterDialogAllComboItem", "alle");
            resw.SetCustomizedString("FilterDialogAnyComboItem", "einer");
            // Label of the custom filter dialog. {0} is filled in by the library, and the trailing
            // colon introduces the list of conditions below it.
            resw.SetCustomizedString("FilterDialogApplyLabelText", "Filtern basierend auf {0} der folgenden Bedingungen:");
            // In these WinForms button texts, an ampersand marks the next letter as the access
            // key. It is drawn underlined and triggered with Alt, so "&Abbrechen" answers to
            // Alt+A. Within this dialog the letters A, H, L and O are all different.
            resw.SetCustomizedString("FilterDialogCancelButtonText", "&Abbrechen");
            resw.SetCustomizedString("FilterDialogConditionAddButtonText", "&Hinzufügen");
            resw.SetCustomizedString("FilterDialogConditionDeleteButtonText", "&Löschen");
            // Accessible description of the filter dialog's delete button. It is read out, not
            // drawn.
            resw.SetCustomizedString("FilterDialogDeleteButton_AccessibleDescription", "Löschen Sie den ausgewählten Zustand.");
            // The ampersand before "o" makes o the access key of the no-filters text. The plain
            // "&Ok" after it uses O.
            resw.SetCustomizedString("FilterDialogOkButtonNoFiltersText", "N&o Filter");
            resw.SetCustomizedString("FilterDialogOkButtonText", "&Ok");
            resw.SetCustomizedString("FilterDialogTitle", "Benutzerdefinierte Filter");
            // The square brackets are part of the displayed swap-list entries for fixing and
            // unfixing headers. They are not substitution tokens.
            resw.SetCustomizedString("FixedHeaders_FixHeaderSwapItem", "[Fix Header]");
            resw.SetCustomizedString("FixedHeaders_UnfixAllHeadersSwapItem", "[Fixierung aufheben alle Header]");
            resw.SetCustomizedString("FixedHeaders_UnfixHeaderSwapItem", "[Fixierung aufheben Header]");
            // The three GroupBy prompts cover the plain grid, multi-band card view and single-band
            // card view, each inviting the user to drag a header into the group-by box.
            resw.SetCustomizedString("GroupByBoxDefaultPrompt", "Ziehen Sie einen Spaltenkopf hier her, um nach der Spalte zu Gruppieren.");
            resw.SetCustomizedString("GroupByBoxDefaultPromptMultiBandCardView", "Ziehen Sie einen Spaltenkopf oder Karten Label hier, um Gruppe nach dieser Spalte.");
            resw.SetCustomizedString("GroupByBoxDefaultPromptSingleBandCardView", "Ziehen Sie eine Karte mit der Beschriftungs hier, um Gruppe nach dieser Spalte.");
            // Tooltip for a group-by button. Clicking it switches the sort direction.
            resw.SetCustomizedString("GroupByButtonToolTip", "Klicken Sie auf Sortierrichtung zu wechseln");
            // Printing error shown when the header area leaves no room for data rows on a page.
            // Its dialog title is PrintingError_Dialog_Title further down.
            resw.SetCustomizedString("HeadersAreTooTallToPrint_Text", "Druck fehlgeschlagen. Der Kopfbereich ist größer als der Seite lässt keinen Raum in jeder Zeile die Daten zu drucken. Reduzieren Sie die Höhe der Kopfzeilen und versuchen Sie es erneut.");
            // Error about assigning the grid's DataSource to a RowEditTemplate that is linked to a
            // band of the same grid.
            resw.SetCustomizedString("Invalid_DataSource_RowEditTemplate", "Die Datasource des Rasters kann ein RowEditTemplate, die zu einem Band des Gitters zugeordnet nicht zugeordnet werden.");
            // The LDR_ keys that follow are descriptive texts. Those with _P_ describe properties
            // and read like "Gibt an, ob ...". Those with _E_ describe events and read like "Tritt
            // ein ...". Property and type names inside them, such as Band or Layout-Override, are
            // kept as written.
            resw.SetCustomizedString("LDR_Column_AllowRowFiltering", "Gibt an, ob Zeilenfilterung auf der Säule erlaubt. Diese Einstellung auf einem Nicht-Standardwert Einstellungen auf Band und Layout-Override-Objekte zu überschreiben.");
            resw.SetCustomizedString("LDR_Column_AllowRowSummaries", "Zeigt an, ob Zusammenfassungen werden auf dieser Spalte erlaubt. Diese Einstellung auf einem Nicht-Standardwert werden alle Einstellungen auf Band und Layout-Override-Objekte zu überschreiben.");
            resw.SetCustomizedString("LDR_Column_P_UseEditorMaskSettings", "Gibt an, ob Maske bezogenen Einstellungen des Editors statt Maske bezogenen Einstellungen Spalte zu verwenden.");
            // Buttons of the column collection editor. &Hinzufügen, &Mitglieder, &Properties and
            // &Entfernen give Alt+H, Alt+M, Alt+P and Alt+E. OK, Stornieren and Rücksetzen have no
            // access key.
            resw.SetCustomizedString("LDR_ColumnEditorDialog_Add", "&Hinzufügen");
            resw.SetCustomizedString("LDR_ColumnEditorDialog_Cancel", "Stornieren");
            resw.SetCustomizedString("LDR_ColumnEditorDialog_Members", "&Mitglieder");
            resw.SetCustomizedString("LDR_ColumnEditorDialog_OK", "Ok");
            resw.SetCustomizedString("LDR_ColumnEditorDialog_Properties", "&Properties");
            resw.SetCustomizedString("LDR_ColumnEditorDialog_Remove", "&Entfernen");
            resw.SetCustomizedString("LDR_ColumnEditorDialog_Reset", "Rücksetzen");
            resw.SetCustomizedString("LDR_ColumnEditorDialog_ShowDescription", "Beschreibung anzeigen");
            resw.SetCustomizedString("LDR_ColumnEditorDialog_ShowToolBar", "Symbolleiste anzeigen");
            // Title of the column collection editor dialog.
            resw.SetCustomizedString("LDR_ColumnEditorDialog_Title", "Spalten Sammlung Editor");
            // EmptyRowSettings descriptions: the appearances used for cells, the empty area, rows
            // and row selectors of the filler rows, plus whether those rows show selectors, are
            // shown at all, and in what style.
            resw.SetCustomizedString("LDR_EmptyRowSettings_P_CellAppearance", "Aussehen Zellen des leeren Zeilen angewendet.");
            resw.SetCustomizedString("LDR_EmptyRowSettings_P_EmptyAreaAppearance", "Aussehen Zellen des leeren Zeilen angewendet.");
            resw.SetCustomizedString("LDR_EmptyRowSettings_P_RowAppearance", "Aussehen leere Zeilen angewendet.");
            resw.SetCustomizedString("LDR_EmptyRowSettings_P_RowSelectorAppearance", "Aussehen angewendet, um Wähler von leeren Reihen zu rudern.");
            resw.SetCustomizedString("LDR_EmptyRowSettings_P_RowSelectors", "Gibt an, ob die Zeilen Selektoren von leeren Zeilen angezeigt.");
            resw.SetCustomizedString("LDR_EmptyRowSettings_P_ShowEmptyRows", "Gibt an, ob die leere Fläche nach der letzten Zeile mit leeren Reihen zu füllen.");
            resw.SetCustomizedString("LDR_EmptyRowSettings_P_Style", "Gibt an, wie die leeren Zeilen angezeigt.");
            // Descriptions of header and indicator images. The two FilterDropDownButtonImage texts
            // differ only in whether a row filter is active.
            resw.SetCustomizedString("LDR_FilterDropDownButtonImage", "Filter Dropdown-Schaltfläche Bild auf die Spaltenüberschriften mit der Zeile angezeigt Filterung aktiviert.");
            resw.SetCustomizedString("LDR_FilterDropDownButtonImageActive", "Filter Dropdown-Schaltfläche Bild auf die Spaltenüberschriften mit der Zeile angezeigt Filterung aktiviert und hat aktive Zeilenfilter.");
            // Fixed header and fixed row images come as On and Off pairs. Each text states which
            // state its image is drawn for.
            resw.SetCustomizedString("LDR_FixedHeaderOffImage", "Das Bild, das verwendet wird, um die feste Kopfanzeige zu ziehen, wenn der Header nicht fixiert.");
            resw.SetCustomizedString("LDR_FixedHeaderOnImage", "Das Bild, das verwendet wird, um die feste Kopfanzeige zu ziehen, wenn der Header fixiert.");
            resw.SetCustomizedString("LDR_FixedRowOffImage", "Das Bild, das verwendet wird, um die feste Zeilenanzeige zu ziehen, wenn die Zeile nicht festgelegt.");
            resw.SetCustomizedString("LDR_FixedRowOnImage", "Das Bild, das verwendet wird, um die feste Zeilenanzeige zu ziehen, wenn die Zeile fixiert.");
            // The parentheses and the stray quote are part of this display text, which refers to
            // adding groups through the designer.
            resw.SetCustomizedString("LDR_Groups_AddViaCustomProps", "(Fügen Sie über Ultragrid Designer ')");
            // Row-layout sizing descriptions say whether the user may resize cells or labels in
            // row-layout mode. AllowRowLayoutCellSizing and AllowRowLayoutLabelSizing mirror each
            // other.
            resw.SetCustomizedString("LDR_Override_P_AllowRowLayoutCellSizing", "Ob der Benutzer berechtigt ist, die Zellen in Reihe-Layout-Modus zu ändern.");
            resw.SetCustomizedString("LDR_Override_P_AllowRowLayoutLabelSizing", "Ob der Benutzer berechtigt ist, die Etiketten in der Reihe-Layout-Modus zu ändern.");
            resw.SetCustomizedString("LDR_Override_P_BorderStyleRowSelector", "Border-style Reihe von Selektoren.");
            resw.SetCustomizedString("LDR_Override_P_RowSelectorWidth", "Breite der Reihe Selektoren.");
            // RowLayout and RowLayoutColumnInfo descriptions. Origin, Span, Weight and the minimum
            // and preferred sizes come as X/Y or cell/label pairs, each with its own key.
            resw.SetCustomizedString("LDR_RowLayout_P_ColumnInfos", "Enthält Zeilenlayout Info-Objekte für alle Spalten.");
            resw.SetCustomizedString("LDR_RowLayout_P_RowLayoutLabelPosition", "Gibt an, wo die Spaltenbeschriftungen werden angezeigt.");
            resw.SetCustomizedString("LDR_RowLayoutColumnInfo_P_AllowCellSizing", "Ob der Benutzer berechtigt ist, um die Zelle zu ändern.");
            resw.SetCustomizedString("LDR_RowLayoutColumnInfo_P_AllowLabelSizing", "Ob der Benutzer berechtigt ist, auf das Etikett zu ändern.");
            resw.SetCustomizedString("LDR_RowLayoutColumnInfo_P_CellInsets", "Gibt die Einsätze rund um die Zelle.");
            resw.SetCustomizedString("LDR_RowLayoutColumnInfo_P_Column", "Gibt die zugeordnete Spalte.");
            resw.SetCustomizedString("LDR_RowLayoutColumnInfo_P_Context", "Gibt die zugeordnete Spalte oder Gruppe.");
            // The property and type names RowLayoutColumnInfo and null stay in English inside the
            // German sentence, because they name code elements.
            resw.SetCustomizedString("LDR_RowLayoutColumnInfo_P_Group", "Gibt die zugeordnete Gruppe oder null, wenn dieser RowLayoutColumnInfo ist mit einer Spalte zugeordnet ist.");
            resw.SetCustomizedString("LDR_RowLayoutColumnInfo_P_LabelInsets", "Gibt die Einsätze rund um das Label.");
            resw.SetCustomizedString("LDR_RowLayoutColumnInfo_P_LabelPosition", "Gibt an, wo das Etikett wird angezeigt.");
            resw.SetCustomizedString("LDR_RowLayoutColumnInfo_P_MinimumCellSize", "Mindestgröße der Zelle.");
            resw.SetCustomizedString("LDR_RowLayoutColumnInfo_P_MinimumLabelSize", "Mindestgröße des Etiketts.");
            resw.SetCustomizedString("LDR_RowLayoutColumnInfo_P_OriginX", "Horizontale Koordinate in der Zeile Layout.");
            resw.SetCustomizedString("LDR_RowLayoutColumnInfo_P_OriginY", "Vertikale Koordinate in der Zeile Layout.");
            // UltraGridBand.RowLayoutStyle is quoted as an identifier. The text ties ParentGroup
            // to the group layout setting of that property.
            resw.SetCustomizedString("LDR_RowLayoutColumnInfo_P_ParentGroup", "Gibt das übergeordnete Gruppe, die diese Gruppe enthält. Dies ist nur Anwendung, wenn UltraGridBand.RowLayoutStyle zu Grouplayout eingestellt.");
            resw.SetCustomizedString("LDR_RowLayoutColumnInfo_P_PreferredCellSize", "Bevorzugte Größe der Zelle.");
            resw.SetCustomizedString("LDR_RowLayoutColumnInfo_P_PreferredLabelSize", "Bevorzugte Größe des Etiketts.");
            resw.SetCustomizedString("LDR_RowLayoutColumnInfo_P_RowLayoutColumnInfoContext", "Gibt eine Enumeration angibt, ob diese RowLayoutColumnInfo ist mit einer Gruppe oder einer Spalte zugeordnet ist.");
            resw.SetCustomizedString("LDR_RowLayoutColumnInfo_P_SpanX", "Horizontale Spanne der Zelle.");
            resw.SetCustomizedString("LDR_RowLayoutColumnInfo_P_SpanY", "Vertikale Spannweite der Zelle.");
            resw.SetCustomizedString("LDR_RowLayoutColumnInfo_P_WeightX", "Horizontal Gewicht der Zelle.");
            resw.SetCustomizedString("LDR_RowLayoutColumnInfo_P_WeightY", "Vertikale Gewicht der Zelle.");
            // Summary selection caption and its accessible description, which is read out for the
            // same element.
            resw.SetCustomizedString("LDR_SelectSummaries", "Wählen Zusammenfassungen");
            resw.SetCustomizedString("LDR_SelectSummaries_AccessibleDescription", "Wählen Sie, welche Informationen zusammengefasst, die für die Spalte anzuzeigen.");
            // Descriptions of the sort indicator images, one for ascending and one for descending.
            // The two texts differ only in the direction word.
            resw.SetCustomizedString("LDR_SortIndicatorAscendingImage", "Empfängt / setzt die verwendet werden, um die aufsteigende Indikator für eine Rasterspalte ziehen Bild");
            resw.SetCustomizedString("LDR_SortIndicatorDescendingImage", "Empfängt / setzt die verwendet werden, um die absteigende Indikator für eine Rasterspalte ziehen Bild");
            resw.SetCustomizedString("LDR_SummaryButtonImage", "Zusammenfassung Taste Bild auf die Spaltenüberschriften mit Zusammenfassungen aktiviert angezeigt.");
            // Descriptions for the summary footer caption and its visibility. The caption is
            // described as a substitution string, which matches the bracketed tokens used in the
            // SummaryFooterCaption_ texts near the end.
            resw.SetCustomizedString("LDR_SummaryFooterCaption", "Ruft Zusammenfassung Fußzeile caption Substitution String.");
            resw.SetCustomizedString("LDR_SummaryFooterCaptionVisible", "Setzen Sie diese Eigenschaft auf False, um die Zusammenfassung Fußzeile Bildunterschriften zu verstecken.");
            // '#Calculating' stays untranslated in quotes because it is the literal text the
            // description refers to. UltraCalcManager is a component name. The same quote appears
            // in two more ShowCalculatingText descriptions.
            resw.SetCustomizedString("LDR_SummarySettings_P_ShowCalculatingText", "Gibt an, ob die Meldung '#Calculating' in Zusammenfassungen, die mit einem Component UltraCalcManager Berechnung dargestellt.");
            // LDR_UltraGrid_E_ keys describe grid events, mostly as Before/After pairs for the
            // same action. Examples are band hiding, card compression, perform action, row filter
            // change, filter drop-down population and row-layout resize.
            resw.SetCustomizedString("LDR_UltraGrid_E_AfterBandHiddenChanged", "Tritt ein, nachdem der Benutzer verbirgt sich eine Band über den Spaltenauswahl-Dialog.");
            resw.SetCustomizedString("LDR_UltraGrid_E_AfterCardCompressedStateChanged", "Tritt ein, nachdem eine Kartenreihe wird erweitert oder komprimiert.");
            resw.SetCustomizedString("LDR_UltraGrid_E_AfterCardsScroll", "Tritt auf, wenn Benutzer einen Bildlauf Kartenbereich.");
            resw.SetCustomizedString("LDR_UltraGrid_E_AfterPerformAction", "Ereignis nach einem Tasten gefeuert wird durchgeführt.");
            resw.SetCustomizedString("LDR_UltraGrid_E_AfterRowFilterChanged", "gebrannt, nachdem der Benutzer Zeilenfilter für eine Spalte modifiziert.");
            resw.SetCustomizedString("LDR_UltraGrid_E_AfterRowFilterDropDownPopulate", "Entlassen, nachdem der Filter Dropdown wird von der Ultragrid besiedelt.");
            resw.SetCustomizedString("LDR_UltraGrid_E_AfterRowLayoutItemResized", "Wird, nachdem der Benutzer die Größe feuerte eine Kopfzeile oder eine Zelle in der Reihe-Layout-Modus.");
            resw.SetCustomizedString("LDR_UltraGrid_E_AfterSummaryDialog", "Tritt ein, nachdem Dialog Zusammenfassung Reihen geschlossen.");
            resw.SetCustomizedString("LDR_UltraGrid_E_BeforeBandHiddenChanged", "Tritt ein, wenn der Benutzer verbirgt sich eine Band über den Spaltenauswahl-Dialog.");
            resw.SetCustomizedString("LDR_UltraGrid_E_BeforeCardCompressedStateChanged", "Tritt ein, bevor eine Kartenreihe wird erweitert oder komprimiert.");
            // Before-event descriptions. These events are raised ahead of the action, while the
            // After texts above describe the state once it is done.
            resw.SetCustomizedString("LDR_UltraGrid_E_BeforeDisplayDataErrorTooltip", "Abgefeuert, bevor die Daten Fehler Tooltip wird angezeigt.");
            resw.SetCustomizedString("LDR_UltraGrid_E_BeforeMultiCellOperation", "Tritt ein, bevor der Benutzer einen Mehrzellen-Operation durchführt.");
            resw.SetCustomizedString("LDR_UltraGrid_E_BeforePerformAction", "Ereignis vor einem Tasten gebrannt wird dabei durchgeführt werden.");
            resw.SetCustomizedString("LDR_UltraGrid_E_BeforeRowFilterChanged", "Ausgelöst, wenn der Benutzer ändert Zeilenfilter für eine Spalte.");
            resw.SetCustomizedString("LDR_UltraGrid_E_BeforeRowFilterDropDownPopulate", "Abgefeuert, bevor der Filter Dropdown wird von der Ultragrid besiedelt.");
            resw.SetCustomizedString("LDR_UltraGrid_E_BeforeRowLayoutItemResized", "Wird ausgelöst, wenn der Benutzer eine Kopfzeile oder eine Zelle in der Reihe-Layout-Modus passt die Größe.");
            // Description of the event for initializing a template add-row. It has no Before/After
            // partner.
            resw.SetCustomizedString("LDR_UltraGrid_E_InitializeTemplateAddRow", "Tritt ein, wenn eine Vorlage Add-Reihe wird initialisiert.");
            // Property descriptions for the grid, band and column follow: exit edit mode on leave,
            // row layouts, column chooser caption, multi-cell operations, ink buttons, spell
            // checking and tab order.
            resw.SetCustomizedString("LDR_UltraGrid_P_ExitEditModeOnLeave", "Zeigt an, ob Raster Bearbeitungsmodus zu verlassen, wenn links.");
            resw.SetCustomizedString("LDR_UltraGridBand_P_RowLayoutLabelPosition", "Gibt an, wo die Spaltenbeschriftungen werden angezeigt.");
            resw.SetCustomizedString("LDR_UltraGridBand_P_RowLayouts", "Sammlung von Zeilen-Layouts.");
            resw.SetCustomizedString("LDR_UltraGridBand_P_RowLayoutStyle", "Ermöglicht Zeilenlayout-Funktionalität in der Band.");
            resw.SetCustomizedString("LDR_UltraGridBand_P_UseRowLayout", "Ermöglicht Zeilenlayout-Funktionalität.");
            resw.SetCustomizedString("LDR_UltraGridColumn_P_ColumnChooserCaption", "Bildunterschrift angezeigt in der Spalte Auswahl.");
            resw.SetCustomizedString("LDR_UltraGridColumn_P_ExcludeFromColumnChooser", "Gibt an, ob die Spalte aus der Spaltenauswahl auszuschließen.");
            resw.SetCustomizedString("LDR_UltraGridColumn_P_IgnoreMultiCellOperation", "Gibt an, ob Mehrzellen-Operationen auf Zellen dieser Spalte zu ignorieren.");
            resw.SetCustomizedString("LDR_UltraGridColumn_P_ShowCalculatingText", "Gibt an, ob die Meldung '#Calculating' wird in Zellen, die mit einem Component UltraCalcManager Berechnung dargestellt.");
            resw.SetCustomizedString("LDR_UltraGridColumn_P_ShowInkButton", "Gibt an, ob Tinte Editor Tasten bekommen in Zellen gezeigt.");
            resw.SetCustomizedString("LDR_UltraGridColumn_P_SpellChecker", "Ruft / die Komponente, die die Rechtschreibprüfung durchführen für Zellen dieser Spalte legt.");
            resw.SetCustomizedString("LDR_UltraGridColumn_P_TabIndex", "Gibt die Reihenfolge, in der Zellen Registerkarten.");
            // LDR_UltraGridLayout_P_ descriptions cover the layout-wide settings: hot-track
            // invalidation, clipboard delimiters and separators, column chooser, empty rows, load
            // styles, scroll bounds and splitter appearances.
            resw.SetCustomizedString("LDR_UltraGridLayout_P_CellHottrackInvalidationStyle", "Gibt an, ob die Zelle zu sperren, wenn die Maus betritt oder verlässt es.");
            // Three clipboard settings, for the cell delimiter, the cell separator and the row
            // separator, each get their own description. Keep the three terms apart when editing
            // them.
            resw.SetCustomizedString("LDR_UltraGridLayout_P_ClipboardCellDelimiter", "Gibt den Zellenwert Trennzeichen beim Kopieren in die Zwischenablage.");
            resw.SetCustomizedString("LDR_UltraGridLayout_P_ClipboardCellSeparator", "Gibt den Zellenwert Separator beim Kopieren in die Zwischenablage.");
            resw.SetCustomizedString("LDR_UltraGridLayout_P_ClipboardRowSeparator", "Gibt die logische Zeilentrenn beim Kopieren in die Zwischenablage.");
            resw.SetCustomizedString("LDR_UltraGridLayout_P_ColumnChooserEnabled", "Stellt einen Hinweis auf die Ultragrid, dass die Spaltenauswahl Benutzeroberfläche aktiviert ist.");
            resw.SetCustomizedString("LDR_UltraGridLayout_P_EmptyRowSettings", "Enthält Eigenschaften für die leeren Zeilen-Funktionalität.");
            // The load-style descriptions refer to rows, bands and columns loaded from the data
            // source, either up front or as they are needed.
            resw.SetCustomizedString("LDR_UltraGridLayout_P_LoadStyle", "Gibt an, ob Zeilen oder Reihen Last-Last vor, wie sie gebraucht werden.");
            resw.SetCustomizedString("LDR_UltraGridLayout_P_NewBandLoadStyle", "Gibt an, wie neue Bands in der Datenquelle zu laden.");
            resw.SetCustomizedString("LDR_UltraGridLayout_P_NewColumnLoadStyle", "Gibt an, wie neue Spalten in der Datenquelle zu laden.");
            resw.SetCustomizedString("LDR_UltraGridLayout_P_ScrollBounds", "Gibt an, ob weiter nach unten zu stoppen, wenn die letzte Zeile Scrollen sichtbar wird.");
            resw.SetCustomizedString("LDR_UltraGridLayout_P_SplitterBarHorizontalAppearance", "Bestimmt das Aussehen der horizontale Trennleiste und dem Split-Box.");
            resw.SetCustomizedString("LDR_UltraGridLayout_P_SplitterBarVerticalAppearance", "Bestimmt das Aussehen der vertikalen Trennbalken und dem Split-Box.");
            resw.SetCustomizedString("LDR_UltraGridLayout_P_SplitterIntersectionAppearance", "Auftritt für die quadratische Fläche in der unteren rechten Ecke, wo eine vertikale und horizontale Bildlaufleiste treffen.");
            // LDR_UltraGridOverride_P_ descriptions cover the override settings, most of them
            // appearances named after the element they style, such as active row, add row or data
            // error.
            resw.SetCustomizedString("LDR_UltraGridOverride_P_ActiveRowCellAppearance", "Bestimmt das Aussehen der aktiven Zeile Zellen.");
            resw.SetCustomizedString("LDR_UltraGridOverride_P_AddRowAppearance", "Bestimmt das Aussehen der Add-Zeilen.");
            resw.SetCustomizedString("LDR_UltraGridOverride_P_AddRowCellAppearance", "Bestimmt das Aussehen der Zellen des Add-Zeilen.");
            resw.SetCustomizedString("LDR_UltraGridOverride_P_AllowMultiCellOperations", "Gibt an, ob und welche der mehreren Zellenoperationen der Benutzer ausführen darf.");
            resw.SetCustomizedString("LDR_UltraGridOverride_P_BorderStyleTemplateAddRow", "Gibt einen Wert zurück, der die Grenze Stil der Vorlage hinzufügen-Reihen bestimmt, setzt.");
            // FormattedText, Plaintext and FullEditorDisplay are enum value names quoted inside
            // the text. They must stay in this form so readers can match them to the property's
            // values.
            resw.SetCustomizedString("LDR_UltraGridOverride_P_CellDisplayStyle", "Gibt an, wie die Zellen zu bekommen gemacht. Sie können diese Eigenschaft nutzen, um, indem sie auf FormattedText oder Plaintext beschleunigen Rendering von Zellen. Standardmäßig wird FullEditorDisplay gelöst.");
            resw.SetCustomizedString("LDR_UltraGridOverride_P_ColumnAutoSizeMode", "Gibt Spalte autosizing-Modus. Wenn AllowColSizing auf Keine eingestellt ist, so wird dies ignoriert.");
            resw.SetCustomizedString("LDR_UltraGridOverride_P_ColumnSizingArea", "Gibt einen Wert zurück, der bestimmt, die Teil des Rasters Schnittstelle kann verwendet werden, um Spalten ändert werden setzt.");
            // IDataErrorInfo names the .NET interface the grid reads for error details. The three
            // DataError appearance texts refer to it in parentheses.
            resw.SetCustomizedString("LDR_UltraGridOverride_P_DataErrorCellAppearance", "Bestimmt das Aussehen der Zellen mit Datenfehler (wie durch IDataErrorInfo angegeben).");
            resw.SetCustomizedString("LDR_UltraGridOverride_P_DataErrorRowAppearance", "Bestimmt das Aussehen der Zeilen mit Daten Fehler (wie von IDataErrorInfo angezeigt).");
            resw.SetCustomizedString("LDR_UltraGridOverride_P_DataErrorRowSelectorAppearance", "Bestimmt das Aussehen der Reihe Selektoren von Zeilen mit Daten Fehler (wie von IDataErrorInfo angezeigt).");
            // Filter row and filtered row appearances: cells, active cells, clear buttons,
            // operators, prompts, selectors, and rows filtered in or out.
            resw.SetCustomizedString("LDR_UltraGridOverride_P_FilterCellAppearance", "Bestimmt das Aussehen der Zellen in Filterzeile.");
            resw.SetCustomizedString("LDR_UltraGridOverride_P_FilterCellAppearanceActive", "Bestimmt das Aussehen der Zellen in Filterzeile, die aktive Filter haben.");
            resw.SetCustomizedString("LDR_UltraGridOverride_P_FilterClearButtonAppearance", "Bestimmt das Aussehen der Schaltflächen im Filter Filterzeile.");
            resw.SetCustomizedString("LDR_UltraGridOverride_P_FilteredInCellAppearance", "Bestimmt das Aussehen der Zellen, die in Zeilen gefiltert.");
            resw.SetCustomizedString("LDR_UltraGridOverride_P_FilteredInRowAppearance", "Bestimmt das Aussehen von in Zeilen gefiltert.");
            resw.SetCustomizedString("LDR_UltraGridOverride_P_FilteredOutCellAppearance", "Bestimmt das Aussehen der Zellen herausgefiltert Zeilen.");
            resw.SetCustomizedString("LDR_UltraGridOverride_P_FilteredOutRowAppearance", "Bestimmt das Aussehen der ausgefilterten Zeilen.");
            resw.SetCustomizedString("LDR_UltraGridOverride_P_FilterOperatorAppearance", "Bestimmt das Aussehen der Bedien Indikatoren in Filterzeile.");
            resw.SetCustomizedString("LDR_UltraGridOverride_P_FilterRowAppearance", "Bestimmt das Aussehen der Filterreihen.");
            resw.SetCustomizedString("LDR_UltraGridOverride_P_FilterRowAppearanceActive", "Bestimmt das Aussehen der Filterreihen, die aktive Filter haben.");
            resw.SetCustomizedString("LDR_UltraGridOverride_P_FilterRowPromptAppearance", "Bestimmt das Aussehen der Eingabeaufforderung in Filterzeile.");
            resw.SetCustomizedString("LDR_UltraGridOverride_P_FilterRowSelectorAppearance", "Bestimmt das Aussehen der Reihen Selektoren von Filterreihen.");
            // Fixed header and fixed row settings: appearances, the separator colour between fixed
            // and non-fixed cells, and the indicator that lets the user fix or unfix headers.
            resw.SetCustomizedString("LDR_UltraGridOverride_P_FixedCellAppearance", "Bestimmt das Aussehen der Zellen mit Überschriften, die behoben werden verbunden.");
            resw.SetCustomizedString("LDR_UltraGridOverride_P_FixedCellSeparatorColor", "Die Farbe der Trennlinie, die die festen Header-Zellen und nicht festKopfZellen trennt.");
            resw.SetCustomizedString("LDR_UltraGridOverride_P_FixedHeaderAppearance", "Bestimmt das Aussehen der Überschriften, die behoben werden.");
            resw.SetCustomizedString("LDR_UltraGridOverride_P_FixedHeaderIndicator", "Gibt an, ob der Benutzer berechtigt ist zu reparieren oder ENTFIXEN Header.");
            resw.SetCustomizedString("LDR_UltraGridOverride_P_FixedRowAppearance", "Bestimmt das Aussehen der festen Reihen.");
            resw.SetCustomizedString("LDR_UltraGridOverride_P_FixedRowCellAppearance", "Bestimmt das Aussehen der Zellen der fixierten Zeilen.");
            resw.SetCustomizedString("LDR_UltraGridOverride_P_FixedRowSelectorAppearance", "Bestimmt das Aussehen der Reihe Selektoren von festen Reihen.");
            resw.SetCustomizedString("LDR_UltraGridOverride_P_FormulaErrorAppearance", "Bestimmt das Aussehen der Zellen mit Formelfehler.");
            resw.SetCustomizedString("LDR_UltraGridOverride_P_GroupBySummaryValueAppearance", "Bestimmt das Aussehen der Zusammenfassungen in der Gruppe-von Zeilen.");
            resw.SetCustomizedString("LDR_UltraGridOverride_P_HeaderPlacement", "Gibt an, ob und wie Überschriften angezeigt.");
            // Hot-track appearances apply to the element under the mouse: cell, header, row, row
            // cells and row selector.
            resw.SetCustomizedString("LDR_UltraGridOverride_P_HotTrackCellAppearance", "Aussehen der Zelle, die derzeit heiß verfolgt angewandt.");
            resw.SetCustomizedString("LDR_UltraGridOverride_P_HotTrackHeaderAppearance", "Aussehen der Kopfzeile, die derzeit heiß verfolgt angewandt.");
            resw.SetCustomizedString("LDR_UltraGridOverride_P_HotTrackRowAppearance", "Aussehen zu der Reihe, die derzeit heiß verfolgt angewandt.");
            resw.SetCustomizedString("LDR_UltraGridOverride_P_HotTrackRowCellAppearance", "Aussehen der Zellen der Zeile, die derzeit heiß-verfolgt angewendet.");
            resw.SetCustomizedString("LDR_UltraGridOverride_P_HotTrackRowSelectorAppearance", "Aussehen dem Zeilenauswahl der Reihe, die derzeit ist, die Warm verfolgt angewendet.");
            // Descriptions for invalid-value handling on leaving a cell, merged cells (appearance,
            // content area, evaluation by value or display text, style), minimum row height and
            // multi-cell selection.
            resw.SetCustomizedString("LDR_UltraGridOverride_P_InvalidValueBehavior", "Gibt das Verhalten, wenn der Benutzer versucht, eine Zelle nach der Eingabe eines ungültigen Wert zu verlassen.");
            resw.SetCustomizedString("LDR_UltraGridOverride_P_MergedCellAppearance", "Bestimmt das Aussehen der Zellen zusammengeführt.");
            resw.SetCustomizedString("LDR_UltraGridOverride_P_MergedCellContentArea", "Legt fest, ob der Inhalt einer verbundenen Zelle im sichtbaren Bereich des fusionierten Zelle oder den virtuellen Bereich der verbundenen Zelle zu positionieren.");
            resw.SetCustomizedString("LDR_UltraGridOverride_P_MergedCellEvaluationType", "Gibt an, ob Zellen auf der Grundlage ihrer Werte oder Anzeigetext zu verschmelzen.");
            resw.SetCustomizedString("LDR_UltraGridOverride_P_MergedCellStyle", "Gibt an, wie Zellzusammenführung durchgeführt wird.");
            resw.SetCustomizedString("LDR_UltraGridOverride_P_MinRowHeight", "Gibt die Mindestzeilenhöhe.");
            resw.SetCustomizedString("LDR_UltraGridOverride_P_MultiCellSelectionMode", "Gibt an, wie mehrere Zellen mit Maus und Tastatur-Bereich ausgewählt.");
            resw.SetCustomizedString("LDR_UltraGridOverride_P_ReadOnlyCellAppearance", "Aussehen den Nur-Lese-Zellen angewendet.");
            resw.SetCustomizedString("LDR_UltraGridOverride_P_RowFilterAction", "Gibt die Aktion an Zeilen herausgefiltert werden.");
            resw.SetCustomizedString("LDR_UltraGridOverride_P_RowLayoutCellNavigationVertical", "Gibt an, wie bei der Verwendung von Zellen nach oben und unten Pfeiltasten navigiert.");
            resw.SetCustomizedString("LDR_UltraGridOverride_P_ShowCalculatingText", "Gibt an, ob die Meldung '#Calculating' wird in Zellen oder Zusammenfassungen, die mit einem Component UltraCalcManager Berechnung dargestellt.");
            resw.SetCustomizedString("LDR_UltraGridOverride_P_ShowInkButton", "Gibt an, ob Tinte Editor Tasten bekommen in Zellen gezeigt.");
            // Special row separators and IDataErrorInfo support, followed by the template add-row
            // appearances and the spacing, in pixels, before and after such a row.
            resw.SetCustomizedString("LDR_UltraGridOverride_P_SpecialRowSeparatorAppearance", "Bestimmt das Aussehen der speziellen Zeilentrennelemente.");
            resw.SetCustomizedString("LDR_UltraGridOverride_P_SupportDataErrorInfo", "Ob zu nutzen, um Daten IDataErrorInfo Fehlersymbole angezeigt.");
            resw.SetCustomizedString("LDR_UltraGridOverride_P_TemplateAddRowAppearance", "Bestimmt das Aussehen der Vorlage Add-Zeilen.");
            resw.SetCustomizedString("LDR_UltraGridOverride_P_TemplateAddRowCellAppearance", "Bestimmt das Aussehen der Zellen der Vorlage Add-Zeilen.");
            resw.SetCustomizedString("LDR_UltraGridOverride_P_TemplateAddRowPromptAppearance", "Bestimmt das Aussehen der Eingabeaufforderungen in Vorlage Add-Zeilen.");
            resw.SetCustomizedString("LDR_UltraGridOverride_P_TemplateAddRowSpacingAfter", "Die Höhe der Abstand (in Pixel), bevor eine Vorlage Add-Reihe gemacht.");
            resw.SetCustomizedString("LDR_UltraGridOverride_P_TemplateAddRowSpacingBefore", "Die Höhe der Abstand (in Pixeln) nach einer Vorlage gemacht Add-Reihe.");
            // Description of the fixed-headers feature, closing the LDR_ block.
            resw.SetCustomizedString("LDR_UseFixedHeaders", "Ermöglicht die Festschriften-Funktionalität.");
            // The MultiCell_ message box texts come as Message/Title pairs for six operations:
            // copy, cut, delete, paste, redo and undo. Each message ends with {0} {1}, two details
            // from the library placed one after the other with a space between.
            resw.SetCustomizedString("MultiCell_Copy_Error_MsgBox_Message", "Fehler Durchführung Kopiervorgang. {0} {1}");
            resw.SetCustomizedString("MultiCell_Copy_Error_MsgBox_Title", "Fehler beim Kopieren");
            resw.SetCustomizedString("MultiCell_Cut_Error_MsgBox_Message", "Fehler Durchführung Ausschneiden. {0} {1}");
            resw.SetCustomizedString("MultiCell_Cut_Error_MsgBox_Title", "Cut Fehler");
            resw.SetCustomizedString("MultiCell_Delete_Error_MsgBox_Message", "Fehlerlöschvorgang durchführen. {0} {1}");
            resw.SetCustomizedString("MultiCell_Delete_Error_MsgBox_Title", "Fehler löschen");
            resw.SetCustomizedString("MultiCell_Paste_Error_MsgBox_Message", "Fehler Durchführung Einfügen Betrieb. {0} {1}");
            resw.SetCustomizedString("MultiCell_Paste_Error_MsgBox_Title", "Paste Fehler");
            // {0} is the column count of the pasted content and {1} the columns available from the
            // anchor cell. Pasting 5 columns where 3 remain would fill {0} with 5 and {1} with 3.
            // The rows text after it does the same for row counts.
            resw.SetCustomizedString("MultiCell_Paste_Error_TooManyColumns", "Inhalt der eingefügt haben mehr Spalten als was verfügbar ist ausgehend von der Ankerzelle. Inhalt Paste haben {0} Spalten, in denen die zur Verfügung stehenden Spalten ausgehend von der Ankerzelle {1}.");
            resw.SetCustomizedString("MultiCell_Paste_Error_TooManyRows", "Inhalt der eingefügt haben mehr Zeilen als was verfügbar ist ausgehend von der Ankerzelle. Inhalt Paste haben {0} Zeilen, in denen die zur Verfügung stehenden Zeilen ab der Ankerzelle {1}.");
            resw.SetCustomizedString("MultiCell_Redo_Error_MsgBox_Message", "Fehler Durchführung Redo-Betrieb. {0} {1}");
            resw.SetCustomizedString("MultiCell_Redo_Error_MsgBox_Title", "Redo-Fehler");
            resw.SetCustomizedString("MultiCell_Undo_Error_MsgBox_Message", "Fehler Durchführung Undo-Funktion. {0} {1}");
            resw.SetCustomizedString("MultiCell_Undo_Error_MsgBox_Title", "Rückgängig Fehler");
            // {0} is the value that failed to convert, shown in quotes, and {1} follows the colon.
            // Going by the wording, {1} is the column's data type or the conversion detail.
            resw.SetCustomizedString("MultiCellOperation_Error_ConversionError", "Nicht in der Lage, um den Wert zu konvertieren '{0}' in den Datentyp der Spalte: {1}");
            // Multi-cell operation errors: selection across parents, the question whether to
            // continue with the remaining cells, further information with {0}, no selected cells,
            // and a non-rectangular selection.
            resw.SetCustomizedString("MultiCellOperation_Error_CrossParentSelection", "Die Operation kann nicht auf grenzübergeordneten Auswahl durchgeführt werden.");
            resw.SetCustomizedString("MultiCellOperation_Error_MsgBox_ContinueQuestion", "Fahren Sie mit den übrigen Zellen?");
            resw.SetCustomizedString("MultiCellOperation_Error_MsgBox_FurtherInformation", "Weitere Informationen: {0}");
            resw.SetCustomizedString("MultiCellOperation_Error_NoCellsSelected", "Keine Zellen werden ausgewählt.");
            resw.SetCustomizedString("MultiCellOperation_Error_NonRectangularSelection", "Ungültige Auswahl. Die Auswahl muß rechteckig sein.");
            // The Outlook_GroupByMode_Description_ keys label date buckets relative to today, such
            // as next month, last week, today and older. All of them except the day-of-week entry
            // are fixed text.
            resw.SetCustomizedString("Outlook_GroupByMode_Description_BeyondNextMonth", "Nächsten Monat über");
            // This value is a composite format string, not display text. {0} is a date, and dddd
            // turns it into the full weekday name of the current culture, so under a German
            // culture a Monday gives Montag. The characters after the colon must stay a valid date
            // format.
            resw.SetCustomizedString("Outlook_GroupByMode_Description_DayOfWeekFormatString", "{0: dddd}");
            resw.SetCustomizedString("Outlook_GroupByMode_Description_EarlierThisMonth", "Früher in diesem Monat");
            resw.SetCustomizedString("Outlook_GroupByMode_Description_LastMonth", "Letzter Monat");
            resw.SetCustomizedString("Outlook_GroupByMode_Description_LastWeek", "Letzte Woche");
            resw.SetCustomizedString("Outlook_GroupByMode_Description_LaterThisMonth", "Noch in diesem Monat");
            resw.SetCustomizedString("Outlook_GroupByMode_Description_NextMonth", "Nächsten Monat");
            resw.SetCustomizedString("Outlook_GroupByMode_Description_NextWeek", "Nächste Woche");
            resw.SetCustomizedString("Outlook_GroupByMode_Description_None", "Keiner");
            resw.SetCustomizedString("Outlook_GroupByMode_Description_Older", "Älter");
            resw.SetCustomizedString("Outlook_GroupByMode_Description_ThreeWeeksAgo", "Vor drei Wochen");
            resw.SetCustomizedString("Outlook_GroupByMode_Description_ThreeWeeksAway", "Drei Wochen weg");
            resw.SetCustomizedString("Outlook_GroupByMode_Description_Today", "Heute");
            resw.SetCustomizedString("Outlook_GroupByMode_Description_TwoWeeksAgo", "Vor zwei Wochen");
            resw.SetCustomizedString("Outlook_GroupByMode_Description_TwoWeeksAway", "Zwei Wochen weg");
            resw.SetCustomizedString("Outlook_GroupByMode_Description_Yesterday", "Gestern");
            // Title of the printing error dialog. It pairs with HeadersAreTooTallToPrint_Text
            // above.
            resw.SetCustomizedString("PrintingError_Dialog_Title", "Druck fehlgeschlagen.");
            // Caption of the property page for groups and columns.
            resw.SetCustomizedString("PropertyPageCaptionGroupsAndColumns", "Gruppen und Spalten");
            // Special entries in the row filter dialog. The parentheses set them apart from real
            // cell values that could share the same words. DBNull is kept as the .NET type name.
            resw.SetCustomizedString("RowFilterDialogBlanksItem", "(Leer)");
            resw.SetCustomizedString("RowFilterDialogDBNullItem", "(DBNull)");
            resw.SetCustomizedString("RowFilterDialogEmptyTextItem", "(Leertext)");
            // Operator names for the row filter drop-down. The word operators are translated,
            // while the comparison operators that follow are written as symbols.
            resw.SetCustomizedString("RowFilterDropDown_Operator_Contains", "Enthält");
            resw.SetCustomizedString("RowFilterDropDown_Operator_DoesNotContain", "Enthält nicht");
            resw.SetCustomizedString("RowFilterDropDown_Operator_DoesNotEndWith", "Endet nicht mit");
            resw.SetCustomizedString("RowFilterDropDown_Operator_DoesNotMatch", "Passt nicht");
            resw.SetCustomizedString("RowFilterDropDown_Operator_DoesNotStartWith", "Beginnt nicht mit");
            resw.SetCustomizedString("RowFilterDropDown_Operator_EndsWith", "Endet mit");
            // Equals, GreaterThan, LessThan and the related keys are symbols. Their text,
            // including the spacing inside "> =" and "! =", is exactly what the user sees.
            resw.SetCustomizedString("RowFilterDropDown_Operator_Equals", "=");
            resw.SetCustomizedString("RowFilterDropDown_Operator_GreaterThan", ">");
            resw.SetCustomizedString("RowFilterDropDown_Operator_GreaterThanOrEqualTo", "> =");
            resw.SetCustomizedString("RowFilterDropDown_Operator_LessThan", "<");
            resw.SetCustomizedString("RowFilterDropDown_Operator_LessThanOrEqualTo", "<=");
            // Like and NotLike both use the "Entspricht" wording. Like appears here and again as
            // RowFilterDropDownLike, which is a separate key with the same text.
            resw.SetCustomizedString("RowFilterDropDown_Operator_Like", "Entspricht");
            resw.SetCustomizedString("RowFilterDropDown_Operator_Match", "Spiel");
            resw.SetCustomizedString("RowFilterDropDown_Operator_NotEquals", "! =");
            resw.SetCustomizedString("RowFilterDropDown_Operator_NotLike", "Entspricht nicht");
            resw.SetCustomizedString("RowFilterDropDown_Operator_StartsWith", "Beginnt mit");
            // Fixed items of the filter drop-down: all, blanks, custom and errors, in parentheses.
            // The comparison names between them have no parentheses.
            resw.SetCustomizedString("RowFilterDropDownAllItem", "(Alle)");
            resw.SetCustomizedString("RowFilterDropDownBlanksItem", "(Leer)");
            resw.SetCustomizedString("RowFilterDropDownCustomItem", "(Benutzerdefiniert)");
            resw.SetCustomizedString("RowFilterDropDownEquals", "Gleich");
            resw.SetCustomizedString("RowFilterDropDownErrorsItem", "(Fehler)");
            resw.SetCustomizedString("RowFilterDropDownGreaterThan", "Größer als");
            resw.SetCustomizedString("RowFilterDropDownGreaterThanOrEqualTo", "Größer als oder gleich");
            resw.SetCustomizedString("RowFilterDropDownLessThan", "Kleiner als");
            resw.SetCustomizedString("RowFilterDropDownLessThanOrEqualTo", "Kleiner als oder gleich");
            resw.SetCustomizedString("RowFilterDropDownLike", "Entspricht");
            // The Match item is worded "Regulärer Ausdruck", while the operator key Match above
            // uses "Spiel". The two keys are independent.
            resw.SetCustomizedString("RowFilterDropDownMatch", "Regulärer Ausdruck");
            resw.SetCustomizedString("RowFilterDropDownNonBlanksItem", "(Nicht leere)");
            resw.SetCustomizedString("RowFilterDropDownNonErrorsItem", "(Ohne Fehler)");
            resw.SetCustomizedString("RowFilterDropDownNotEquals", "Nicht gleich");
            // The logical operators used between filter conditions are the entries for And and Or.
            resw.SetCustomizedString("RowFilterLogicalOperator_And", "UND");
            resw.SetCustomizedString("RowFilterLogicalOperator_Or", "OR");
            // Each pattern and regex error comes as a caption, a message, and a short exception
            // text. {0} is the pattern or expression that failed to parse.
            resw.SetCustomizedString("RowFilterPatternCaption", "Ungültiges Suchmuster");
            resw.SetCustomizedString("RowFilterPatternError", "Fehler beim Analysieren des Musters {0}. Bitte geben Sie ein gültiges Suchmuster ein.");
            resw.SetCustomizedString("RowFilterPatternException", "Ungültiges Suchmuster {0}.");
            resw.SetCustomizedString("RowFilterRegexError", "Fehler beim Analysieren des regulären Ausdrucks {0}. Bitte geben Sie einen gültigen regulären Ausdruck ein.");
            resw.SetCustomizedString("RowFilterRegexErrorCaption", "Ungültiger regulärer Ausdruck");
            resw.SetCustomizedString("RowFilterRegexException", "Ungültiger regulärer Ausdruck {0}.");
            // SpecialFilterOperand_ texts are relative date and month choices. The ampersand again
            // marks an access key inside the word, so "Augus&t" answers to Alt+T and "Ju&li" to
            // Alt+L.
            resw.SetCustomizedString("SpecialFilterOperand_April", "&April");
            resw.SetCustomizedString("SpecialFilterOperand_August", "Augus&t");
            resw.SetCustomizedString("SpecialFilterOperand_December", "&Dezember");
            resw.SetCustomizedString("SpecialFilterOperand_February", "&Februar");
            resw.SetCustomizedString("SpecialFilterOperand_January", "&Januar");
            resw.SetCustomizedString("SpecialFilterOperand_July", "Ju&li");
            resw.SetCustomizedString("SpecialFilterOperand_June", "&Juni");
            // This text contains two ampersands, before L and before n. Both are kept as written.
            resw.SetCustomizedString("SpecialFilterOperand_LastMonth", "&Letzter Mo&nat");
            resw.SetCustomizedString("SpecialFilterOperand_LastQuarter", "Letztes Qua&rtal");
            resw.SetCustomizedString("SpecialFilterOperand_LastWeek", "&Letzte Woche");
            resw.SetCustomizedString("SpecialFilterOperand_LastYear", "&Letztes Jahr");
            resw.SetCustomizedString("SpecialFilterOperand_March", "&März");
            resw.SetCustomizedString("SpecialFilterOperand_May", "&Mai");
            // The next and last week, month, quarter and year entries each carry their own
            // ampersand. Several of them choose the same letter.
            resw.SetCustomizedString("SpecialFilterOperand_NextMonth", "Nächsten &Monat");
            resw.SetCustomizedString("SpecialFilterOperand_NextQuarter", "Nächstes &Quartal");
            resw.SetCustomizedString("SpecialFilterOperand_NextWeek", "&Nächste Woche");
            resw.SetCustomizedString("SpecialFilterOperand_NextYear", "&Nächstes Jahr");
            resw.SetCustomizedString("SpecialFilterOperand_November", "&November");
            resw.SetCustomizedString("SpecialFilterOperand_October", "&Oktober");
            // In the quarter entries the digit is the access key, so "Quartal &3" answers to Alt+3
            // and the four quarters get four distinct keys.
            resw.SetCustomizedString("SpecialFilterOperand_Quarter1", "Quartal &1");
            resw.SetCustomizedString("SpecialFilterOperand_Quarter2", "Quartal &2");
            resw.SetCustomizedString("SpecialFilterOperand_Quarter3", "Quartal &3");
            resw.SetCustomizedString("SpecialFilterOperand_Quarter4", "Quartal &4");
            resw.SetCustomizedString("SpecialFilterOperand_September", "&September");
            // The This-period entries (month, quarter, week, year) and Today, Tomorrow, Yesterday
            // and YearToDate complete the special operands. The ampersand sits on different
            // letters in each.
            resw.SetCustomizedString("SpecialFilterOperand_ThisMonth", "Die&ser Monat");
            resw.SetCustomizedString("SpecialFilterOperand_ThisQuarter", "Dieses Q&uartal");
            resw.SetCustomizedString("SpecialFilterOperand_ThisWeek", "&Diese Woche");
            resw.SetCustomizedString("SpecialFilterOperand_ThisYear", "&Dieses Jahr");
            resw.SetCustomizedString("SpecialFilterOperand_Today", "&Heute");
            resw.SetCustomizedString("SpecialFilterOperand_Tomorrow", "&Morgen");
            resw.SetCustomizedString("SpecialFilterOperand_YearToDate", "J&ahr bis zum aktuellen Datum");
            resw.SetCustomizedString("SpecialFilterOperand_Yesterday", "&Gestern");
            // Buttons of the summary dialog. &Stornieren gives Alt+S and &Ok gives Alt+O.
            resw.SetCustomizedString("SummaryDialog_Button_Cancel", "&Stornieren");
            resw.SetCustomizedString("SummaryDialog_Button_OK", "&Ok");
            // The summary choices come as pairs of a caption and an AccessibleDescription. There
            // are six of them: average, count, maximum, minimum, none and sum. The description is
            // read out for the same choice.
            resw.SetCustomizedString("SummaryDialogAverage", "Durchschnitt");
            resw.SetCustomizedString("SummaryDialogAverage_AccessibleDescription", "Zeigen den Mittelwert der Werte in der Spalte.");
            resw.SetCustomizedString("SummaryDialogCount", "Zählen");
            resw.SetCustomizedString("SummaryDialogCount_AccessibleDescription", "Anzeige der Anzahl der Wert in der Spalte.");
            resw.SetCustomizedString("SummaryDialogMaximum", "Maximum");
            resw.SetCustomizedString("SummaryDialogMaximum_AccessibleDescription", "Zeigen Sie den maximalen Wert in der Spalte.");
            resw.SetCustomizedString("SummaryDialogMinimum", "Minimum");
            resw.SetCustomizedString("SummaryDialogMinimum_AccessibleDescription", "Zeigen Sie den minimalen Wert in der Spalte.");
            resw.SetCustomizedString("SummaryDialogNone", "Keiner");
            resw.SetCustomizedString("SummaryDialogNone_AccessibleDescription", "Zeigen keine zusammenfassende Informationen für die Spalte.");
            resw.SetCustomizedString("SummaryDialogSum", "Summe");
            resw.SetCustomizedString("SummaryDialogSum_AccessibleDescription", "Zeigen die Summe der Werte in der Spalte.");
            // [BANDHEADER], [SCROLLTIPFIELD] and [GROUPBYROWVALUE] are substitution tokens in
            // square brackets, not format items. They must stay unchanged and untranslated,
            // because they are read as placeholders rather than shown as typed.
            resw.SetCustomizedString("SummaryFooterCaption_ChildBandNonGroupByRows", "Zusammenfassungen [BANDHEADER]: [SCROLLTIPFIELD]");
            resw.SetCustomizedString("SummaryFooterCaption_GroupByChildRows", "Zusammenfassungen [GROUPBYROWVALUE]");
            // Caption for the summaries of the root rows. It has no token because it is not tied
            // to a band or group-by value.
            resw.SetCustomizedString("SummaryFooterCaption_RootRows", "Grand-Zusammenfassungen");
            // The SummaryType_ names list the summary kinds again, separately from the dialog
            // captions. Custom is the one type with no counterpart among the dialog choices.
            resw.SetCustomizedString("SummaryTypeAverage", "Durchschnitt");
            resw.SetCustomizedString("SummaryTypeCount", "Zählen");
            resw.SetCustomizedString("SummaryTypeCustom", "Brauch");
            resw.SetCustomizedString("SummaryTypeMaximum", "Maximum");
            resw.SetCustomizedString("SummaryTypeMinimum", "Minimum");
            resw.SetCustomizedString("SummaryTypeSum", "Summe");
            // {0} is the rejected display format and {1} the further detail, shown after "Mehr
            // Infos:".
            resw.SetCustomizedString("SummaryValueInvalidDisplayFormat", "Ungültige Displayformat: {0}. Mehr Infos: {1}");
            // UltraCombo messages for the rule that ValueMember and CheckStateMember may not name
            // the same column. {0} is the conflicting column or value. The checked-list message
            // near the top states the same rule.
            resw.SetCustomizedString("UltraCombo_E_ValueMemberAndCheckStateMemberAreSame", "Die Valuemember-Eigenschaft und CheckStateMember Eigenschaft sowohl Referenzspalte '{0}'. Die CheckStateMember Eigenschaft kann nicht auf dasselbe Spalte, die den Wert der Kontrolle definiert.");
            resw.SetCustomizedString("UltraCombo_E_ValueMemberCannotEqualCheckStateMember", "Die Valuemember Eigenschaft kann nicht auf '{0}', weil die CheckStateMember derzeit auf diesen Wert gesetzt werden. Die CheckStateMember Eigenschaft kann nicht auf dasselbe Spalte, die den Wert der Kontrolle definiert.");
            // Description of the combo's auto-complete mode. This is the last override set, and
            // the method returns right after it with all pairs in place.
            resw.SetCustomizedString("UltraCombo_P_AutoCompleteMode", "Ruft / den Modus für die automatische Vervollständigung von Text in der Bearbeitungs Teil eingegeben setzt.");
        }
    }
}
