// Stand-in for the Prime application server, written from this repository's callers: loads the starting data (what a
// first login needs) from the plain seed file shipped beside the program.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Prime;
using Prime.Common;
using Prime.DataObjects;

namespace PrimeServer
{
    /// <summary>
    /// Each element of the seed file is one row: the element names the data object type (Prime.DataObjects), each
    /// attribute one of its properties or fields. On EmployeeData two attributes are written for people:
    /// Password (clear text, stored as the HashProvider hash the client sends) and Privileges (names of
    /// EmployeePrivileges flags separated by spaces or commas, "*" for all), which become the FlagBerechtigung fields.
    /// </summary>
    public static class Seed
    {
        public static int Load(DataStore store, string path)
        {
            var count = 0;
            foreach (var element in XDocument.Load(path).Root.Elements())
            {
                var type = typeof(EmployeeData).Assembly.GetType("Prime.DataObjects." + element.Name.LocalName)
                    ?? throw new InvalidOperationException(path + ": no data object type " + element.Name.LocalName);
                var row = Activator.CreateInstance(type);
                foreach (var attribute in element.Attributes())
                {
                    if (row is EmployeeData employee && attribute.Name == "Password")
                        employee.Passwort = HashProvider.HashString(attribute.Value);
                    else if (row is EmployeeData e && attribute.Name == "Privileges")
                        SetPrivileges(e, attribute.Value, path);
                    else
                        Set(row, attribute.Name.LocalName, attribute.Value, path);
                }
                store.Insert(row);
                count++;
            }
            return count;
        }

        static void SetPrivileges(EmployeeData employee, string names, string path)
        {
            var privileges = new EmployeePrivileges(employee.FlagBerechtigung, employee.FlagBerechtigung2, employee.FlagBerechtigung3);
            var flags = typeof(EmployeePrivileges).GetProperties().Where(p => p.PropertyType == typeof(bool) && p.CanWrite && p.CanRead).ToList();
            foreach (var name in names.Split(new[] { ' ', ',', ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var selected = name == "*" ? flags : flags.Where(p => p.Name == name).ToList();
                if (selected.Count == 0) throw new InvalidOperationException(path + ": no privilege " + name);
                foreach (var p in selected) p.SetValue(privileges, true);
            }
            employee.FlagBerechtigung = privileges.Value;
            employee.FlagBerechtigung2 = privileges.ValueEx;
            employee.FlagBerechtigung3 = privileges.ValueEx2;
        }

        static void Set(object row, string name, string text, string path)
        {
            var type = row.GetType();
            var property = type.GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
            var field = property == null ? type.GetField(name, BindingFlags.Public | BindingFlags.Instance) : null;
            var memberType = property?.PropertyType ?? field?.FieldType;
            if (memberType == null || (property != null && !property.CanWrite))
                throw new InvalidOperationException(path + ": " + type.Name + " has no settable member " + name);
            var value = Convert(text, memberType);
            if (property != null) property.SetValue(row, value);
            else field.SetValue(row, value);
        }

        static object Convert(string text, Type type)
        {
            var underlying = Nullable.GetUnderlyingType(type);
            if (underlying != null) return text.Length == 0 ? null : Convert(text, underlying);
            if (type == typeof(string)) return text;
            if (type.IsEnum) return Enum.Parse(type, text);
            if (type == typeof(Guid)) return new Guid(text);
            if (type == typeof(DateTime)) return DateTime.Parse(text, CultureInfo.InvariantCulture);
            return System.Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }
    }
}
