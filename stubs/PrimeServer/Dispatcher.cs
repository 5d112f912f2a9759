// Stand-in for the Prime application server, written from this repository's callers: checks the caller's login and
// routes every operation either to a method of Logic or to the generic operations on the DataStore.
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using Prime.DataContracts;
using Prime.DataObjects;

namespace PrimeServer
{
    /// <summary>
    /// Runs each incoming operation. It authenticates the caller from the message's UsernameToken,
    /// then takes a cached handler for the operation: a Logic method, else a generic operation,
    /// else one that throws a fault. The handler runs under the store's lock, with the current user
    /// set on both Logic and GenericOperations. A null result for a value-type return becomes that
    /// type's default. Other exceptions are unwrapped from reflection, logged and rethrown as a
    /// PrimeServiceFault, while FaultExceptions pass through as they are.
    /// </summary>
    public class Dispatcher
    {
        readonly DataStore store;
        readonly Logic logic;
        readonly GenericOperations generic;
        readonly ConcurrentDictionary<Operation, Func<object[], object>> handlers = new ConcurrentDictionary<Operation, Func<object[], object>>();

        public Dispatcher(DataStore store)
        {
            this.store = store;
            generic = new GenericOperations(store);
            logic = new Logic(store, generic);
        }

        public object Invoke(Operation operation, object[] arguments)
        {
            try
            {
                var user = Authenticate();
                var handler = handlers.GetOrAdd(operation, Resolve);
                object result;
                lock (store.Sync)
                {
                    logic.CurrentUser = generic.CurrentUser = user;
                    result = handler(arguments);
                }
                var returnType = operation.Method.ReturnType;
                if (result == null && returnType.IsValueType && returnType != typeof(void)) result = Activator.CreateInstance(returnType);
                return result;
            }
            catch (FaultException) { throw; }
            catch (Exception ex)
            {
                var inner = ex is TargetInvocationException && ex.InnerException != null ? ex.InnerException : ex;
                if (inner is FaultException) throw inner;
                Console.Error.WriteLine("{0}: {1}", operation, inner);
                throw new FaultException<PrimeServiceFault>(new PrimeServiceFault(inner), inner.Message);
            }
        }

        /// <summary>
        /// The employee whose user name and password hash came in the UsernameToken. The token's user name is
        /// "user@url" (WcfProxyCache.SetClientProperties); anything else is a rejected login.
        /// </summary>
        EmployeeData Authenticate()
        {
            var properties = OperationContext.Current.IncomingMessageProperties;
            var credentials = properties.ContainsKey(ClientCredentials.PropertyName) ? (ClientCredentials)properties[ClientCredentials.PropertyName] : null;
            var userName = credentials?.UserName;
            var at = userName == null ? -1 : userName.LastIndexOf('@');
            if (at > 0) userName = userName.Substring(0, at);
            var user = userName == null ? null : store.All<EmployeeData>().FirstOrDefault(e =>
                e.IsAktiv && string.Equals(e.UserName, userName, StringComparison.OrdinalIgnoreCase)
                && string.Equals(e.Passwort ?? string.Empty, credentials.Password ?? string.Empty, StringComparison.OrdinalIgnoreCase));
            if (user == null)
            {
                Console.Error.WriteLine("Rejected login: " + (credentials?.UserName ?? "(no UsernameToken)"));
                throw new FaultException<PrimeServiceFault>(new PrimeServiceFault { Description = ServerEncoder.InvalidLogin }, ServerEncoder.InvalidLogin);
            }
            return user;
        }

        /// <summary>Logic's method named "Service_Operation" with the operation's parameter types, else the generic
        /// operation for the name, else a fault naming the operation.</summary>
        Func<object[], object> Resolve(Operation operation)
        {
            var types = operation.Method.GetParameters().Select(p => p.ParameterType).ToArray();
            var specific = typeof(Logic).GetMethod(operation.ServiceName + "_" + operation.Method.Name, BindingFlags.Public | BindingFlags.Instance, null, types, null);
            if (specific != null) return args => specific.Invoke(logic, args);
            var handler = generic.Resolve(operation);
            if (handler != null) return handler;
            return args =>
            {
                Console.Error.WriteLine("Not implemented by the stand-in server: " + operation);
                throw new FaultException<PrimeServiceFault>(new PrimeServiceFault { Description = "Not implemented by the stand-in server: " + operation },
                    "The stand-in application server does not implement " + operation.Contract.Name + "." + operation.Method.Name);
            };
        }
    }
}
