// Stand-in for the Prime application server, written from this repository's callers: its database, kept in memory as
// one table per data object type.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Prime.DataObjects;

namespace PrimeServer
{
    /// <summary>
    /// Tables keyed by data object type. A type's key is its property Id (int or Guid), else Guid, else the property
    /// named after the type (ProjectTaskData: ProjectTaskGuid/ProjectTaskId). A type without key but with reference
    /// properties (names ending in Id/Guid: TaskRefEmployeeData, EmployeeWorkTimesData) adds every row not yet stored
    /// and updates or removes the row with the same references; a type with neither (the settings, the number details) holds a single row. Inserting assigns
    /// a new key when the given one is empty: the next int, a new Guid.
    /// </summary>
    public class DataStore
    {
        readonly Dictionary<Type, List<object>> tables = new Dictionary<Type, List<object>>();
        public readonly object Sync = new object();

        public static PropertyInfo KeyOf(Type type)
        {
            var stem = type.Name.EndsWith("Data") ? type.Name.Substring(0, type.Name.Length - 4) : type.Name;
            foreach (var name in new[] { "Id", "Guid", stem + "Id", stem + "Guid", "ID" })
            {
                var p = type.GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
                if (p != null && p.CanWrite && (p.PropertyType == typeof(int) || p.PropertyType == typeof(Guid))) return p;
            }
            return null;
        }

        public static object Key(object item)
        {
            var key = KeyOf(item.GetType());
            return key == null ? null : key.GetValue(item);
        }

        List<object> Table(Type type)
        {
            if (!tables.TryGetValue(type, out var table)) tables[type] = table = new List<object>();
            return table;
        }

        public List<Type> Types()
        {
            lock (Sync) return tables.Keys.ToList();
        }

        public List<object> All(Type type)
        {
            lock (Sync) return new List<object>(Table(type));
        }

        public List<T> All<T>() { return All(typeof(T)).Cast<T>().ToList(); }

        public object Find(Type type, object key)
        {
            var p = KeyOf(type);
            if (p == null || key == null) return null;
            lock (Sync) return Table(type).FirstOrDefault(i => Equals(p.GetValue(i), key));
        }

        public T Find<T>(object key) where T : class { return (T)Find(typeof(T), key); }

        public T Single<T>() where T : class { return (T)Single(typeof(T)); }

        public object Single(Type type)
        {
            lock (Sync) return Table(type).FirstOrDefault();
        }

        /// <summary>Rows whose properties equal the given values (property name, value); names match ignoring case.</summary>
        public List<object> Where(Type type, IList<KeyValuePair<string, object>> filter)
        {
            var properties = filter.Select(f => Property(type, f.Key)).ToList();
            var missing = filter.Where((f, i) => properties[i] == null).Select(f => f.Key).ToList();
            if (missing.Count > 0) throw new ArgumentException(type.Name + " has no propert" + (missing.Count > 1 ? "ies " : "y ") + string.Join(", ", missing));
            lock (Sync)
                return Table(type).Where(row => properties.Select((p, i) => SameValue(p.GetValue(row), filter[i].Value)).All(b => b)).ToList();
        }

