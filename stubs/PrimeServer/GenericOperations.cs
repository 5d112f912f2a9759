// Stand-in for the Prime application server, written from this repository's callers: the operations every entity
// service shares, answered from the DataStore by the operation's name and the types in its signature.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Prime.Common;
using Prime.DataObjects;
using Prime.Messaging;
using Prime.Messaging.Binary;

namespace PrimeServer
{
    /// <summary>
    /// GetAll...(); GetBy&lt;Property&gt;...(values) and Get...By&lt;Parameter names&gt;(values) as equality on the data
    /// object's properties named by the parameters (a list parameter that names no property is the set of keys to
    /// return), also into the lists of a message (BudgetMessage); Get&lt;X&gt;() of a data object without key (settings,
    /// number details) as its single row; Insert/Update/Add/Save/BatchUpdate... storing every data object, list of data objects
    /// and batch request in the arguments (also one level inside request messages); Delete/CanDelete by key;
    /// CanInsert/CanUpdate (CanSave). Responses are built from their types: the stored objects go into the members of their
    /// type, InsertResultType says Success, bool says true.
    /// </summary>
    public class GenericOperations
    {
        readonly DataStore store;
        public EmployeeData CurrentUser;

        public GenericOperations(DataStore store) { this.store = store; }

        public static bool IsDataObject(Type type)
        {
            return type != null && type.IsClass && !type.IsAbstract && !type.IsGenericType && !type.IsNested && type.Namespace == "Prime.DataObjects";
        }

        static bool IsBatch(Type type)
        {
            return type.IsGenericType && type.GetGenericTypeDefinition() == typeof(BatchUpdateRequestBinarySerializable<>);
        }

        /// <summary>The data object type a service stands for: what its GetAll lists or its GetById returns.</summary>
        public static Type EntityOf(Type contract)
        {
            var methods = ServiceTypes.ContractAndBases(contract).SelectMany(i => i.GetMethods()).ToList();
            var all = methods.FirstOrDefault(m => m.Name == "GetAll" && m.GetParameters().Length == 0);
            if (all != null && DataStore.ElementType(all.ReturnType) != null) return DataStore.ElementType(all.ReturnType);
            return methods.FirstOrDefault(m => m.Name == "GetById" && IsDataObject(m.ReturnType))?.ReturnType;
        }

        public Func<object[], object> Resolve(Operation operation)
        {
            var method = operation.Method;
            var name = method.Name;
            var parameters = method.GetParameters();
            var returnType = method.ReturnType;
            var element = DataStore.ElementType(returnType);
            var entity = EntityOf(operation.Contract);

            var query = name.StartsWith("GetBy") || (name.StartsWith("Get") && NamesParameters(name, parameters)) || (name.StartsWith("GetAll") && parameters.Length == 0);
            if (query && IsDataObject(element))
                return args => GetBy(returnType, element, entity, parameters, args);
            if (query && IsDataObject(returnType))
                return args => GetBy(returnType, returnType, entity, parameters, args);
            if (name.StartsWith("Get") && parameters.Length == 0 && IsDataObject(returnType) && DataStore.KeyOf(returnType) == null)
                return args => store.Single(returnType);
            if (query && IsMessage(returnType) && Members(returnType).Any(m => IsDataObject(DataStore.ElementType(MemberType(m)))))
                return args => Compose(returnType, entity, parameters, args);
            if (new[] { "Insert", "Update", "Add", "Save", "BatchUpdate" }.Any(name.StartsWith) && parameters.Any(p => Carries(p.ParameterType, 0)))
                return args => Save(returnType, entity, args, name.StartsWith("Insert") || name.StartsWith("Add"));
            var key = parameters.Length == 1 && (parameters[0].ParameterType == typeof(int) || parameters[0].ParameterType == typeof(Guid));
            if (name == "Delete" && key && entity != null)
                return args => store.Delete(entity, args[0]);
            if (name == "CanDelete" && key && entity != null)
                return args => CanDelete(entity, args[0]);
            if (name == "CanInsert" || name == "CanUpdate")
                return args => CanSave(returnType, args[0], args.FirstOrDefault(a => a != null && a.GetType().Name.EndsWith("NumberDetailsData")));
            return null;
        }

