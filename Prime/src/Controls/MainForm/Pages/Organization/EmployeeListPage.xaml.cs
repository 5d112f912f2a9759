/*
 * Builds a read-only grid of employees for the item given by CurrentParentId, with columns for
 * personal data, responsibilities and a long set of privilege flags. InitializeLayout adds the
 * columns once. When App.LayoutLimited is set, it adds only the core identity columns and the
 * audit columns. AfterUpdateData refreshes the free-field headers from PrimeSettings, and
 * SetPrivileges hands the user's template rights to the grid. ColumnPickerCheckPriviledge decides,
 * per column key, whether the current user may pick a column, usually by combining a flag from
 * CacheManager.Instance.UserInfo with module switches in PrimeSettings. IntializeDataCache
 * refreshes the accounting settings and the employee cache for CurrentParentId, which GetAll then
 * reads.
 */
using System;
using System.Collections.Generic;
using Prime.Client.Caching;
using Prime.Client.Controls.ComboBox;
using Prime.Client.Controls.MainForm.Base;
using Prime.Common;
using Prime.DataObjects;

namespace Prime.Client.Controls.MainForm.Pages.Organization
{
	/// <summary>
	/// Interaction logic for EmployeeListPage.xaml
	/// </summary>
	public partial class EmployeeListPage : BaseListPage<EmployeeData, EmployeeData, int, int>
	{
		/// <summary>
		/// Only loads the XAML part; the columns are added later by InitializeLayout, not here.
		/// </summary>
		public EmployeeListPage()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Adds the columns in display order. Everything inside the LayoutLimited check is skipped
		/// in limited mode, so a column added there never exists in that mode, even if
		/// ColumnPickerCheckPriviledge would allow it.
		/// </summary>
		public override void InitializeLayout()
		{
			// The base layout runs first so its own setup is in place before this page adds its
			// columns to MyGrid.
			base.InitializeLayout();

			// Hidden column whose key matches FilterField below. ColumnPickerCheckPriviledge
			// returns false for it, so it can't be made visible through the picker either.
			MyGrid.AddHidden("DepartmentId", "Abteilung", typeof(int));

			// Every plain field on this page is added with isReadOnly: true, so the grid only
			// displays values. ItemActive also drives the row foreground binding at the end of
			// this method.
			MyGrid.AddField("ItemActive", "Aktiv", typeof(bool), isReadOnly: true);
			MyGrid.AddField("FirstName", "Vorname", typeof(string), isReadOnly: true);
			MyGrid.AddField("LastName", "Nachname", typeof(string), isReadOnly: true);
			MyGrid.AddField("UserName", "Benutzername", typeof(string), isReadOnly: true);
			MyGrid.AddField("Number", "Nummer", typeof(string), isReadOnly: true);
			MyGrid.AddField("UserToken", "Kürzel", typeof(string), isReadOnly: true);
			MyGrid.AddField("PositionToken", "StellenKuerzel", typeof(string), isReadOnly: true);
			MyGrid.AddField("Phone", "Telefon", typeof(string), isReadOnly: true);
			MyGrid.AddField("EmailAddress", "EMail", typeof(string), isReadOnly: true);
            // Nullable Guid combo that resolves its value through the activity-type reference
            // cache. Because it sits outside the limited-mode check, it is present in both
            // layouts.
            MyGrid.AddCombo("DefaultActivityType", "Standardleistungsart", typeof(Guid?), ReferenceComboBoxes.GetComboBoxStyle(ReferenceCacheTypes.ActivityType));

            // hide fields if running limited
            if (!App.LayoutLimited)
			{
				// Address, date, responsibility and privilege columns from here to the end of the
				// block exist only in the full layout.
				MyGrid.AddField("Ort", "Stadt", typeof(string), isReadOnly: true);
				MyGrid.AddField("Strasse", "Strasse", typeof(string), isReadOnly: true);
				MyGrid.AddField("PLZ", "PlZ", typeof(string), isReadOnly: true);
				// Date columns added with only key and header, unlike CreatedAt and ChangedAt
				// below, which also pass a type and an extra argument.
				MyGrid.AddDate("TimeRecordsStart", "Zeiteinträge ab");
                MyGrid.AddDate("VacationStart", "Urlaubsplanung ab");

                // Responsibility combos store nullable int ids that are shown through the employee
                // reference cache. A null value leaves the combo empty, with no employee.
                MyGrid.AddCombo("ResponsibleEmployeeForAbsence", "1. Zuständiger Abwesenheit", typeof(int?), ReferenceComboBoxes.GetComboBoxStyle(ReferenceCacheTypes.Employee));
                MyGrid.AddCombo("ResponsibleEmployeeForAbsenceDeputy", "1. Zuständiger Abwesenheit", typeof(int?), ReferenceComboBoxes.GetComboBoxStyle(ReferenceCacheTypes.Employee));

                // Same employee-reference combo style as the absence responsibles above, with the
                // id stored as int?.
                MyGrid.AddCombo("FinishResponsible1Id", "1. Zuständiger Freigaben", typeof(int?), ReferenceComboBoxes.GetComboBoxStyle(ReferenceCacheTypes.Employee));
                MyGrid.AddCombo("FinishResponsible2Id", "1. Zuständiger Freigaben", typeof(int?), ReferenceComboBoxes.GetComboBoxStyle(ReferenceCacheTypes.Employee));

                // Free-field headers are read from PrimeSettings at layout time. AfterUpdateData
                // sets each of the five headers again from EmployeeFreeField1 to
                // EmployeeFreeField5 after every data update, so the header shown after a load
                // comes from there.
                MyGrid.AddField("FreeField1", CacheManager.Instance.PrimeSettings.EmployeeFreeField1, typeof(string), isReadOnly: true);
				MyGrid.AddField("FreeField2", CacheManager.Instance.PrimeSettings.EmployeeFreeField1, typeof(string), isReadOnly: true);
				MyGrid.AddField("FreeField3", CacheManager.Instance.PrimeSettings.EmployeeFreeField1, typeof(string), isReadOnly: true);
				MyGrid.AddField("FreeField4", CacheManager.Instance.PrimeSettings.EmployeeFreeField1, typeof(string), isReadOnly: true);
				MyGrid.AddField("FreeField5", CacheManager.Instance.PrimeSettings.EmployeeFreeField1, typeof(string), isReadOnly: true);


                #region User Privileges
                // The privilege block mirrors flags on the employee data. Each key here has a
                // matching case in ColumnPickerCheckPriviledge, most of them in the large group
                // that needs only EditEmployeePrivileges.
                MyGrid.AddField("ShowFinishDays", "Fremde Abgeschlossene Tage sehen", typeof(bool), isReadOnly: true);

                MyGrid.AddField("FinishForeignDays", "Fremde Tage abschliessen", typeof(bool), isReadOnly: true);
                MyGrid.AddField("EditFinishDays", "Tagesfreigaben beabeiten", typeof(bool), isReadOnly: true);
                MyGrid.AddField("EditGlobalFinishDays", "Globale Tagesfreigaben bearbeiten", typeof(bool), isReadOnly: true);

                MyGrid.AddField("ShowAbsences", "Abwesenheiten sehen", typeof(bool), isReadOnly: true);
                MyGrid.AddField("EditAbsences", "Abwesenheiten bearbeiten", typeof(bool), isReadOnly: true);
                MyGrid.AddField("EditGlobalAbsences", "Globale Abwesenheiten bearbeiten", typeof(bool), isReadOnly: true);

                MyGrid.AddField("UseAdmin", "Admin verwenden", typeof(bool), isReadOnly: true);
                MyGrid.AddField("CreateCustomers", "Kunden anlegen", typeof(bool), isReadOnly: true);
                MyGrid.AddField("EditCustomers", "Kunden bearbeiten", typeof(bool), isReadOnly: true);
                MyGrid.AddField("CreateProjects", "Projekte anlegen", typeof(bool), isReadOnly: true);
                MyGrid.AddField("EditProjects", "Projekte bearbeiten", typeof(bool), isReadOnly: true);
                MyGrid.AddField("EditProjectTemplates", "Projektvorlagen bearbeiten", typeof(bool), isReadOnly: true);

                MyGrid.AddField("UnlockProjects", "Projekte entsperren", typeof(bool), isReadOnly: true);

                MyGrid.AddField("EditOrganisationTree", "Organisationsstruktur bearbeiten", typeof(bool), isReadOnly: true);
                MyGrid.AddField("EditEmployees", "Mitarbeiter bearbeiten", typeof(bool), isReadOnly: true);
                MyGrid.AddField("EditEmployeePassword", "Mitarbeiter Passwörter bearbeiten", typeof(bool), isReadOnly: true);
                MyGrid.AddField("EditEmployeeAccountancy", "Mitarbeiter Personaldaten bearbeiten", typeof(bool), isReadOnly: true);
                MyGrid.AddField("EditEmployeeTimeEntries", "Zeiteinträge anderer Mitarbeiter bearbeiten", typeof(bool), isReadOnly: true);
                MyGrid.AddField("EditEmployeePrivileges", "Rechte anderer Mitarbeiter bearbeiten", typeof(bool), isReadOnly: true);
                MyGrid.AddField("EditEmployeeTemplates", "Mitarbeiter Vorlagen bearbeiten", typeof(bool), isReadOnly: true);

                MyGrid.AddField("DisableWeb", "Web sperren", typeof(bool), isReadOnly: true);
                MyGrid.AddField("TimeEntryViewCustomers", "Darf Kunden im Web sehen", typeof(bool), isReadOnly: true);
                // Unlike the surrounding flags, this column is typed bool?, so a row can hold no
                // value rather than just true or false.
                MyGrid.AddField("TimeEntryMissingTimeRecordsNotification", "Emails senden", typeof(bool?), isReadOnly: true);

                MyGrid.AddField("EditProjectTimeRecords", "Projekt Zeiteinträge editieren", typeof(bool), isReadOnly: true);
                MyGrid.AddField("ProjectActivateTimeRecords", "Projekte für Zeiteinträge aktivieren", typeof(bool), isReadOnly: true);
                MyGrid.AddField("CustomerActivateTimeRecords", "Kunden für Zeiteinträge aktivieren", typeof(bool), isReadOnly: true);
                MyGrid.AddField("EditTimeRecords", "Zeiteinträge bearbeiten", typeof(bool), isReadOnly: true);
                
                MyGrid.AddField("CanEditColors", "Farben bearbeiten", typeof(bool), isReadOnly: true);
                MyGrid.AddField("EditSettings", "Globale Einstellungen bearbeiten", typeof(bool), isReadOnly: true);
                MyGrid.AddField("EditCategories", "Kategorien bearbeiten", typeof(bool), isReadOnly: true);
                MyGrid.AddField("EditAbsenceTypes", "Abweseneheitstypen bearbeiten", typeof(bool), isReadOnly: true);

                MyGrid.AddField("ViewPrices", "Preise sehen", typeof(bool), isReadOnly: true);
				MyGrid.AddField("ViewCosts", "Kosten sehen", typeof(bool), isReadOnly: true);

				MyGrid.AddField("Reports", "Berichte öffnen", typeof(bool), isReadOnly: true);
				MyGrid.AddField("ArchiveTimeRecords", "Zeiteinträge archivieren", typeof(bool), isReadOnly: true);
				MyGrid.AddField("EditActivityTypes", "Leistungsarten bearbeiten", typeof(bool), isReadOnly: true);
				MyGrid.AddField("EditCustomerPriceLists", "Preislisten bearebeiten", typeof(bool), isReadOnly: true);
				// String column in the privilege block. In the column picker it is grouped with
				// the accounting cases, so it needs UseAccounting as well as
				// EditEmployeePrivileges.
				MyGrid.AddField("AccountStatesValues", "Faktura Status", typeof(string), isReadOnly: true);

				// This combo and the visible-employee combos below take their items from
				// StaticTypes rather than a reference cache, and store the selection as int.
				MyGrid.AddCombo("EmployeeType", "Mitarbeiter Typ", typeof(int), ReferenceComboBoxes.GetComboBoxStyle(StaticTypes.EmployeeType));

                // Travel-cost columns. The picker allows them only when four conditions hold,
                // including the viewing user's own CanEditTravelEmployeeSettings.
                MyGrid.AddField("CanEditTravelSettings", "Reisekosten bearbeiten", typeof(bool), isReadOnly: true);
                MyGrid.AddField("CanEditTravelEmployeeSettings", "Reisekosten Einstellungen bearbeiten", typeof(bool), isReadOnly: true);
                MyGrid.AddField("CanCreateTravels", "Reisekosten erstellen", typeof(bool), isReadOnly: true);
                MyGrid.AddField("CanConfirmTravels", "Reisekosten bestätiten", typeof(bool), isReadOnly: true);
                MyGrid.AddField("CanRegulateTravels", "Reisekosten ausgleichen", typeof(bool), isReadOnly: true);
                MyGrid.AddField("TravelMaterialNumber", "Materialnummer", typeof(string), isReadOnly: true);
                #endregion

                // Nullable int, so employees without this id show an empty cell. The picker ties
                // this column to ModuleRedMine.
                MyGrid.AddField("RedMineId", "RedMineId", typeof(int?), isReadOnly: true);
				MyGrid.AddField("AutoFinishDays", "Tage automatisch abschliessen", typeof(bool), isReadOnly: true);
				MyGrid.AddField("NavisionImport", "Navision", typeof(bool), isReadOnly: true);
				MyGrid.AddField("PrimaveraSync", "Primavera", typeof(bool), isReadOnly: true);
				MyGrid.AddField("RedmineSync", "RedMine", typeof(bool), isReadOnly: true);

                MyGrid.AddField("CreateResourceReservations", "Ressourcen reservieren", typeof(bool), isReadOnly: true);
                MyGrid.AddField("CreateResourceBookings", "Ressourcen buchen", typeof(bool), isReadOnly: true);

                // Both Active Directory columns are pickable only when UseActiveDirectorySync is
                // on and the user has EditEmployeePrivileges.
                MyGrid.AddField("ActiveDirectorySync", "Active Directory Synchronisation", typeof(bool), isReadOnly: true);
				MyGrid.AddField("ActiveDirectoryId", "Active Directory Id", typeof(string), isReadOnly: true);

                MyGrid.AddField("CanImpersonate", "Kann Impersonieren", typeof(bool), isReadOnly: true);
                // Impersonation pair: a flag plus an EmployeeAssignmentType combo. The picker
                // gates both on UseImpersonation.
                MyGrid.AddCombo("ImpersonateUsers", "Impersonierbare Nutzer", typeof(int), ReferenceComboBoxes.GetComboBoxStyle(StaticTypes.EmployeeAssignmentType));

                MyGrid.AddField("AnonymousAbsences", "Web Abwesenheiten anonymisieren", typeof(bool), isReadOnly: true);
				MyGrid.AddField("CanWebGlobalAbsence", "Kann Web Abwesenheiten sehen", typeof(bool), isReadOnly: true);
				MyGrid.AddCombo("WebGlobalAbsenceUsers", "Sichtbare Web Abwesenheiten", typeof(int), ReferenceComboBoxes.GetComboBoxStyle(StaticTypes.EmployeeAssignmentType));

                MyGrid.AddField("CanEditTeams", "Darf Teams bearbeiten", typeof(bool), isReadOnly: true);
                MyGrid.AddField("CanEditGlobalTeams", "Darf globale Teams bearbeiten", typeof(bool), isReadOnly: true);

                MyGrid.AddField("CanModifySharePoint", "Darf Sharepoint bearbeiten", typeof(bool), isReadOnly: true);

                // These four template flags are the same privileges that SetPrivileges reads from
                // the current user to set the grid's template rights.
                MyGrid.AddField("EditAdminProjectTemplates", "Admin Projekt Vorlagen bearbeiten", typeof(bool), isReadOnly: true);
                MyGrid.AddField("EditPublicAdminProjectTemplates", "Globale Admin Projekt Vorlagen bearbeiten", typeof(bool), isReadOnly: true);
                MyGrid.AddField("EditAdminOrganisationTemplates", "Admin Organisations Vorlagen bearbeiten", typeof(bool), isReadOnly: true);
                MyGrid.AddField("EditPublicAdminOrganisationTemplates", "Globale Admin Organisations Vorlagen bearbeiten", typeof(bool), isReadOnly: true);

                // From here on, each report group follows one pattern: a can-see flag, a
                // visible-employees combo of EmployeeAssignmentType, and flags for altering the
                // private and the public template.
                MyGrid.AddField("CanSeeBookingReport", "Standardbericht sehen", typeof(bool), isReadOnly: true);
                MyGrid.AddField("CanSeeBookingReportSettings", "Standardbericht Einstellungen sehen", typeof(bool), isReadOnly: true);
                MyGrid.AddField("CanSeeBookingReportState", "Standardbericht Projektstatus Filter", typeof(bool), isReadOnly: true);
                MyGrid.AddField("TimeRecordReportProjectOnlyResponsible", "Standardbericht Nur Projekte/Kunden eigener Zuständigkeit", typeof(bool), isReadOnly: true);
                MyGrid.AddCombo("BookingReportVisibleEmployees", "Standardbericht sichtbare Mitarbeiter", typeof(int), ReferenceComboBoxes.GetComboBoxStyle(StaticTypes.EmployeeAssignmentType));
                MyGrid.AddField("CanAlterTimeRecordReportTemplate", "Standardbericht Vorlage ändern", typeof(bool), isReadOnly: true);
                MyGrid.AddField("CanAlterPublicTimeRecordReportTemplate", "Standardbericht gobale Vorlage ändern", typeof(bool), isReadOnly: true);

                MyGrid.AddField("CanSeeBookingOverView", "Buchungsübersicht sehen", typeof(bool), isReadOnly: true);
                MyGrid.AddCombo("BookingOverViewVisibleEmployees", "Buchungsübersicht sichtbare Mitarbeiter", typeof(int), ReferenceComboBoxes.GetComboBoxStyle(StaticTypes.EmployeeAssignmentType));
                MyGrid.AddField("CanAlterBookingOverView", "Buchungsübersicht Vorlage ändern", typeof(bool), isReadOnly: true);
                MyGrid.AddField("CanAlterPublicBookingOverView", "Buchungsübersicht gobale Vorlage ändern", typeof(bool), isReadOnly: true);

                MyGrid.AddField("CanSeeOrganisationReport", "Organisationsbericht sehen", typeof(bool), isReadOnly: true);
                MyGrid.AddCombo("OrganisationReportVisibleEmployees", "Organisationsbericht sichtbare Mitarbeiter", typeof(int), ReferenceComboBoxes.GetComboBoxStyle(StaticTypes.EmployeeAssignmentType));
                MyGrid.AddField("CanAlterOrganisationReportTemplate", "Organisationsbericht Vorlage ändern", typeof(bool), isReadOnly: true);
                MyGrid.AddField("CanAlterPublicOrganisationReportTemplate", "Organisationsbericht gobale Vorlage ändern", typeof(bool), isReadOnly: true);

                // Accounting columns. The picker gates them on UseAccounting, and the rounding
                // flag below on three more settings.
                MyGrid.AddField("CanSeeAccounting", "Abrechnung sehen", typeof(bool), isReadOnly: true);
                MyGrid.AddCombo("AccoutingVisibleEmployees", "Abrechnung sichtbare Mitarbeiter", typeof(int), ReferenceComboBoxes.GetComboBoxStyle(StaticTypes.EmployeeAssignmentType));
                
                MyGrid.AddField("AccountingProjectOnlyResponsible", "Abrechnung Nur Projekte/Kunden eigener Zuständigkeit", typeof(bool), isReadOnly: true);
                
                MyGrid.AddField("CanEditAccountingInProjectTasks", "Abrechnung in Vorgängen editieren", typeof(bool), isReadOnly: true);
                MyGrid.AddField("CanEditRoundingInProjectTasks", "Rundung In Abrechung von Vorgängen verwenden", typeof(bool), isReadOnly: true);
                MyGrid.AddField("CanSetGlobalIsAccountableDefault", "Globalen ist Abrechenbar Standard setzen", typeof(bool), isReadOnly: true);

                MyGrid.AddField("CanSeeAbsenceReport", "Anwesenheitsbericht sehen", typeof(bool), isReadOnly: true);
                MyGrid.AddCombo("AbsenceReportVisibleEmployees", "Anwesenheitsbericht sichtbare Mitarbeiter", typeof(int), ReferenceComboBoxes.GetComboBoxStyle(StaticTypes.EmployeeAssignmentType));
                MyGrid.AddField("CanAlterAbsenceReportTemplate", "Anwesenheitsbericht Vorlage ändern", typeof(bool), isReadOnly: true);
                MyGrid.AddField("CanAlterPublicAbsenceReportTemplate", "Anwesenheitsbericht gobale Vorlage ändern", typeof(bool), isReadOnly: true);

                MyGrid.AddField("CanSeeProjectReport", "Projektbericht sehen", typeof(bool), isReadOnly: true);
                MyGrid.AddField("ProjectReportShowStateRegister", "Projektbericht Projektstatus Filter", typeof(bool), isReadOnly: true);
                MyGrid.AddField("ProjectReportProjectOnlyResponsible", "Projektbericht Nur Projekte/Kunden eigener Zuständigkeit", typeof(bool), isReadOnly: true);
                
                MyGrid.AddField("CanAlterProjectReportTemplate", "Projektbericht Vorlage ändern", typeof(bool), isReadOnly: true);
                MyGrid.AddField("CanAlterPublicProjectReportTemplate", "Projektbericht gobale Vorlage ändern", typeof(bool), isReadOnly: true);

                MyGrid.AddField("CanSeeResourceReport", "Ressourcenbericht sehen", typeof(bool), isReadOnly: true);
                MyGrid.AddField("RessourceReportShowStateRegister", "Ressourcenbericht Projektstatus Filter", typeof(bool), isReadOnly: true);
                MyGrid.AddField("ResourceReportProjectOnlyResponsible", "Ressourcenbericht Nur Projekte/Kunden eigener Zuständigkeit", typeof(bool), isReadOnly: true);
                MyGrid.AddCombo("RessourceOverviewReportVisibleEmployees", "Ressourcenbericht sichtbare Mitarbeiter", typeof(int), ReferenceComboBoxes.GetComboBoxStyle(StaticTypes.EmployeeAssignmentType));
                MyGrid.AddField("CanAlterRessourceReportTemplate", "Ressourcenbericht Vorlage ändern", typeof(bool), isReadOnly: true);
                MyGrid.AddField("CanAlterPublicRessourceOverviewReportTemplate", "Ressourcenbericht gobale Vorlage ändern", typeof(bool), isReadOnly: true);

                MyGrid.AddField("CanSeePlanReport", "Planungsbericht sehen", typeof(bool), isReadOnly: true);
                MyGrid.AddCombo("PlanReportVisibleEmployees", "Planungsbericht sichtbare Mitarbeiter", typeof(int), ReferenceComboBoxes.GetComboBoxStyle(StaticTypes.EmployeeAssignmentType));
                MyGrid.AddField("CanAlterPlanReportTemplate", "Planungsbericht Vorlage ändern", typeof(bool), isReadOnly: true);
                MyGrid.AddField("CanAlterPublicPlanReportTemplate", "Planungsbericht gobale Vorlage ändern", typeof(bool), isReadOnly: true);
                
                MyGrid.AddField("CanSeeAssignments", "Zuweisungen sehen", typeof(bool), isReadOnly: true);
                MyGrid.AddField("AssignmentsShowStateRegister", "Zuweisungen Projektstatus Filter", typeof(bool), isReadOnly: true);
                MyGrid.AddCombo("AssignmentsVisibleEmployees", "Zuweisungen sichtbare Mitarbeiter", typeof(int), ReferenceComboBoxes.GetComboBoxStyle(StaticTypes.EmployeeAssignmentType));
                MyGrid.AddField("AssignmentsProjectOnlyResponsible", "Zuweisungen Nur Projekte/Kunden eigener Zuständigkeit", typeof(bool), isReadOnly: true);

                MyGrid.AddField("CanSeePriceListReport", "Preislistenbericht sehen", typeof(bool), isReadOnly: true);
                MyGrid.AddField("PriceListReportProjectOnlyResponsible", "Preislistenbericht Nur Projekte/Kunden eigener Zuständigkeit", typeof(bool), isReadOnly: true);
                
                MyGrid.AddField("CanSeeEmployeeReport", "Mitarbeiterbericht sehen", typeof(bool), isReadOnly: true);
                MyGrid.AddCombo("EmployeeReportVisibleEmployees", "Mitarbeiterbericht sichtbare Mitarbeiter", typeof(int), ReferenceComboBoxes.GetComboBoxStyle(StaticTypes.EmployeeAssignmentType));
                MyGrid.AddField("CanAlterEmployeeReportTemplate", "Mitarbeiterbericht Vorlage ändern", typeof(bool), isReadOnly: true);
                MyGrid.AddField("CanAlterPublicEmployeeReportTemplate", "Mitarbeiterbericht gobale Vorlage ändern", typeof(bool), isReadOnly: true);
            }

			// create fields
			MyGrid.AddDate("CreatedAt", "Erstellt am", typeof(DateTime?), 1);
			// The audit columns are added after the limited-mode block, so they appear in both
			// layouts. CreatedBy and ChangedBy resolve user ids through the UserReference cache.
			MyGrid.AddCombo("CreatedBy", "Erstellt von", typeof(int), ReferenceComboBoxes.GetComboBoxStyle(ReferenceCacheTypes.UserReference));
			MyGrid.AddDate("ChangedAt", "Geändert am", typeof(DateTime?), 1);
			MyGrid.AddCombo("ChangedBy", "Geändert von", typeof(int), ReferenceComboBoxes.GetComboBoxStyle(ReferenceCacheTypes.UserReference));

			// Sorting is set on LastName and then on FirstName. Keep this call order when adding
			// or changing sort keys.
			MyGrid.SetSorting("LastName");
			MyGrid.SetSorting("FirstName");

			// Binds the row foreground to the ItemActive column for the value false, with null as
			// the last argument, so inactive employees are styled differently from active ones.
			MyGrid.BindRowForegroundToTrigger("ItemActive", false, null);

			// Name under which the grid's column picker identifies this list.
			MyGrid.PickerName = "EmployeeList";
		}