        public static PropertyInfo Property(Type type, string name)
        {
            return type.GetProperties(BindingFlags.Public | BindingFlags.Instance).FirstOrDefault(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        static bool SameValue(object stored, object wanted)
        {
            if (stored is string s && wanted is string w) return string.Equals(s, w, StringComparison.OrdinalIgnoreCase);
            return Equals(stored, wanted);
        }

        /// <summary>The reference properties that tell rows of a type without key apart.</summary>
        public static PropertyInfo[] References(Type type)
        {
            return type.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.CanWrite && (p.Name.EndsWith("Id") || p.Name.EndsWith("Guid"))
                && new[] { typeof(int), typeof(int?), typeof(Guid), typeof(Guid?) }.Contains(p.PropertyType)).ToArray();
        }

        /// <summary>Index of the stored row that <paramref name="item"/> replaces, or -1.</summary>
        int IndexOf(List<object> table, object item)
        {
            var type = item.GetType();
            var key = KeyOf(type);
            if (key != null) return table.FindIndex(i => Equals(key.GetValue(i), key.GetValue(item)));
            var references = References(type);
            if (references.Length == 0) return table.Count > 0 ? 0 : -1;
            return table.FindIndex(i => references.All(p => Equals(p.GetValue(i), p.GetValue(item))));
        }

        /// <summary>Stores <paramref name="item"/> as a new row, with a new key if its key is empty.</summary>
        public object Insert(object item)
        {
            var type = item.GetType();
            var key = KeyOf(type);
            lock (Sync)
            {
                var table = Table(type);
                // Time records move between the live table and the archive: a new one takes an id that neither holds.
                var taken = type == typeof(ZeitEintragData) || type == typeof(ZeitEintragArchivData) ? Table(typeof(ZeitEintragData)).Concat(Table(typeof(ZeitEintragArchivData))) : table;
                if (key != null && key.PropertyType == typeof(int) && (int)key.GetValue(item) == 0)
                    key.SetValue(item, taken.Select(i => (int)Key(i)).DefaultIfEmpty().Max() + 1);
                else if (key != null && key.PropertyType == typeof(Guid) && (Guid)key.GetValue(item) == Guid.Empty)
                    key.SetValue(item, Guid.NewGuid());
                var guid = type.GetProperty("Guid", typeof(Guid));
                if (guid != null && guid.CanWrite && (Guid)guid.GetValue(item) == Guid.Empty) guid.SetValue(item, Guid.NewGuid());
                if (key != null || References(type).Length == 0) return Update(item);
                // A row without key is new unless an equal one is stored (the references alone need not tell it apart).
                var values = type.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0).ToList();
                if (!table.Any(row => values.All(p => Equals(p.GetValue(row), p.GetValue(item))))) table.Add(item);
                return item;
            }
        }

        /// <summary>Replaces the row with the same key (or the same references, or the single row); a row not yet
        /// stored is added.</summary>
        public object Update(object item)
        {
            lock (Sync)
            {
                var table = Table(item.GetType());
                var index = IndexOf(table, item);
                if (index < 0) table.Add(item);
                else table[index] = item;
                return item;
            }
        }

        public bool Remove(object item)
        {
            lock (Sync)
            {
                var table = Table(item.GetType());
                var index = IndexOf(table, item);
                if (index >= 0) table.RemoveAt(index);
                return index >= 0;
            }
        }

        public bool Delete(Type type, object key)
        {
            var p = KeyOf(type);
            if (p == null) return false;
            lock (Sync) return Table(type).RemoveAll(i => Equals(p.GetValue(i), key)) > 0;
        }

        /// <summary>Sets all rows of a type whose rows neither key nor references tell apart (the planned time of a
        /// day, the directory field mappings).</summary>
        public void Replace<T>(IEnumerable<T> rows)
        {
            lock (Sync) tables[typeof(T)] = rows.Cast<object>().ToList();
        }

        /// <summary>A list of the contract's list type (BinarySerializableList&lt;T&gt;, List&lt;T&gt;, ...) holding <paramref name="items"/>.</summary>
        public static object MakeList(Type listType, IEnumerable items)
        {
            var list = Activator.CreateInstance(listType);
            var add = listType.GetMethod("Add", new[] { ElementType(listType) });
            foreach (var item in items) add.Invoke(list, new[] { item });
            return list;
        }

        /// <summary>T of BinarySerializableList&lt;T&gt;, BinarySerializableListBase&lt;T&gt;, List&lt;T&gt;; null for other types.</summary>
        public static Type ElementType(Type type)
        {
            for (var t = type; t != null && t != typeof(object); t = t.BaseType)
                if (t.IsGenericType && (t.GetGenericTypeDefinition() == typeof(List<>) || t.GetGenericTypeDefinition().Name.StartsWith("BinarySerializableList")))
                    return t.GetGenericArguments()[0];
            return null;
        }
    }
}