        /// <summary>Whether the name ends in "By" and the parameters' names (GetWebSettingsByEmployeeId(employeeId),
        /// GetAllBudgetsByProjectId(projectId), GetPrivilegesByList(employees)): only then do the parameters say
        /// which properties to compare.</summary>
        static bool NamesParameters(string name, ParameterInfo[] parameters)
        {
            var by = name.LastIndexOf("By", StringComparison.Ordinal);
            if (by < 0 || parameters.Length == 0) return false;
            var suffix = name.Substring(by + 2).Replace("And", "");
            if (suffix == "List") return parameters.Length == 1 && DataStore.ElementType(parameters[0].ParameterType) != null;
            return string.Equals(suffix, string.Concat(parameters.Select(p => p.Name)), StringComparison.OrdinalIgnoreCase);
        }

        static bool IsMessage(Type type) { return type.Namespace != null && type.Namespace.StartsWith("Prime.Messaging"); }

        /// <summary>A message whose list members are filled with the rows of their element type; the parameters filter
        /// the element types that have those properties (BudgetService.GetAllBudgetsByProjectId(projectId)).</summary>
        object Compose(Type type, Type entity, ParameterInfo[] parameters, object[] args)
        {
            var message = Activator.CreateInstance(type);
            foreach (var member in Members(type))
            {
                var element = DataStore.ElementType(MemberType(member));
                if (!IsDataObject(element)) continue;
                var applies = parameters.Where(p => DataStore.Property(element, p.Name) != null).ToArray();
                Set(member, message, GetBy(MemberType(member), element, entity, applies, applies.Select(p => args[p.Position]).ToArray()));
            }
            return message;
        }

        /// <summary>Rows of <paramref name="type"/> matching the parameters. The keys in a list parameter are those of
        /// the service's entity: the entity's own rows by key, other rows by their "&lt;Entity&gt;Id" (the
        /// employee service's GetWebSettingsByList(employees): web settings by EmployeeId).</summary>
        object GetBy(Type returnType, Type type, Type entity, ParameterInfo[] parameters, object[] args)
        {
            var reference = entity == null || entity == type ? null : DataStore.Property(type, entity.Name.Replace("Data", "") + "Id");
            var filter = new List<KeyValuePair<string, object>>();
            IEnumerable<object> keys = null;
            for (int i = 0; i < parameters.Length; i++)
            {
                if (DataStore.Property(type, parameters[i].Name) == null && DataStore.ElementType(parameters[i].ParameterType) != null)
                    keys = ((IEnumerable)args[i] ?? new object[0]).Cast<object>().ToList();
                else
                    filter.Add(new KeyValuePair<string, object>(parameters[i].Name, args[i]));
            }
            var rows = store.Where(type, filter);
            if (keys != null) rows = rows.Where(r => keys.Contains(reference != null ? reference.GetValue(r) : DataStore.Key(r))).ToList();
            return DataStore.ElementType(returnType) != null ? DataStore.MakeList(returnType, rows) : rows.FirstOrDefault();
        }

        /// <summary>Whether a value of this type holds data objects to store (directly, in a list or batch, or as a
        /// member of a request message).</summary>
        static bool Carries(Type type, int depth)
        {
            if (IsDataObject(type) || IsBatch(type) || IsDataObject(DataStore.ElementType(type))) return true;
            return depth == 0 && IsMessage(type)
                && Members(type).Any(m => Carries(MemberType(m), 1));
        }

        static IEnumerable<MemberInfo> Members(Type type)
        {
            return type.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.CanRead && p.GetIndexParameters().Length == 0).Cast<MemberInfo>()
                .Concat(type.GetFields(BindingFlags.Public | BindingFlags.Instance));
        }

        static Type MemberType(MemberInfo m) { return m is PropertyInfo p ? p.PropertyType : ((FieldInfo)m).FieldType; }
        static object Get(MemberInfo m, object o) { return m is PropertyInfo p ? p.GetValue(o) : ((FieldInfo)m).GetValue(o); }

        static void Set(MemberInfo m, object o, object value)
        {
            if (m is PropertyInfo p) { if (p.CanWrite) p.SetValue(o, value); }
            else ((FieldInfo)m).SetValue(o, value);
        }

        enum Change { Insert, Update, Delete }