		/// <summary>
		/// Runs after each data update. It reapplies the five free-field headers so they follow the
		/// current PrimeSettings values, not only the values read when the layout was built.
		/// </summary>
		protected override void AfterUpdateData()
		{
			// Guarded by the same flag as InitializeLayout, because in limited mode the free-field
			// columns were never added.
			if (!App.LayoutLimited)
			{
				// update free field Labels
				MyGrid.UpdateLabel("FreeField1", CacheManager.Instance.PrimeSettings.EmployeeFreeField1);
				MyGrid.UpdateLabel("FreeField2", CacheManager.Instance.PrimeSettings.EmployeeFreeField2);
				MyGrid.UpdateLabel("FreeField3", CacheManager.Instance.PrimeSettings.EmployeeFreeField3);
				MyGrid.UpdateLabel("FreeField4", CacheManager.Instance.PrimeSettings.EmployeeFreeField4);
				MyGrid.UpdateLabel("FreeField5", CacheManager.Instance.PrimeSettings.EmployeeFreeField5);
			}
		}
		
		/// <summary>
		/// Copies two flags from the logged-in user's UserInfo onto the grid. The grid then decides
		/// from these whether its private and public column templates can be edited.
		/// </summary>
		protected override void SetPrivileges()
		{
			MyGrid.CanEditTemplate = CacheManager.Instance.UserInfo.EditAdminOrganisationTemplates;
			MyGrid.CanEditPublicTemplate = CacheManager.Instance.UserInfo.EditPublicAdminOrganisationTemplates;
		}

