using System;

using System.ServiceModel;
using Prime.DataObjects;
using Prime.Common;
namespace Prime.DataObjects
    {
    /// <summary>
    /// Extension methods for cloning the data object instances.
    /// </summary>
    public static class DataObjectExtensions
        {
        /// <summary>
        /// The maximum length for the property <see cref="EmployeeData.AngelegtVon"/>.
        /// </summary>
        public const int EmployeeAngelegtVonMaxLength = 100;

        /// <summary>
        /// The maximum length for the property <see cref="EmployeeData.EMail"/>.
        /// </summary>
        public const int EmployeeEMailMaxLength = 50;

        /// <summary>
        /// The maximum length for the property <see cref="EmployeeData.GeaendertVon"/>.
        /// </summary>
        public const int EmployeeGeaendertVonMaxLength = 100;

        /// <summary>
        /// The maximum length for the property <see cref="EmployeeData.MitarbeiterKuerzel"/>.
        /// </summary>
        public const int EmployeeMitarbeiterKuerzelMaxLength = 5;

        /// <summary>
        /// The maximum length for the property <see cref="EmployeeData.Nachname"/>.
        /// </summary>
        public const int EmployeeNachnameMaxLength = 50;

        /// <summary>
        /// The maximum length for the property <see cref="EmployeeData.Notiz"/>.
        /// </summary>
        public const int EmployeeNotizMaxLength = 16;

        /// <summary>
        /// The maximum length for the property <see cref="EmployeeData.Ort"/>.
        /// </summary>
        public const int EmployeeOrtMaxLength = 50;

        /// <summary>
        /// The maximum length for the property <see cref="EmployeeData.PLZ"/>.
        /// </summary>
        public const int EmployeePlzMaxLength = 10;

        /// <summary>
        /// The maximum length for the property <see cref="EmployeeData.Passwort"/>.
        /// </summary>
        public const int EmployeePasswortMaxLength = 60;

        /// <summary>
        /// The maximum length for the property <see cref="EmployeeData.StellenKuerzel"/>.
        /// </summary>
        public const int EmployeeStellenKuerzelMaxLength = 20;

        /// <summary>
        /// The maximum length for the property <see cref="EmployeeData.Strasse"/>.
        /// </summary>
        public const int EmployeeStrasseMaxLength = 50;

        /// <summary>
        /// The maximum length for the property <see cref="EmployeeData.TelefonPrivat"/>.
        /// </summary>
        public const int EmployeeTelefonPrivatMaxLength = 50;

        /// <summary>
        /// The maximum length for the property <see cref="EmployeeData.UserName"/>.
        /// </summary>
        public const int EmployeeUserNameMaxLength = 50;

        /// <summary>
        /// The maximum length for the property <see cref="EmployeeData.Vorname"/>.
        /// </summary>
        public const int EmployeeVornameMaxLength = 50;

        /// <summary>
        /// The maximum length for the property <see cref="EmployeeData.WeitereVereinbarungen"/>.
        /// </summary>
        public const int EmployeeWeitereVereinbarungenMaxLength = 16;

        /// <summary>
        /// The maximum length for the property <see cref="CustomerData.AngelegtVon"/>.
        /// </summary>
        public const int CustomerAngelegtVonMaxLength = 100;

        /// <summary>
        /// The maximum length for the property <see cref="CustomerData.Anrede"/>.
        /// </summary>
        public const int CustomerAnredeMaxLength = 50;

        /// <summary>
        /// The maximum length for the property <see cref="CustomerData.Bezeichnung"/>.
        /// </summary>
        public const int CustomerBezeichnungMaxLength = 50;

        /// <summary>
        /// The maximum length for the property <see cref="CustomerData.Firma"/>.
        /// </summary>
        public const int CustomerFirmaMaxLength = 50;

        /// <summary>
        /// The maximum length for the property <see cref="CustomerData.GeaendertVon"/>.
        /// </summary>
        public const int CustomerGeaendertVonMaxLength = 100;

        /// <summary>
        /// The maximum length for the property <see cref="CustomerData.Kuerzel"/>.
        /// </summary>
        public const int CustomerKuerzelMaxLength = 20;

        /// <summary>
        /// The maximum length for the property <see cref="CustomerData.Nachname"/>.
        /// </summary>
        public const int CustomerNachnameMaxLength = 50;

        /// <summary>
        /// The maximum length for the property <see cref="CustomerData.Notiz"/>.
        /// </summary>
        public const int CustomerNotizMaxLength = 16;

        /// <summary>
        /// The maximum length for the property <see cref="CustomerData.Ort"/>.
        /// </summary>
        public const int CustomerOrtMaxLength = 50;

        /// <summary>
        /// The maximum length for the property <see cref="CustomerData.PLZ"/>.
        /// </summary>
        public const int CustomerPlzMaxLength = 10;

        /// <summary>
        /// The maximum length for the property <see cref="CustomerData.Vorname"/>.
        /// </summary>
        public const int CustomerVornameMaxLength = 50;







        /// <summary>
        /// Creates The New Branch.
        /// </summary>
        /// <returns></returns>
        public static BranchData CreateNewBranch()
            {
            // A new branch is inactive, and its text fields are empty strings rather than null.
            // Kosten and PLZ stay null.
            var b = new BranchData
                {
                Bezeichnung = string.Empty,
                BundeslandId = 0,
                EMail = string.Empty,
                EmailAdmin = string.Empty,
                EmailEdit = string.Empty,
                EmailMilestone = string.Empty,
                EmailTimeExceeded = string.Empty,
                EmailTimeLack = string.Empty,
                Fax = string.Empty,
                Id = 0,
                IsAktiv = false,
                IsHidden = false,
                Kosten = null,
                KostenNotiz = string.Empty,
                Notiz = string.Empty,
                Ort = string.Empty,
                PLZ = null,
                Strasse = string.Empty,
                Telefon = string.Empty,
                ActiveDirectoryId = string.Empty
                };
            return b;
            }

        /// <summary>
        /// Creates the new customer.
        /// </summary>
        /// <returns></returns>
        public static CustomerData CreateNewCustomer()
            {
            // New customers start active and visible in the browser. The payment terms start at 0
            // with the unit "CW" and the reference "WDS".
            var customer = new CustomerData();
            customer.IsAktiv = true;
            customer.IsHidden = false;
            customer.CustomerIsProduct = false;
            customer.ImBrowserAktiv = true;
            customer.ZahlungLagWert = 0;
            customer.ZahlungLagEinheit = "CW";
            customer.ZahlungLagBezug = "WDS";
            customer.Kuerzel = string.Empty;
            customer.TravelCustomerNumber = "";
            customer.TravelDiscountNumber = "";
            return customer;
            }

        /// <summary>
        /// Updates the number of a Customer if needed. Function returns true if needed, otherwise returns false.
        /// </summary>
        /// <param name="d">CustomerData object</param>
        /// <param name="customerNumberDetails">CustomerNumberDetails Object</param>
        /// <param name="primeSettings">PrimeSetting Object</param>
        /// <returns></returns>
        public static bool UpdateNumber(this CustomerData d, CustomerNumberDetailsData customerNumberDetails, PrimeSettingsData primeSettings)
            {
            // Both flags must be on. With either one off, the customer number is left as it is and
            // false is returned.
            if (primeSettings.UseAutoIncreasingCustomerNumbers && primeSettings.UseAutoNumbers)
                {
                // The returned value is always true on this path, even when the new number equals
                // the old one.
                d.Number = GetMyNumber(d, customerNumberDetails, primeSettings);
                return true;
                }
            return false;
            }
        /// <summary>
        /// Gets the calculated number including leading zeroes.
        /// </summary>
        /// <param name="d">Customerdata</param>
        /// <param name="customerNumberDetails">CustomerNumber Object</param>
        /// <param name="primeSettings">PrimesettingsObject</param>
        /// <returns>Returns the new Number as string.</returns>
        public static string GetMyNumber(this CustomerData d, CustomerNumberDetailsData customerNumberDetails, PrimeSettingsData primeSettings)
            {
            // The padding works the same way as for projects: CurrentIndex 7 with PadCharIndex 3
            // gives "007". When auto numbering is off, this returns an empty string instead of the
            // customer's current number.
            if (primeSettings.UseAutoIncreasingCustomerNumbers && primeSettings.UseAutoNumbers)
                {
                return customerNumberDetails.CurrentIndex.ToString().PadLeft((int)customerNumberDetails.PadCharIndex, '0');
                }
            return string.Empty;
            }
        /// <summary>
        /// Creates The New Employee Data.
        /// </summary>
        /// <returns></returns>
        public static EmployeeData CreateNewEmployee()
            {
            // New employees start active, with every extra permission off and every
            // visible-employee scope at 0. PasswordChanged is stamped with the current local time.
            var e = new EmployeeData
                {
                IsAktiv = true,
                Strasse = string.Empty,
                PLZ = string.Empty,
                Ort = string.Empty,
                TelefonPrivat = string.Empty,
                EMail = string.Empty,
                FlagBerechtigung = 0,
                ZeitKundesehen = true,
                IsFesterEintrag = false,
                StellenKuerzel = string.Empty,
                EmailSenden = true,
                PasswordChanged = DateTime.Now,
                MitarbeiterKuerzel = string.Empty,
                FlagBerechtigung2 = 0,
                CompanyDivisionId = Guid.Empty,
                TravelMaterialNumber = string.Empty,

                FreeField1 = string.Empty,
                FreeField2 = string.Empty,
                FreeField3 = string.Empty,
                FreeField4 = string.Empty,
                FreeField5 = string.Empty,
                ActiveDirectoryId = string.Empty,
                CanSeeAccounting = false,
                AccoutingVisibleEmployees = 0,
                AccountStates = string.Empty,
                CanSeeBookingReport = false,
                BookingReportVisibleEmployees = 0,
                CanEditAccountingInProjectTasks = false,
                CanSetGlobalIsAccountableDefault = false,
                CanImpersonate = false,
                ImpersonateUsers = 0,
                AnonymousAbsences = false,
                CanWebGlobalAbsence = false,
                WebGlobalAbsenceUsers = 0,
                CanSeeBookingReportSettings = false,
                CanSeeBookingReportState = false,
                CanEditRoundingInProjectTasks = false,
                CanSeeAbsenceReport = false,
                CanAlterPublicOrganisationReportTemplate = false,
                OrganisationReportVisibleEmployees = 0,
                CanAlterPublicRessourceOverviewReportTemplate = false,
                RessourceOverviewReportVisibleEmployees = 0,
                CanAlterPublicAbsenceReportTemplate = false,
                AbsenceReportVisibleEmployees = 0,
                CanAlterPublicProjectReportTemplate = false,
                ProjectReportProjectOnlyResponsible = false,
                AccountingProjectOnlyResponsible = false,
                CanSeeAssignments = false,
                AssignmentsShowStateRegister = false,
                AssignmentsProjectOnlyResponsible = false,
                AssignmentsVisibleEmployees = 0,
                CanModifySharePoint = false
                };
            return e;
            }

        /// <summary>
        /// Updates the number of a employee if needed. Function returns true if needed, otherwise returns false.
        /// </summary>
        /// <param name="d">T Type of EmployeData </param>
        /// <param name="employeeNumberDetails">EmployeeNumberDetails Object</param>
        /// <param name="settings">Primesettings Object</param>
        /// <returns>Returns true if number has to been updated, otherwise returns false.</returns>
        public static bool UpdateNumber(this EmployeeData d, EmployeeNumberDetailsData employeeNumberDetails, PrimeSettingsData settings)
            {
            // Only UseAutoIncreasingEmployeeNumbers is checked here, while GetMyNumber also needs
            // UseAutoNumbers. If UseAutoNumbers is off, Number is reassigned its own value and
            // true is still returned.
            if (settings.UseAutoIncreasingEmployeeNumbers)
                {
                d.Number = GetMyNumber(d, employeeNumberDetails, settings);
                return true;
                }
            return false;
            }
        /// <summary>
        /// Gets the calculated number including leading zeroes.
        /// </summary>
        /// <param name="d">Employeedata</param>
        /// <param name="employeeNumberDetails">EmployeeNumber Object</param>
        /// <param name="settings">PrimesettingsObject</param>
        /// <returns>Returns the new Number as string.</returns>
        public static string GetMyNumber(this EmployeeData d, EmployeeNumberDetailsData employeeNumberDetails, PrimeSettingsData settings)
            {
            // When auto numbering is off, the existing employee number is kept instead of
            // returning an empty string.
            var result = d.Number;
            if (settings.UseAutoIncreasingEmployeeNumbers && settings.UseAutoNumbers)
                {
                // The cast of PadCharIndex to int is needed because PadLeft takes an int width. A
                // negative width would make PadLeft throw ArgumentOutOfRangeException.
                result = employeeNumberDetails.CurrentIndex.ToString().PadLeft((int)employeeNumberDetails.PadCharIndex, '0');
                }

            return result;
            }
        /// <summary>
        /// Creates the new mandator.
        /// </summary>
        /// <returns></returns>
        public static MandatorData CreateNewMandatorData()
            {
            var m = new MandatorData
                {
                Guid = Guid.NewGuid(),
                };
            return m;
            }


        /// <summary>
        /// Creates the new Position for Interface Navision.
        /// </summary>
        /// <returns></returns>
        public static NavisionPositionData CreateNewNavisionPositionData()
            {
            var p = new NavisionPositionData
                {
                Amount = decimal.Zero,
                IsValid = true,
                IsIgnored = false,
                };
            return p;
            }
        /// <summary>
        /// Create a new default NavisionsyncData
        /// </summary>
        /// <returns></returns>
        public static NavisionSyncData CreateDefaultNavisionSyncData()
        {
            // CreatedBy -1 and the Status value 10 are fixed defaults for a sync entry. Date is
            // taken from local time when the entry is created.
            var d = new NavisionSyncData
            {
                Date = DateTime.Now,
                SyncId = 0,
                CreatedBy = -1,
                IsManual = true,
                Status = 10,
                CheckSum = null,
            };
            return d;
        }



        /// <summary>
        /// Creates the new Pricelist.
        /// </summary>
        /// <returns></returns>
        public static PriceListData CreateNewPriceListData()
            {
            var p = new PriceListData
                {
                Guid = Guid.NewGuid(),
                Active = true,
                CreateDate = DateTime.Now
                };
            return p;
            }

        #region Project

        /// <summary>
        /// Creates The New ProjectData Data.
        /// </summary>
        /// <param name="settings"> Prime Settings Object</param>
        /// <returns></returns>
        public static ProjectData CreateDefaultProjectData(PrimeSettingsData settings)
            {

            // Id -1 marks a project that has not been saved yet. The overbooking warning defaults
            // come from the settings that are passed in, so settings must not be null.
            var p = new ProjectData
                {
                Id = -1,
                IsActive = true,
                IsHidden = false,
                Name = "<Neues Projekt>",
                Number = string.Empty,
                Aufwand = 0,
                BookedTime = 0,
                BlueAntId = string.Empty,
                AutoCalc = false,
                HasProjectTasks = false,
                AutoCalcCostType = 2,
                AutoCalcPriceType = 3,
                AutoCalcCosts = decimal.Zero,
                AutoCalcPrice = decimal.Zero,
                PSPCodePrefix = string.Empty,
                PSPCodeStart = 1,
                CalculateForward = true,
                UseCPM = false,
                BookingActive = true,
                EMailsInactive = false,
                Bookable = true,
                TravelJobNumber = string.Empty,
                SharePointConnectUrl = string.Empty,
                TravelProjectNumber = string.Empty,
                WarnProjectOverBooked = settings.WarnProjectOverBookedDefault,
                ProjectWarnThreshHold = settings.ProjectWarnThreshHoldDefault,
                VorgangPaging = false,
                OverbookAlarm = true,
                Notice = string.Empty,
                BrowserInfo = string.Empty,
                HolidayProvinceId = 0,
                IsAccountableDefault = false,
                DefaultConstraint = 0,
                };
            return p;
            }
        #endregion

        #region ProjectTask

        /// <summary>
        /// Creates The New ProjectTask Data.
        /// </summary>
        /// <returns></returns>
        public static ProjectTaskData CreateDefaultProjectTaskData()
            {
            // The defaults live in SetDefaultValues so an existing instance can also be reset.
            // Calling it on an existing instance gives it a fresh Guid.
            var l = new ProjectTaskData();
            l.SetDefaultValues();
            return l;
            }
        public static void SetDefaultValues(this ProjectTaskData projectTaskData)
            {
            // A new Guid is created on every call, so resetting a task also changes its identity.
            projectTaskData.Guid = Guid.NewGuid();
            projectTaskData.Name = string.Empty;
            projectTaskData.Active = 1;
            projectTaskData.IsAccompanying = false;
            projectTaskData.IsExtern = false;
            projectTaskData.IsMilestone = false;
            projectTaskData.IsRoot = false;
            projectTaskData.IsHidden = false;
            projectTaskData.Effort = decimal.Zero;
            projectTaskData.EffortEstimated = 0;
            projectTaskData.Costs = decimal.Zero;
            projectTaskData.Price = decimal.Zero;
            projectTaskData.AutoCalc = 0;
            projectTaskData.DurationUnit = "WD";
            projectTaskData.ConstraintType = "ASAP";
            projectTaskData.PspCode = string.Empty;
            projectTaskData.Number = string.Empty;
            projectTaskData.Priority = 1;
            projectTaskData.Probability = 100;
            projectTaskData.LongName = string.Empty;
            projectTaskData.BudgetCosts = decimal.Zero;
            projectTaskData.BudgetIncom = decimal.Zero;
            projectTaskData.BudgetCostsSum = decimal.Zero;
            projectTaskData.BudgetIncomSum = decimal.Zero;
            projectTaskData.BookedCount = 0;
            projectTaskData.BookedTime = 0;
            projectTaskData.MilestoneMailSent = false;
            projectTaskData.EMailsInactive = 0;
            projectTaskData.WarnOverBooked = 0;
            projectTaskData.DisableOverBooked = 0;
            projectTaskData.ExtenderCustomerIsVisible = false;
            projectTaskData.MissedMilestoneSent = false;
            projectTaskData.NoticeLength = 0;
            projectTaskData.BrowserInfoLength = 0;
            }
        #endregion

        #region ProjektZeitpunkte

        /// <summary>
        /// Creates the new ProjektZeitpunktenData.
        /// </summary>
        /// <returns></returns>
        public static ProjektZeitpunkteData CreateNewProjektZeitpunkteData()
            {
            var p = new ProjektZeitpunkteData
                {
                Name = string.Empty,
                };
            return p;
            }
        #endregion

        #region ProjektPhase
        /// <summary>
        /// Creates the new ProjektPhaseData with default values.
        /// </summary>
        /// <returns></returns>
        public static ProjektPhaseData CreateNewProjektPhaseData()
            {
            var p = new ProjektPhaseData
                {
                DisplayOrder = 0,
                };
            return p;
            }
        #endregion

        /// <summary>
        /// Gets the calculated number including leading zeroes.
        /// </summary>
        /// <param name="d">Projectdata</param>
        /// <param name="customerNumberDetails">CustomerNumber Object</param>
        /// <param name="projectNumberDetails">Projectnumber Object</param>
        /// <param name="settings">PrimesettingsObject</param>
        /// <param name="customer">Customerdata</param>
        /// <returns>Returns the new Number as string.</returns>
        public static string GetMyNumber(this ProjectData d, CustomerNumberDetailsData customerNumberDetails, ProjectNumberDetailsData projectNumberDetails, PrimeSettingsData settings, CustomerData customer)
            {
            // Starting from the current number means that when auto numbering is off, the caller
            // gets the existing value back. UpdateNumber then sees no change and reports false.
            var result = d.Number;
            if (settings.UseAutoIncreasingProjectNumbers && settings.UseAutoNumbers)
                {
                // The project part is the project counter left-padded with zeros to PadCharIndex
                // digits, e.g. CurrentIndex 42 with PadCharIndex 5 gives "00042". A counter with
                // more digits than PadCharIndex is left as it is, since PadLeft never truncates.
                result = projectNumberDetails.CurrentIndex.ToString().PadLeft((int)projectNumberDetails.PadCharIndex, '0');
                if (settings.ProjectNumberBeforeCustomerNumber)
                    {
                    // When the customer is missing or hidden, a run of zeros as wide as a customer
                    // number stands in for the prefix, e.g. PadCharIndex 4 gives "0000". Note that
                    // "0".PadLeft(0) still yields "0", so the prefix is never empty on this
                    // branch.
                    var prefix = customer != null && customer.IsHidden == false ? customer.Number : "0".PadLeft((int)customerNumberDetails.PadCharIndex, '0');
                    // The hyphen is added only when the setting asks for it and the prefix is
                    // non-empty. A visible customer with an empty Number therefore gives the bare
                    // project number. Example: prefix "1001", project part "00042" gives
                    // "1001-00042", or "100100042" without the hyphen.
                    result = prefix + (settings.HyphenCustomerProjectNumbers && string.IsNullOrEmpty(prefix) == false ? "-" : string.Empty) + result;
                    }
                }
            return result;
            }
        /// <summary>
        /// Updates the number of a project if needed. Function returns true if needed, otherwise returns false.
        /// </summary>
        /// <param name="d">ProjectData object</param>
        /// <param name="customerNumberDetails">CustomerNumberDetails Object</param>
        /// <param name="projectNumberDetails">ProjectNumberDetails Object</param>
        /// <param name="settings">PrimeSetting Object</param>
        /// <param name="customer">CustomerData Object</param>
        /// <returns></returns>
        public static bool UpdateNumber(this ProjectData d, CustomerNumberDetailsData customerNumberDetails, ProjectNumberDetailsData projectNumberDetails, PrimeSettingsData settings, CustomerData customer)
            {
            // The project number is recalculated every time, and it is written back only when it
            // differs from the stored value. The return value therefore means "number changed",
            // not "auto numbering is active".
            var number = GetMyNumber(d, customerNumberDetails, projectNumberDetails, settings, customer);
            if (number != d.Number)
                {
                d.Number = number;
                return true;
                }
            return false;
            }

        #region Zeiteintrag

        /// <summary>
        /// Creates the temporary zeiteintrag data.
        /// </summary>
        /// <param name="existingRecord">The existing record.</param>
        public static TempZeiteintragData CreateTempZeiteintragData(ZeitEintragData existingRecord)
            {

            var tempZeiteintragData = new TempZeiteintragData
                {
                Id = existingRecord.Id,
                MitarbeiterId = existingRecord.MitarbeiterId,
                KundeId = existingRecord.KundeId,
                ProjektId = existingRecord.ProjektId,
                VorgangId = existingRecord.VorgangId,
                TarifId = existingRecord.TarifId,
                ZeitDauer = existingRecord.ZeitDauer,
                Prozent = existingRecord.Prozent,
                VonZeit = existingRecord.VonZeit,
                BisZeit = existingRecord.BisZeit,
                MittagMin = existingRecord.MittagMin,
                Datum = existingRecord.Datum,
                Erstelldatum = existingRecord.Erstelldatum,
                Bezeichnung = existingRecord.Bezeichnung,
                IsService = existingRecord.IsService,
                ActivityTypeGuid = existingRecord.ActivityTypeGuid,
                OriginalId = existingRecord.Id,
                ValidationError = null,
                IsRunningSince = null,
                LastBreakSeconds = 0,
                LastSeconds = 0,
                FilialeId = existingRecord.FilialeId,
                AbteilungId = existingRecord.AbteilungId,
                IsFromToInput = existingRecord.VonZeit != null,
                AccountingStatusId = existingRecord.AccountingStatusId,
                AccountingProcessId = existingRecord.AccountingProcessId,
                AccountingTime = existingRecord.AccountingTime,
                PlaceId = existingRecord.PlaceId,
                DeviceId = existingRecord.DeviceId,
                ZuordnungsId = existingRecord.ZuordnungsId,
                AuftragsNr = existingRecord.AuftragsNr,
                AbrechnungsNr = existingRecord.AbrechnungsNr,
                };

            return tempZeiteintragData;
            }

        /// <summary>
        /// Creates the zeit eintrag protokoll data.
        /// </summary>
        /// <param name="zeitEintragData">The zeit eintrag data.</param>
        public static ZeitEintragProtokollData CreateZeitEintragProtokollData(ZeitEintragData zeitEintragData)
            {
            var zeitEintragProtokollData = new ZeitEintragProtokollData
                {

                Erstelldatum = DateTime.Now,
                AuftragsNr = zeitEintragData.AuftragsNr,
                AbrechnungsNr = zeitEintragData.AbrechnungsNr,
                ZuordnungsId = zeitEintragData.ZuordnungsId,
                ZeitEintragId = zeitEintragData.Id,
                MitarbeiterId = zeitEintragData.MitarbeiterId,
                MAbteilungId = zeitEintragData.MAbteilungId,
                MFilialeId = zeitEintragData.MFilialeId,
                FilialeId = zeitEintragData.FilialeId,
                AbteilungId = zeitEintragData.AbteilungId,
                KundeId = zeitEintragData.KundeId,
                ProjektId = zeitEintragData.ProjektId,
                VorgangId = zeitEintragData.VorgangId,
                TarifId = zeitEintragData.TarifId,
                ZeitDauer = zeitEintragData.ZeitDauer,
                Prozent = zeitEintragData.Prozent,
                Datum = zeitEintragData.Datum,
                Bezeichnung = zeitEintragData.Bezeichnung,
                IsService = zeitEintragData.IsService,
                TFPreis = zeitEintragData.TFPreis,
                PFPreis = zeitEintragData.PFPreis,
                KFPreis = zeitEintragData.KFPreis,
                MFIntern = decimal.Zero,
                MFVK = decimal.Zero,
                MFKKosten = decimal.Zero,
                MFSKosten = decimal.Zero,
                StellenKuerzel = zeitEintragData.StellenKuerzel,
                PlaceId = zeitEintragData.PlaceId,
                DeviceId = zeitEintragData.DeviceId,
                ActivityTypeGuid = zeitEintragData.ActivityTypeGuid,
                ActivityTypePrice = zeitEintragData.ActivityTypePrice,
                ActivityTypeCost = zeitEintragData.ActivityTypeCost,
                };

            return zeitEintragProtokollData;
            }
        #endregion

        #region Project Template
        /// <summary>
        /// Gets the type of the task.
        /// </summary>
        /// <param name="task">The task.</param>
        public static Prime.Common.ProjectTaskType GetTaskType(TaskTemplatesTasksData task)
            {
            // The checks run in a fixed order, so a task with several flags set gets the first
            // match. Extern wins over Milestone, and Milestone wins over Accompanying. Reordering
            // these checks changes the result for such tasks.
            if (task.IsExtern)
                {
                return Prime.Common.ProjectTaskType.Extern;
                }

            if (task.IsMilestone)
                {
                return Prime.Common.ProjectTaskType.Milestone;
                }

            if (task.IsAccompanying)
                {
                return Prime.Common.ProjectTaskType.Accompanying;
                }

            return Prime.Common.ProjectTaskType.Normal;
            }
        #endregion


        /// <summary>
        /// GetColorDefinition Method. If a new object e.g id or key are added update this function.
        /// </summary>
        /// <param name="item">Default Object.</param>
        /// <returns></returns>
        public static ColorDefinitionData GetColorDefinition(this ColorDefinitionDefaultData item)
            {
            // Every property must be listed by hand. A property added to the colour types but not
            // added here is silently left at its default in the copy.
            var moduleFunction = new ColorDefinitionData
                {
                Id = item.Id,
                Type = item.Type,
                AdminBackColor = item.AdminBackColor,
                AdminForeColor = item.AdminForeColor,
                AdminBorderColor = item.AdminBorderColor,
                AdminSetBold = item.AdminSetBold,
                WebBackColor = item.WebBackColor,
                TypeDescription = item.TypeDescription,
                ShortCode = item.ShortCode,
                AdminBookingBackColor = item.AdminBookingBackColor,
                AdminBookingForeColor = item.AdminBookingForeColor,
                AdminBookingBorderColor = item.AdminBookingBorderColor,
                Comment = item.Comment,
                WebBold = item.WebBold,
                ReportBold = item.ReportBold,
                AdminBookingBold = item.AdminBookingBold,
                WebForeColor = item.WebForeColor,
                WebBorderColor = item.WebBorderColor,
                AdminReportBackColor = item.AdminReportBackColor,
                AdminReportForeColor = item.AdminReportForeColor,
                AdminReportBorderColor = item.AdminReportBorderColor
                };
            return moduleFunction;
            }
        /// <summary>
        /// GetColorDefinition Method. If a new object e.g id or key are added update this function.
        /// </summary>
        /// <param name="item">Object.</param>
        /// <returns></returns>
        public static ColorDefinitionData GetColorDefinition(ColorDefinitionData item)
            {
            var moduleFunction = new ColorDefinitionData
                {
                Id = item.Id,
                Type = item.Type,
                AdminBackColor = item.AdminBackColor,
                AdminForeColor = item.AdminForeColor,
                AdminBorderColor = item.AdminBorderColor,
                AdminSetBold = item.AdminSetBold,
                WebBackColor = item.WebBackColor,
                TypeDescription = item.TypeDescription,
                ShortCode = item.ShortCode,
                AdminBookingBackColor = item.AdminBookingBackColor,
                AdminBookingForeColor = item.AdminBookingForeColor,
                AdminBookingBorderColor = item.AdminBookingBorderColor,
                Comment = item.Comment,
                WebBold = item.WebBold,
                ReportBold = item.ReportBold,
                AdminBookingBold = item.AdminBookingBold,
                WebForeColor = item.WebForeColor,
                WebBorderColor = item.WebBorderColor,
                AdminReportBackColor = item.AdminReportBackColor,
                AdminReportForeColor = item.AdminReportForeColor,
                AdminReportBorderColor = item.AdminReportBorderColor
                };
            return moduleFunction;
            }


        /// <summary>
        /// GetColorDefinitionDefault Method.
        /// </summary>
        /// <param name="item">Object.</param>
        /// <returns></returns>
        public static ColorDefinitionDefaultData GetColorDefinitionDefault(ColorDefinitionDefaultData item)
            {
            var moduleFunction = new ColorDefinitionDefaultData
                {
                Id = item.Id,
                Type = item.Type,
                AdminBackColor = item.AdminBackColor,
                AdminForeColor = item.AdminForeColor,
                AdminBorderColor = item.AdminBorderColor,
                AdminSetBold = item.AdminSetBold,
                WebBackColor = item.WebBackColor,
                TypeDescription = item.TypeDescription,
                ShortCode = item.ShortCode,
                AdminBookingBackColor = item.AdminBookingBackColor,
                AdminBookingForeColor = item.AdminBookingForeColor,
                AdminBookingBorderColor = item.AdminBookingBorderColor,
                Comment = item.Comment,
                WebBold = item.WebBold,
                ReportBold = item.ReportBold,
                AdminBookingBold = item.AdminBookingBold,
                WebForeColor = item.WebForeColor,
                WebBorderColor = item.WebBorderColor,
                AdminReportBackColor = item.AdminReportBackColor,
                AdminReportForeColor = item.AdminReportForeColor,
                AdminReportBorderColor = item.AdminReportBorderColor
                };
            return moduleFunction;
            }


        /// <summary>
        /// GetColorDefinitionDefault Method.
        /// </summary>
        /// <param name="item">Object.</param>
        /// <returns></returns>
        public static ColorDefinitionDefaultData GetColorDefinitionDefault(this ColorDefinitionData item)
            {
            // This copies in the other direction, from a live definition into a default record.
            // The property list must match the other three copy methods.
            var moduleFunction = new ColorDefinitionDefaultData
                {
                Id = item.Id,
                Type = item.Type,
                AdminBackColor = item.AdminBackColor,
                AdminForeColor = item.AdminForeColor,
                AdminBorderColor = item.AdminBorderColor,
                AdminSetBold = item.AdminSetBold,
                WebBackColor = item.WebBackColor,
                TypeDescription = item.TypeDescription,
                ShortCode = item.ShortCode,
                AdminBookingBackColor = item.AdminBookingBackColor,
                AdminBookingForeColor = item.AdminBookingForeColor,
                AdminBookingBorderColor = item.AdminBookingBorderColor,
                Comment = item.Comment,
                WebBold = item.WebBold,
                ReportBold = item.ReportBold,
                AdminBookingBold = item.AdminBookingBold,
                WebForeColor = item.WebForeColor,
                WebBorderColor = item.WebBorderColor,
                AdminReportBackColor = item.AdminReportBackColor,
                AdminReportForeColor = item.AdminReportForeColor,
                AdminReportBorderColor = item.AdminReportBorderColor
                };
            return moduleFunction;
            }


        #region ProjectEmployeeActivityType

        /// <summary>
        /// Gets the key of the project assignment data for use in dictionaries.
        /// </summary>
        /// <param name="data">The ProjectEmployeeActivityTypeData.</param>
        public static string GetProjectAssignmentKey(ProjectEmployeeActivityTypeData data)
            {
            // The key joins EmployeeId and ActivityTypeGuid with "|", for example "12|<guid>". The
            // same pair always gives the same dictionary key.
            return data.EmployeeId + "|" + data.ActivityTypeGuid;
            }

        #endregion


        #region UserReference
        /// <summary>
        /// Gets a reference to an employee to support communication between systems or services.
        /// </summary>
        /// <param name="employee">A source employee object.</param>
        public static UserReferenceData GetUserReference(this EmployeeData employee)
            {
            var result = new UserReferenceData
                {
                Id = employee.Id,
                Branch = string.Empty,
                Department = string.Empty,
                EmployeeType = employee.EmployeeType,
                Vorname = employee.Vorname,
                Nachname = employee.Nachname,
                UserName = employee.UserName,
                Number = employee.Number,
                MitarbeiterKuerzel = employee.MitarbeiterKuerzel,
                StellenKuerzel = employee.StellenKuerzel,
                EMail = employee.EMail,
                Strasse = employee.Strasse,
                PLZ = employee.PLZ,
                Ort = employee.Ort,
                TelefonPrivat = employee.TelefonPrivat,
                PrimeSettings = employee.PrimeSettings,
                RedMineId = employee.RedMineId,
                BlueAntId = employee.BlueAntId,
                TravelMaterialNumber = employee.TravelMaterialNumber
                };
            return result;
            }
        #endregion
        }
    }
