/*
 * Maps employee fields to Active Directory attributes and uses that mapping to read directory
 * entries into EmployeeData, preview matching users, and compare or copy field values between two
 * employees. Initialize must run first. It loads settings and mappings from the web service,
 * builds a column template to get field titles and fills EmployeeFields. It then probes the
 * directory on a background task while pumping the UI message loop for up to about ten seconds.
 * GetEmployeeFromProperties turns directory properties into EmployeeData through ApplyValue and
 * resolves CN= references to employee ids via the employee cache. GetValue reads fields back
 * through EmployeeDataRetriever for preview, comparison and copying.
 */
using Prime.CacheInterfaces;
using Prime.Client.Caching;
using Prime.Client.WebService;
using Prime.Common;
using Prime.Controller;
using Prime.DataObjects;
using Prime.Entities;
using Prime.ListObjects;
using Prime.Messaging.Binary;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.DirectoryServices;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Prime.Client.Controller
{
    public class ActiveDirectoryController
    {
        /// <summary>
        /// Created in Initialize to supply the titles of the mapped employee fields and to check
        /// that each mapped field exists as a column.
        /// </summary>
        private BaseColumnTemplateController templateController;

        /// <summary>
        /// False while Initialize runs, and it stays false if Initialize throws, because the
        /// exception is handled before the final assignment.
        /// </summary>
        public bool IsIinitialized { get; set; }

        /// <summary>
        /// Written by the background probe in Initialize and read by its wait loop and by
        /// CheckConnection.
        /// </summary>
        public bool ConnectionOk { get; set; }

        /// <summary>
        /// KeyMappings and TitleMappings are keyed by employee field name and are filled only for
        /// mappings whose field exists among the template columns.
        /// </summary>
        public Dictionary<string, ActiveDirectoryMappingData> KeyMappings { get; set; }
        public Dictionary<string, string> TitleMappings { get; set; }

        public BindingList<Prime.Entities.ActiveDirectoryEmployeeMappingData> EmployeeFields { get; set; }
        public BindingList<ActiveDirectoryPreviewItem> PreviewData { get; set; }

        /// <summary>
        /// Employee field name mapped to the directory attribute name and the mapping's DoSync
        /// flag.
        /// </summary>
        public Dictionary<string, Tuple<string, bool>> ActiveDirectoryMappings { get; set; }
        public ActiveDirectorySettingsData Settings { get; set; }

        /// <summary>
        /// Any exception, including one for an unknown mapped field, goes to
        /// Globals.HandleException and leaves IsIinitialized false. Each call rebuilds every
        /// collection from scratch.
        /// </summary>
        public void Initialize()
        {
            try
            {
                IsIinitialized = false;
                PreviewData = new BindingList<ActiveDirectoryPreviewItem>();
                PreviewData.AllowEdit = true;
                EmployeeFields = new BindingList<Prime.Entities.ActiveDirectoryEmployeeMappingData>();
                EmployeeFields.AllowEdit = true;
                // Rows may be edited but not added or removed, because they come only from the
                // server mappings.
                EmployeeFields.AllowRemove = false;
                EmployeeFields.AllowNew = false;

                Settings = WebServiceCache.ActiveDirectorySyncService.GetSettings();
                BinarySerializableList<ActiveDirectoryMappingData> mappings = WebServiceCache.ActiveDirectorySyncService.GetMappings();
                ActiveDirectoryMappings = new Dictionary<string, Tuple<string, bool>>();
                KeyMappings = new Dictionary<string, ActiveDirectoryMappingData>();
                TitleMappings = new Dictionary<string, string>();

                templateController = new BaseColumnTemplateController();
                // The current user's employee record and the accounting settings are handed to the
                // template controller before columns are created from the template.
                EmployeeData self = CacheManager.Instance.EmployeeCache.Get(CacheManager.Instance.UserInfo.Id);
                AccountingSettingsData accountingSettings = WebServiceCache.PrimeSettingsService.GetAccountingSettings();
                templateController.SetBaseData(new Prime.Entities.Employee(self), CacheManager.Instance.PrimeSettings, accountingSettings);

                // The default organisation report template is stored as XML. It is deserialised
                // into a ReportTemplate whose columns, column views and pivot settings are copied
                // into the template data.
                TemplateListData tld = WebServiceCache.TemplateService.GetDefaultTemplate(-1, "ExcelOrganisationReportTemplateDefault");
                StringReader stringReader = new StringReader(tld.TemplateXML);
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(ReportTemplate));
                var obj = xmlSerializer.Deserialize(stringReader);
                stringReader.Dispose();
                ReportTemplate template = (ReportTemplate)obj;

                ExcelOrganisationReportTemplateData templateData = new ExcelOrganisationReportTemplateData();
                templateData.Columns = template.Columns;
                templateData.ColumnViews = template.ColumnViews;
                templateData.PivotTableSettings = template.PivotTableSettings;
                templateController.Template = templateData;

                templateController.CreateColumnsFromTemplate(true);

                Dictionary<string, Dictionary<string, string>> avaliableColumns = new Dictionary<string, Dictionary<string, string>>();
                foreach (var column in templateController.Columns)
                {
                    if (column.Value.AllowedToSeeField && column.Value.ExcelSheetName == "Employees")
                    {
                        if (!avaliableColumns.ContainsKey(column.Value.BorderDescription))
                        {
                            avaliableColumns.Add(column.Value.BorderDescription, new Dictionary<string, string>());
                        }
                        if (!avaliableColumns[column.Value.BorderDescription].ContainsKey(column.Value.Name))
                        {
                            avaliableColumns[column.Value.BorderDescription].Add(column.Value.Name, column.Value.Title);
                        }
                    }
                }

                // Every server mapping must name an existing template column; the first one that
                // does not aborts Initialize. A repeated field name would also throw from
                // Dictionary.Add.
                foreach (ActiveDirectoryMappingData mymodel in mappings)
                {
                    if (templateController.Columns.ContainsKey(mymodel.EmployeefieldName))
                    {
                        ActiveDirectoryMappings.Add(mymodel.EmployeefieldName, new Tuple<string, bool>(mymodel.ActiveDirectoryNameField, mymodel.DoSync));
                        KeyMappings.Add(mymodel.EmployeefieldName, mymodel);
                        TitleMappings.Add(mymodel.EmployeefieldName, templateController.Columns[mymodel.EmployeefieldName].Title);
                    }
                    else
                    {
                        throw new Exception("did not find" + mymodel.EmployeefieldName);
                    }

                }

                // One editable row per mapping, built from the attribute name, the DoSync flag and
                // the field title gathered above.
                foreach (var unknownField in ActiveDirectoryMappings)
                {
                    EmployeeFields.Add(new Prime.Entities.ActiveDirectoryEmployeeMappingData(TitleMappings, unknownField.Value.Item2, unknownField.Key, unknownField.Value.Item1, TitleMappings[unknownField.Key]));
                }

                CacheManager.Instance.EmployeeCache.Refresh();
                // Reset before the probe starts, so the wait loop below waits for this check and
                // not for the result of an earlier call.
                ConnectionOk = false;
                DirectoryEntry directoryEntry = GetSearchRoot();
                // FindOne succeeding sets ConnectionOk to true; any exception, such as an
                // unreachable server or rejected credentials, leaves it false.
                Task.Factory.StartNew(() =>
                {
                    try
                    {
                        DirectorySearcher mySearcher = new DirectorySearcher(directoryEntry);
                        mySearcher.FindOne();
                        ConnectionOk = true;
                    }
                    catch (Exception)
                    {
                        ConnectionOk = false;
                    }
                });

                // Wait for 10 seconds or to the connection check to be complete
                DateTime start = DateTime.Now;
                // Runs until ConnectionOk becomes true or more than ten seconds pass, calling
                // Application.DoEvents so the UI keeps handling messages. A failed probe does not
                // end the wait early, so an unreachable directory takes the full ten seconds, and
                // IsIinitialized is still set to true afterwards.
                while (!ConnectionOk && (DateTime.Now - start).TotalSeconds <= 10)
                {
                    Application.DoEvents();
                }
                IsIinitialized = true;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }
        }

        /// <summary>
        /// Rebuilds PreviewData from every entry matching Settings.SearchString. It keeps only
        /// entries where GetEmployeeFromProperties finds text in one of the synced attributes, and
        /// an empty text keeps them all. Each preview item maps every EmployeeFields key to that
        /// field's display string.
        /// </summary>
        public void UpdatePreviewData(string text)
        {
            DirectoryEntry searchRoot = GetSearchRoot();
            DirectorySearcher mySearcher = new DirectorySearcher(searchRoot);
            mySearcher.Filter = Settings.SearchString;
            mySearcher.PropertiesToLoad.Add("objectGuid"); //to have something in the LDAP result

            foreach (Prime.Entities.ActiveDirectoryEmployeeMappingData item in EmployeeFields)
            {
                // Only synced rows with a source attribute are requested, the same rows
                // GetEmployeeFromProperties reads.
                if (item.DoSync && !string.IsNullOrEmpty(item.SourceField))
                {
                    mySearcher.PropertiesToLoad.Add(item.SourceField);
                }
            }
            PreviewData.Clear();
            SearchResultCollection searchResults = mySearcher.FindAll();
            foreach (SearchResult result in searchResults)
            {
                // Properties are taken from the full directory entry rather than from the
                // properties loaded into the search result.
                var userEmployee = GetEmployeeFromProperties(result.GetDirectoryEntry().Properties, text);
                if (userEmployee.Item1)
                {
                    var item = new ActiveDirectoryPreviewItem();                    
                    item.Data = new Dictionary<string, string>();
                    foreach (Prime.Entities.ActiveDirectoryEmployeeMappingData mapping in EmployeeFields)
                    {
                        // GetValue with getValue false returns the display string of the field,
                        // not its raw value.
                        item.Data.Add(mapping.Key, GetValue(mapping.Key, userEmployee.Item2, false).ToString());
                    }
                    PreviewData.Add(item);
                }
            }
        }

        /// <summary>
        /// When getValue is false, the field comes back as a display string from
        /// GetDataByStringAsString; when it is true, the raw value comes from GetDataByString. Both
        /// calls pass the cached employee dictionary and fresh, empty privilege, activity type and
        /// employee settings collections.
        /// </summary>
        public object GetValue(string key, EmployeeData employee, bool getValue)
        {
            if (!getValue)
                return EmployeeDataRetriever.GetDataByStringAsString(key, "EmployeeSurnameName", null, null, employee,new WebSettings(), CacheManager.Instance.EmployeeCache.GetDictionary(), new List<EmployeePrivilegeAssignmentData>(), new Dictionary<Guid, ActivityTypeData>(), new Dictionary<int, string>(), getValue, new Dictionary<int, EmployeeContractSettingsData>(), new Dictionary<int, EmployeeHolidaySettingsData>(), new Dictionary<int, EmployeeWorkTimeSettingsData>(), CacheManager.Instance.GetEmployeeDescription);
            return EmployeeDataRetriever.GetDataByString(key, "EmployeeSurnameName", null, null, employee, new WebSettings(), CacheManager.Instance.EmployeeCache.GetDictionary(), CacheManager.Instance.GetEmployeeDescription, new List<EmployeePrivilegeAssignmentData>(), new Dictionary<Guid, ActivityTypeData>(), new Dictionary<int, string>(), getValue, new Dictionary<int, EmployeeContractSettingsData>(), new Dictionary<int, EmployeeHolidaySettingsData>(), new Dictionary<int, EmployeeWorkTimeSettingsData>());
        }

        /// <summary>
        /// Writes one string value into the EmployeeData field named by key; unknown keys change
        /// nothing. Date and most id fields set null when the text is empty or cannot be parsed.
        /// For example, "abc" for EmployeeResponsibleEmployeeForAbsence gives ChefId null.
        /// EmployeeDepartmentId instead keeps its previous value on such input.
        /// </summary>
        public bool ApplyValue(string key, EmployeeData employee, string value)
        {
            bool employeeIsActive;
            switch (key)
            {
                case "ActiveDirectoryId":
                    employee.ActiveDirectoryId = value;
                    break;
                case "EmployeeUserNameData":
                    employee.UserName = value;
                    break;
                case "EmployeeFirstNameData":
                    employee.FirstName = value;
                    break;
                case "EmployeeLastNameData":
                    employee.LastName = value;
                    break;
                case "EmployeeNumberData":
                    employee.Number = value;
                    break;
                case "EmployeeUserTokenData":
                    employee.MitarbeiterKuerzel = value;
                    break;
                case "EmployeeIsActive":
                    employeeIsActive = value == "1" || value.ToLower() == "true";
                    break;
                case "EmployeePositionToken":
                    employee.StellenKuerzel = value;
                    break;
                case "EmployeeAddressStreet":
                    employee.Strasse = value;
                    break;
                case "EmployeeAddressZipCode":
                    employee.PLZ = value;
                    break;
                case "EmployeeAddressCity":
                    employee.Ort = value;
                    break;
                case "EmployeePhone":
                    employee.TelefonPrivat = value;
                    break;
                case "EmployeeEmailAddress":
                    employee.EMail = value;
                    break;
                case "EmployeeFreeField1":
                    employee.FreeField1 = value;
                    break;
                case "EmployeeFreeField2":
                    employee.FreeField2 = value;
                    break;
                case "EmployeeFreeField3":
                    employee.FreeField3 = value;
                    break;
                case "EmployeeFreeField4":
                    employee.FreeField4 = value;
                    break;
                case "EmployeeFreeField5":
                    employee.FreeField5 = value;
                    break;
                case "EmployeeTimeRecordsStart":
                    DateTime timeRecordsStart;
                    // DateTime.TryParse reads the text with the current culture's formats.
                    if (!string.IsNullOrEmpty(value) && DateTime.TryParse(value, out timeRecordsStart))
                    {
                        employee.TimeRecordsStart = timeRecordsStart;
                    }
                    else
                    {
                        employee.TimeRecordsStart = null;
                    }
                    break;
                case "EmployeeVacationStart":
                    DateTime vacationStart;
                    if (!string.IsNullOrEmpty(value) && DateTime.TryParse(value, out vacationStart))
                    {
                        employee.VacationStart = vacationStart;
                    }
                    else
                    {
                        employee.VacationStart = null;
                    }
                    break;
                case "EmployeeDepartmentId":
                    int departmentId;
                    if (!string.IsNullOrEmpty(value) && int.TryParse(value, out departmentId))
                    {
                        employee.DepartmentId = departmentId;
                    }
                    break;
                case "EmployeeResponsibleEmployeeForAbsence":
                    int chefId;
                    if (!string.IsNullOrEmpty(value) && int.TryParse(value, out chefId))
                    {
                        employee.ChefId = chefId;
                    }
                    else
                    {
                        employee.ChefId = null;
                    }
                    break;
                case "EmployeeResponsibleEmployeeForAbsenceDeputy":
                    int deputyId;
                    if (!string.IsNullOrEmpty(value) && int.TryParse(value, out deputyId))
                    {
                        employee.StellvertreterId = deputyId;
                    }
                    else
                    {
                        employee.StellvertreterId = null;
                    }
                    break;
                case "EmployeeFinishResponsible1":
                    int finishResponsible1Id;
                    if (!string.IsNullOrEmpty(value) && int.TryParse(value, out finishResponsible1Id))
                    {
                        employee.FinishResponsible1Id = finishResponsible1Id;
                    }
                    else
                    {
                        employee.FinishResponsible1Id = null;
                    }
                    break;
                case "EmployeeFinishResponsible2":
                    int finishResponsible2Id;
                    if (!string.IsNullOrEmpty(value) && int.TryParse(value, out finishResponsible2Id))
                    {
                        employee.FinishResponsible2Id = finishResponsible2Id;
                    }
                    else
                    {
                        employee.FinishResponsible2Id = null;
                    }
                    break;
            }

            return false;
        }

        /// <summary>
        /// Binds directly to the entry with the given objectGUID under Settings.Server, using the
        /// stored credentials unless AuthenticationType is 0. Returns the entry's Name and the
        /// EmployeeData built from its properties with an empty filter. Returns null when the name
        /// is empty or any exception occurs.
        /// </summary>
        public Tuple<string, EmployeeData> GetUser(string activeDirectoryId)
        {
            try
            {
                string path = this.Settings.Server + "/<GUID=" + activeDirectoryId.ToUpper() + ">";
                DirectoryEntry rootEntry = this.Settings.AuthenticationType == 0 ? new DirectoryEntry(path) : new DirectoryEntry(path, this.Settings.UserName, this.Settings.ServerPassword, (AuthenticationTypes)this.Settings.AuthenticationType);
                if (rootEntry.Name != string.Empty)
                {
                    var user = GetEmployeeFromProperties(rootEntry.Properties, string.Empty);
                    return new Tuple<string, EmployeeData>(rootEntry.Name, user == null ? null : user.Item2);
                }
            }
            catch (Exception)
            {
            }
            return null;
        }

        public string UpdateEmployee(EmployeeData empl1, EmployeeData empl2)
        {
            return UpdateEmployee(empl1, empl2, new BindingList<ActiveDirectoryEmployeeMergeData>());
        }

        /// <summary>
        /// Copies each mapped field from empl2 into empl1 when the mapping syncs, the per-employee
        /// override allows it, and the values differ as strings, with null counting as empty.
        /// Overrides are matched by Key; when several match, the last one wins, and fields without
        /// an override sync. Values are compared as raw values (getValue true) and then written as
        /// strings through ApplyValue.
        /// </summary>
        public string UpdateEmployee(EmployeeData empl1, EmployeeData empl2, BindingList<Prime.Entities.ActiveDirectoryEmployeeMergeData> currentEmployeeActiveDirectoryData)
        {
            StringBuilder resultstring = new StringBuilder();
            foreach (Prime.Entities.ActiveDirectoryEmployeeMappingData mapping in EmployeeFields)
            {
                bool doSync = true;
                foreach (var item in currentEmployeeActiveDirectoryData)
                {
                    if (item.Key == mapping.Key)
                    {
                        doSync = item.DoSync;
                    }
                }

                if (mapping.DoSync & doSync)
                {
                    object oldValue = GetValue(mapping.Key, empl1, true);
                    object newValue = GetValue(mapping.Key, empl2, true);

                    if ((oldValue == null ? string.Empty : oldValue.ToString()) != (newValue == null ? string.Empty : newValue.ToString()))
                    {
                        ApplyValue(mapping.Key, empl1, newValue == null ? string.Empty : newValue.ToString());
                    }
                }
            }
            return resultstring.ToString();
        }

        public string Changes(EmployeeData empl1, EmployeeData empl2)
        {
            return Changes(empl1, empl2, new BindingList<ActiveDirectoryEmployeeMergeData>());
        }


        /// <summary>
        /// Lists each synced field whose display strings differ, one line each, without changing
        /// either employee. Here overrides are matched by their FieldName against the mapping's
        /// SourceField, while UpdateEmployee matches them by Key.
        /// </summary>
        public string Changes(EmployeeData empl1, EmployeeData empl2, BindingList<Prime.Entities.ActiveDirectoryEmployeeMergeData> currentEmployeeActiveDirectoryData)
        {
            StringBuilder resultstring = new StringBuilder();
            foreach (Prime.Entities.ActiveDirectoryEmployeeMappingData mapping in EmployeeFields)
            {
                bool doSync = true;
                foreach (var item in currentEmployeeActiveDirectoryData)
                {
                    if (item.FieldName == mapping.SourceField)
                    {
                        doSync = item.DoSync;
                    }
                }

                if (mapping.DoSync & doSync)
                {
                    object oldValue = GetValue(mapping.Key, empl1, false);
                    object newValue = GetValue(mapping.Key, empl2, false);

                    if ((oldValue == null ? string.Empty : oldValue.ToString()) != (newValue == null ? string.Empty : newValue.ToString()))
                    {
                        // Each line holds the field's title, the old value in quotes, a fixed
                        // connecting phrase and the new value in quotes, followed by a line break.
                        resultstring.Append(TitleMappings[mapping.Key] + ": '" + (oldValue == null ? string.Empty : oldValue.ToString()) + "' ändern zu '" + (newValue == null ? string.Empty : newValue.ToString()) + "'" + Environment.NewLine);
                    }
                }
            }
            return resultstring.ToString();
        }

        /// <summary>
        /// Builds a new EmployeeData from the first value of each synced attribute and reports
        /// whether text occurs in one of those values. An empty text counts as found at once.
        /// Otherwise the test is a case-insensitive substring match that skips values starting with
        /// CN=; for example, the text "mül" matches the value "Müller".
        /// </summary>
        public Tuple<bool, EmployeeData> GetEmployeeFromProperties(PropertyCollection properties, string text)
        {
            EmployeeData empl = new EmployeeData();

            bool found = text == string.Empty;
            foreach (Prime.Entities.ActiveDirectoryEmployeeMappingData mapping in EmployeeFields)
            {
                if (mapping.DoSync && !string.IsNullOrEmpty(mapping.SourceField))
                {
                    if (!found && properties.Contains(mapping.SourceField) && properties[mapping.SourceField].Count > 0)
                    {
                        object t = properties[mapping.SourceField][0];
                        if (!t.ToString().StartsWith("CN="))
                        {
                            found = t.ToString().ToLower().Contains(text.ToLower());
                        }
                    }

                    if (properties.Contains(mapping.SourceField) && properties[mapping.SourceField].Count > 0)
                    {
                        object result = properties[mapping.SourceField][0];

                        // A value starting with CN= is a distinguished-name reference. It is
                        // resolved through GetObjectGuid to a GUID, then to the id of the cached
                        // employee whose ActiveDirectoryId equals that GUID.
                        if (result.ToString().StartsWith("CN="))
                        {
                            int? id = null;
                            object guid = GetObjectGuid(result.ToString());
                            if (guid != null)
                            {
                                // Guid.ToString gives the lowercase hyphenated form, which is
                                // compared with the stored ActiveDirectoryId strings.
                                guid = new Guid((byte[])guid).ToString();
                                foreach (EmployeeData emplTemp in CacheManager.Instance.EmployeeCache.GetAll())
                                {
                                    if (guid.ToString() == emplTemp.ActiveDirectoryId)
                                    {
                                        id = emplTemp.Id;
                                        break;
                                    }
                                }
                            }
                            // An unresolved reference writes an empty string, which ApplyValue
                            // turns into null for the nullable id fields.
                            ApplyValue(mapping.Key, empl, id == null ? string.Empty : id.ToString());
                        }
                        else
                        {
                            // Binary attributes such as objectGuid arrive as byte arrays and are
                            // stored as their Guid string.
                            byte[] b = properties[mapping.SourceField][0] as byte[];
                            if (b != null)
                            {
                                result = new Guid(b).ToString();
                            }
                            ApplyValue(mapping.Key, empl, result == null ? string.Empty : result.ToString());
                        }
                    }
                }
            }
            return new Tuple<bool, EmployeeData>(found, empl);
        }

        /// <summary>
        /// Always runs Initialize again. If the connection failed and the user answers Yes, the
        /// Active Directory settings form is shown and Initialize runs a second time. Returns
        /// ConnectionOk from the last Initialize.
        /// </summary>
        public bool CheckConnection()
        {
            Initialize();
            if (!ConnectionOk && MessageBox.Show("Konnte nicht mit dem Active Directory verbinden!" + Environment.NewLine + "Möchten Sie die Einstellungen aufrufen?", "Keine Verbindung zum Active Directory!", MessageBoxButtons.YesNo, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                App.MyMainWindow.ShowForm("ActiveDirectorySettings", "SettingsActiveDirectory16");
                Initialize();
            }
            return ConnectionOk;
        }

        /// <summary>
        /// With AuthenticationType 0, DirectoryEntry binds under the current security context. Any
        /// other value is cast to AuthenticationTypes and used with the stored user name and
        /// password.
        /// </summary>
        private DirectoryEntry GetSearchRoot()
        {
            if (Settings.AuthenticationType != 0)
            {
                return new DirectoryEntry(Settings.Server, Settings.UserName, Settings.ServerPassword, (AuthenticationTypes)Settings.AuthenticationType);
            }
            return new DirectoryEntry(Settings.Server);
        }

        /// <summary>
        /// Keeps only the first component of a distinguished name, so "CN=Reception,OU=Staff" gives
        /// the filter "CN=Reception", with the name escaped. Returns the first value of the first
        /// synced, mapped attribute found on any result, or null when nothing matches. The caller
        /// treats the result as a GUID byte array.
        /// </summary>
        private object GetObjectGuid(string cn)
        {
            DirectoryEntry searchRoot = GetSearchRoot();
            DirectorySearcher mySearcher = new DirectorySearcher(searchRoot);
            string myNewCn = cn.Split(',')[0];
            mySearcher.Filter = "CN=" + EscapeLdapFilterValue(myNewCn.Split('=')[1]);
            mySearcher.PropertiesToLoad.Add("objectGuid");
            SearchResultCollection searchResults = mySearcher.FindAll();
            foreach (SearchResult result in searchResults)
            {
                foreach (Prime.Entities.ActiveDirectoryEmployeeMappingData mapping in EmployeeFields)
                {
                    if (mapping.DoSync && !string.IsNullOrEmpty(mapping.SourceField) && result.Properties.Contains(mapping.SourceField) && result.Properties[mapping.SourceField].Count > 0)
                    {
                        return result.Properties[mapping.SourceField][0];
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Replaces the LDAP filter metacharacters with a backslash and two hex digits, so a name
        /// cannot change the filter's structure. For example, "a*(b)" becomes "a\2a\28b\29".
        /// </summary>
        private static string EscapeLdapFilterValue(string value)
        {
            StringBuilder escaped = new StringBuilder();
            foreach (char ch in value)
            {
                switch (ch)
                {
                    case '\\': escaped.Append("\\5c"); break;
                    case '*': escaped.Append("\\2a"); break;
                    case '(': escaped.Append("\\28"); break;
                    case ')': escaped.Append("\\29"); break;
                    case '\0': escaped.Append("\\00"); break;
                    default: escaped.Append(ch); break;
                }
            }
            return escaped.ToString();
        }
    }

    /// <summary>
    /// One preview row mapping each employee field key to its display string, filled by
    /// UpdatePreviewData.
    /// </summary>
    public class ActiveDirectoryPreviewItem
    {
        public Dictionary<string, string> Data { get; set; }

    }
}