        /// <summary>
        /// Returns whether the current user may pick the column with the given key. It reads only
        /// cached user info and settings, so its result follows whatever CacheManager holds at call
        /// time. For example, with EditEmployeePrivileges true and UseTeams false, CanEditTeams
        /// returns false, while AnonymousAbsences returns true.
        /// </summary>
        protected override bool ColumnPickerCheckPriviledge(string columnKey)
        {
            switch (columnKey)
            {
                // The filter column is never offered, regardless of the user's privileges.
                case "DepartmentId": return false;

                // Identity, address, audit and responsibility columns depend only on the user's
                // EditEmployeePassword flag.
                case "EmailAddress":
                case "ItemActive":
                case "CreateDate":
                case "FirstName":
                case "UserToken":
                case "CreatedBy":
                case "LastName":
                case "UserName":
                case "Number":
                case "PositionToken":
                case "Strasse":
                case "Phone":
                case "Ort":
                case "PLZ":
                case "LastModifyDate":
                case "LastModifiedFrom":
                case "ResponsibleEmployeeForAbsence":
                case "ResponsibleEmployeeForAbsenceDeputy":
                case "FinishResponsible1Id":
                case "FinishResponsible2Id": return CacheManager.Instance.UserInfo.EditEmployeePassword;
                    
                // Free fields, employee type and the start dates depend on EditEmployeeAccountancy
                // alone.
                case "FreeField1":
                case "FreeField2":
                case "FreeField3":
                case "FreeField4":
                case "FreeField5":
                case "EmployeeType":
                case "TimeRecordsStart":
                case "VacationStart": 
                    return CacheManager.Instance.UserInfo.EditEmployeeAccountancy;
                // Time-entry related columns depend on EditEmployeeTimeEntries, not on
                // EditEmployeePrivileges.
                case "TimeEntryMissingTimeRecordsNotification":
                case "DisableWeb":
                case "DefaultActivityType":
                case "TimeEntryViewCustomers": 
                    return CacheManager.Instance.UserInfo.EditEmployeeTimeEntries;

                // From here, most groups need EditEmployeePrivileges and a module or feature
                // switch in PrimeSettings to be true. If either is false, the column is not
                // pickable.
                case "CanEditTeams":
                case "CanEditGlobalTeams":
                    return CacheManager.Instance.UserInfo.EditEmployeePrivileges && CacheManager.Instance.PrimeSettings.UseTeams;

                case "PrimaveraSync":
                    return CacheManager.Instance.UserInfo.EditEmployeePrivileges && CacheManager.Instance.PrimeSettings.ModulePrimavera;

                case "AutoFinishDays":
                case "RedMineId":
                    return CacheManager.Instance.UserInfo.EditEmployeePrivileges && CacheManager.Instance.PrimeSettings.ModuleRedMine;
                    
                case "RedmineSync":
                    return CacheManager.Instance.UserInfo.EditEmployeePrivileges && CacheManager.Instance.PrimeSettings.ModuleRedMine;

                // The setting is tested only for being non-null; any configured invoice import
                // service enables this column.
                case "NavisionImport":
                    return CacheManager.Instance.UserInfo.EditEmployeePrivileges && CacheManager.Instance.PrimeSettings.UsedInvoiceImportService != null;

                case "ActiveDirectorySync":
                case "ActiveDirectoryId":
                    return CacheManager.Instance.UserInfo.EditEmployeePrivileges && CacheManager.Instance.PrimeSettings.UseActiveDirectorySync;

                // Resource columns need three conditions: the privilege, ModuleResourcePlanning
                // and UseRessources.
                case "CreateResourceReservations":
                case "CreateResourceBookings":
                    return CacheManager.Instance.UserInfo.EditEmployeePrivileges && CacheManager.Instance.PrimeSettings.ModuleResourcePlanning && CacheManager.Instance.PrimeSettings.UseRessources;

                case "CanImpersonate":
                case "ImpersonateUsers":
                case "EditCostSchema":
                case "EditAccountSchema":
                case "CanSeePriceListReport":
                case "PriceListReportProjectOnlyResponsible":
                    return CacheManager.Instance.UserInfo.EditEmployeePrivileges && CacheManager.Instance.PrimeSettings.UseImpersonation;

                case "CanWebGlobalAbsence":
                case "WebGlobalAbsenceUsers":
                case "AnonymousAbsences":
                    return CacheManager.Instance.UserInfo.EditEmployeePrivileges;

                case "CanModifySharePoint":
                    return CacheManager.Instance.UserInfo.EditEmployeePrivileges && CacheManager.Instance.PrimeSettings.UseSharePoint;

                // This group checks the viewing user's own CanEditTravelEmployeeSettings on top of
                // the privilege and both travel-cost settings, so all four must be true.
                case "TravelMaterialNumber":
                case "CanEditTravelSettings":
                case "CanEditTravelEmployeeSettings":
                case "CanCreateTravels":
                case "CanConfirmTravels":
                case "CanRegulateTravels":
                    return CacheManager.Instance.UserInfo.EditEmployeePrivileges && CacheManager.Instance.PrimeSettings.UseTravelCosts && CacheManager.Instance.PrimeSettings.ModuleTravelCosts && CacheManager.Instance.UserInfo.CanEditTravelEmployeeSettings;
                    
                    // The only case here that checks settings alone, with no user privilege:
                    // company divisions plus resource planning and resources.
                    case "CompanyDivisionId":
                    return CacheManager.Instance.PrimeSettings.UseCompanyDivisions && CacheManager.Instance.PrimeSettings.ModuleResourcePlanning && CacheManager.Instance.PrimeSettings.UseRessources;

                // Accounting columns need EditEmployeePrivileges and UseAccounting.
                case "CanSeeAccounting":
                case "AccountStatesValues":
                case "AccoutingVisibleEmployees":
                case "AccountingProjectOnlyResponsible":
                case "CanEditAccountingInProjectTasks":
                case "CanSetGlobalIsAccountableDefault":
                    return CacheManager.Instance.UserInfo.EditEmployeePrivileges && CacheManager.Instance.PrimeSettings.UseAccounting;

                // Reads AccountingSettings as well as PrimeSettings. IntializeDataCache refreshes
                // AccountingSettings, so this result follows the settings as of the last data
                // load.
                case "CanEditRoundingInProjectTasks":
                    return CacheManager.Instance.UserInfo.EditEmployeePrivileges && CacheManager.Instance.PrimeSettings.UseAccounting && CacheManager.Instance.AccountingSettings.UseTimeRoundig && CacheManager.Instance.PrimeSettings.GlobalAccountingEditIsService;

                // Plain privilege and report columns depend on EditEmployeePrivileges alone.
                case "ShowFinishDays":
                case "FinishForeignDays":
                case "EditFinishDays":
                case "EditGlobalFinishDays":
                case "ShowAbsences":
                case "EditAbsences":
                case "EditGlobalAbsences":
                case "UseAdmin":
                case "CreateCustomers":
                case "EditCustomers":
                case "CreateProjects":
                case "EditProjects":
                case "EditProjectTemplates":
                case "UnlockProjects":
                case "EditOrganisationTree":
                case "EditEmployees":
                case "EditEmployeePassword":
                case "EditEmployeeAccountancy":
                case "EditEmployeeTimeEntries":
                case "EditEmployeePrivileges":
                case "EditEmployeeTemplates":
                case "EditProjectTimeRecords":
                case "ProjectActivateTimeRecords":
                case "CustomerActivateTimeRecords":
                case "EditTimeRecords":
                case "CanEditColors":
                case "EditSettings":
                case "EditCategories":
                case "EditAbsenceTypes":
                case "ViewPrices":
                case "ViewCosts":
                case "Reports":
                case "ArchiveTimeRecords":
                case "EditActivityTypes":
                case "EditCustomerPriceLists":
                case "EditAdminProjectTemplates":
                case "EditPublicAdminProjectTemplates":
                case "EditAdminOrganisationTemplates":
                case "EditPublicAdminOrganisationTemplates":
                case "CanSeeBookingReport":
                case "CanSeeBookingReportSettings":
                case "CanSeeBookingReportState":
                case "TimeRecordReportProjectOnlyResponsible":
                case "BookingReportVisibleEmployees":
                case "CanAlterTimeRecordReportTemplate":
                case "CanAlterPublicTimeRecordReportTemplate":
                case "CanSeeBookingOverView":
                case "BookingOverViewVisibleEmployees":
                case "CanAlterBookingOverView":
                case "CanAlterPublicBookingOverView":
                case "CanSeeOrganisationReport":
                case "OrganisationReportVisibleEmployees":
                case "CanAlterOrganisationReportTemplate":
                case "CanAlterPublicOrganisationReportTemplate":
                case "CanSeeAbsenceReport":
                case "AbsenceReportVisibleEmployees":
                case "CanAlterAbsenceReportTemplate":
                case "CanAlterPublicAbsenceReportTemplate":
                case "CanSeeProjectReport":
                case "ProjectReportShowStateRegister":
                case "ProjectReportProjectOnlyResponsible":
                case "CanAlterProjectReportTemplate":
                case "CanAlterPublicProjectReportTemplate":
                case "CanSeeResourceReport":
                case "RessourceReportShowStateRegister":
                case "ResourceReportProjectOnlyResponsible":
                case "RessourceOverviewReportVisibleEmployees":
                case "CanAlterRessourceReportTemplate":
                case "CanAlterPublicRessourceOverviewReportTemplate":
                case "CanSeePlanReport":
                case "PlanReportVisibleEmployees":
                case "CanAlterPlanReportTemplate":
                case "CanAlterPublicPlanReportTemplate":
                case "CanSeeAssignments":
                case "AssignmentsShowStateRegister":
                case "AssignmentsVisibleEmployees":
                case "AssignmentsProjectOnlyResponsible":
                case "CanSeeEmployeeReport":
                case "EmployeeReportVisibleEmployees":
                case "CanAlterEmployeeReportTemplate":
                case "CanAlterPublicEmployeeReportTemplate":
                    return CacheManager.Instance.UserInfo.EditEmployeePrivileges;
                // Any key not listed, such as CreatedAt, ChangedAt or ChangedBy, is pickable for
                // every user.
                default: return true;
            }
        }

		/// <summary>
		/// Names the column the base page filters by. It matches the hidden DepartmentId column
		/// added in InitializeLayout.
		/// </summary>
		protected override string FilterField => "DepartmentId";

		/// <summary>
		/// Returns the cached employee list for CurrentParentId. The item argument is not used in
		/// this lookup. The data is only as current as the last Refresh1 call in
		/// IntializeDataCache.
		/// </summary>
		protected override List<EmployeeData> GetAll(string item) => 
			CacheManager.Instance.EmployeeCache.Get1(CurrentParentId);

		/// <summary>
		/// Reloads the caches this page reads: the accounting settings used by the column picker,
		/// then the employee list for CurrentParentId that GetAll returns.
		/// </summary>
		protected override void IntializeDataCache(string item)
		{
			// Refreshes AccountingSettings so that the rounding case in
			// ColumnPickerCheckPriviledge sees current values.
			CacheManager.Instance.UpdateAccountingSettings();
			// Refreshes only the employee entry for CurrentParentId, the same key that GetAll
			// passes to Get1.
			CacheManager.Instance.EmployeeCache.Refresh1(CurrentParentId);
		}
	}
}