        /// <summary>Stores what the arguments carry and answers in the return type. The row of the service's own
        /// type is stored first; its new int key is then written into the other rows' empty "&lt;Entity&gt;Id"
        /// (EmployeeWorkTimesData.EmployeeId of a new employee) before they are stored.</summary>
        public object Save(Type returnType, Type entity, object[] args, bool insert)
        {
            var changes = new List<KeyValuePair<object, Change>>();
            foreach (var arg in args) Collect(arg, changes, insert ? Change.Insert : Change.Update, 0);
            var main = changes.Where(c => c.Value != Change.Delete).Select(c => c.Key).FirstOrDefault(i => entity != null && entity.IsInstanceOfType(i))
                ?? changes.Where(c => c.Value != Change.Delete).Select(c => c.Key).FirstOrDefault();
            var saved = new List<object>();
            var created = new List<int>();
            foreach (var change in changes.OrderBy(c => c.Key == main ? 0 : 1))
            {
                if (change.Value == Change.Delete)
                {
                    store.Remove(change.Key);
                    continue;
                }
                if (change.Key != main && main != null && DataStore.Key(main) is int id)
                {
                    var p = DataStore.Property(change.Key.GetType(), main.GetType().Name.Replace("Data", "") + "Id");
                    if (p != null && p.CanWrite && p.PropertyType == typeof(int) && (int)p.GetValue(change.Key) == 0) p.SetValue(change.Key, id);
                }
                saved.Add(change.Value == Change.Insert ? store.Insert(change.Key) : store.Update(change.Key));
                if (change.Value == Change.Insert && DataStore.Key(change.Key) is int newId && entity != null && entity.IsInstanceOfType(change.Key)) created.Add(newId);
            }
            return Respond(returnType, main, saved, true, created);
        }

        void Collect(object value, List<KeyValuePair<object, Change>> changes, Change change, int depth)
        {
            if (value == null) return;
            var type = value.GetType();
            if (IsDataObject(type))
                changes.Add(new KeyValuePair<object, Change>(value, change));
            else if (IsBatch(type))
            {
                IEnumerable Items(string name) { return (IEnumerable)type.GetProperty(name).GetValue(value) ?? new object[0]; }
                Collect(Items("DeletedObjects"), changes, Change.Delete, depth);
                Collect(Items("ChangedObjects"), changes, Change.Update, depth);
                Collect(Items("NewObjects"), changes, Change.Insert, depth);
            }
            else if (value is IEnumerable items && !(value is string))
                foreach (var item in items.Cast<object>().ToList()) Collect(item, changes, change, depth);
            else if (depth == 0 && Carries(type, 0))
                foreach (var member in Members(type)) Collect(Get(member, value), changes, change, 1);
        }

        /// <summary>CanInsert/CanUpdate: the refusals the dialogs read (FormBranch, FormDepartment, FormCustomer: NameConflict;
        /// FormEmployee: NameNotUnique, DuplicateBlueAntId, DuplicateRedMineId; FormEmployee, FormProject: NewNumber), else
        /// Success; as InsertResultType or in an UpdateInformation.</summary>
        public object CanSave(Type returnType, object item, object numberDetails)
        {
            var result = InsertResultType.Success;
            if ((item is BranchData || item is DepartmentData || item is CustomerData) && Taken(item, "Bezeichnung"))
                result = InsertResultType.NameConflict;
            else if (item is EmployeeData)
                result = Taken(item, "UserName") ? InsertResultType.NameNotUnique : Taken(item, "BlueAntId") ? InsertResultType.DuplicateBlueAntId
                    : Taken(item, "RedMineId") ? InsertResultType.DuplicateRedMineId : InsertResultType.Success;
            if (result == InsertResultType.Success && NumberTaken(numberDetails)) result = InsertResultType.NewNumber;
            return returnType == typeof(UpdateInformation) ? new UpdateInformation { CanBeUpdated = result } : (object)result;
        }

        /// <summary>Whether another stored row (other key) has the item's non-empty value of <paramref name="property"/>.</summary>
        bool Taken(object item, string property)
        {
            var value = DataStore.Property(item.GetType(), property).GetValue(item);
            return value != null && !Equals(value, string.Empty)
                && store.Where(item.GetType(), new[] { new KeyValuePair<string, object>(property, value) }).Any(r => !Equals(DataStore.Key(r), DataStore.Key(item)));
        }

