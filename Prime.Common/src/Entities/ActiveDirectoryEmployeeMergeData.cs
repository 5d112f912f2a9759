// Written from this repository's callers: the first commit defines no ActiveDirectoryEmployeeMergeData.
namespace Prime.Entities
{
    /// <summary>
    /// One row of the directory check of a single employee: a synchronised field with its stored
    /// (old) and directory (new) value. DoSync is edited in the grid and switches the field off
    /// for this employee.
    /// </summary>
    public class ActiveDirectoryEmployeeMergeData
    {
        public ActiveDirectoryEmployeeMergeData(string fieldName, string newValue, string oldValue, string key, bool doSync)
        {
            FieldName = fieldName;
            NewValue = newValue;
            OldValue = oldValue;
            Key = key;
            DoSync = doSync;
        }

        public bool DoSync { get; set; }
        public string FieldName { get; set; }
        public string OldValue { get; set; }
        public string NewValue { get; set; }
        public string Key { get; set; }
    }
}