        /// <summary>Whether the number details sent were counted on from an index no longer stored: the client numbers from
        /// the stored CurrentIndex and sends it moved on by one, so another item took a number meanwhile when CurrentIndex - 1
        /// is not the stored CurrentIndex.</summary>
        public bool NumberTaken(object numberDetails)
        {
            var stored = numberDetails == null ? null : store.Single(numberDetails.GetType());
            var index = stored == null ? null : DataStore.Property(stored.GetType(), "CurrentIndex");
            return index != null && (decimal)index.GetValue(numberDetails) - 1 != (decimal)index.GetValue(stored);
        }

        /// <summary>Deletable unless another row refers to it through a property "&lt;Entity&gt;Id" or "&lt;Entity&gt;Guid".</summary>
        public ChangeInformation CanDelete(Type entity, object key)
        {
            var item = store.Find(entity, key);
            var stem = entity.Name.Replace("Data", "");
            var info = new ChangeInformation(SelectionType(item), Convert.ToString(key), ChangeTypes.Deletable);
            foreach (var type in store.Types())
            {
                var p = DataStore.Property(type, stem + "Id") ?? DataStore.Property(type, stem + "Guid");
                if (p == null || type == entity) continue;
                var count = store.All(type).Count(r => Equals(p.GetValue(r), key));
                if (count > 0)
                {
                    info.UnDeletableReferences.Add(type.Name.Replace("Data", "") + " (" + count + ")");
                    info.ChangeType = ChangeTypes.Undeletable;
                }
            }
            return info;
        }

        static PrimeSelectionType SelectionType(object item)
        {
            var p = item?.GetType().GetProperty("SelectionType");
            return p != null && p.PropertyType == typeof(PrimeSelectionType) ? (PrimeSelectionType)p.GetValue(item) : default(PrimeSelectionType);
        }

        /// <summary>A value of <paramref name="type"/> reporting the outcome: the stored objects in the members of their
        /// type, Success/true for the result members (also an UpdateInformation the response's constructor preset to
        /// Error: BranchUpdateResponse, DepartmentUpdateResult), the created ids in a BatchUpdateResult.</summary>
        public object Respond(Type type, object main, List<object> saved, bool success, List<int> created)
        {
            if (type == typeof(void)) return null;
            if (type == typeof(bool)) return success;
            if (type == typeof(InsertResultType)) return success ? InsertResultType.Success : InsertResultType.Error;
            if (type == typeof(int) || type == typeof(Guid))
            {
                var key = main == null ? null : DataStore.Key(main);
                return key != null && key.GetType() == type ? key : Activator.CreateInstance(type);
            }
            if (main != null && type.IsInstanceOfType(main)) return main;
            var stored = saved.FirstOrDefault(type.IsInstanceOfType);
            if (stored != null) return stored;
            if (type == typeof(UpdateInformation)) return new UpdateInformation { CanBeUpdated = success ? InsertResultType.Success : InsertResultType.Error };
            if (type == typeof(ChangeInformation))
                return new ChangeInformation(SelectionType(main), main == null ? string.Empty : Convert.ToString(DataStore.Key(main)), success ? ChangeTypes.Deletable : ChangeTypes.Undeletable);
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(BatchUpdateResult<>))
            {
                var result = Activator.CreateInstance(type, new object[] { success });
                var ids = (BinarySerializableListBase<int>)type.GetProperty("CreatedIds").GetValue(result);
                foreach (var id in created ?? new List<int>()) ids.Add(id);
                return result;
            }
            if (type.IsGenericType && type.FullName.StartsWith("System.Tuple`"))
                return Activator.CreateInstance(type, type.GetGenericArguments().Select(t => Respond(t, main, saved, success, created)).ToArray());
            if (!IsMessage(type) || type.GetConstructor(Type.EmptyTypes) == null)
                return type.IsValueType ? Activator.CreateInstance(type) : null;
            var response = Activator.CreateInstance(type);
            foreach (var member in Members(type))
            {
                var memberType = MemberType(member);
                if (memberType == typeof(InsertResultType) || (memberType == typeof(bool) && (member.Name.Contains("Success") || member.Name == "Result"))
                    || (main != null && memberType.IsInstanceOfType(main)) || saved.Any(memberType.IsInstanceOfType)
                    || memberType == typeof(UpdateInformation) || (memberType == typeof(ChangeInformation) && Get(member, response) == null))
                    Set(member, response, Respond(memberType, main, saved, success, created));
            }
            return response;
        }
    }
}
