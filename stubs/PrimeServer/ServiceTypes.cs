// Stand-in for the Prime application server, written from this repository's callers: one service class per contract
// of Prime.Common, emitted at start-up, whose every operation hands its arguments to the Dispatcher.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;

namespace PrimeServer
{
    /// <summary>An operation as the client calls it: the service name it was addressed to and the contract method.</summary>
    public class Operation
    {
        public string ServiceName;
        public Type Contract;
        public MethodInfo Method;
        public override string ToString() { return ServiceName + "." + Method.Name; }
    }

    /// <summary>Base of the emitted service classes.</summary>
    public abstract class ServiceBase
    {
        internal static readonly List<Operation> Operations = new List<Operation>();
        internal static Dispatcher Dispatcher;

        protected object Call(int operation, object[] arguments)
        {
            return Dispatcher.Invoke(Operations[operation], arguments);
        }
    }

    public static class ServiceTypes
    {
        static readonly ModuleBuilder module = AppDomain.CurrentDomain
            .DefineDynamicAssembly(new AssemblyName("PrimeServer.Services"), AssemblyBuilderAccess.Run)
            .DefineDynamicModule("PrimeServer.Services");

        /// <summary>The contract and the interfaces it inherits: WCF takes an inherited operation's action from
        /// the interface that declares it.</summary>
        public static IEnumerable<Type> ContractAndBases(Type contract)
        {
            return new[] { contract }.Concat(contract.GetInterfaces());
        }

        /// <summary>A public class implementing <paramref name="contract"/>; each method boxes its arguments and calls
        /// ServiceBase.Call with the operation's number.</summary>
        public static Type Create(string serviceName, Type contract)
        {
            var type = module.DefineType("PrimeServer.Services." + serviceName, TypeAttributes.Public | TypeAttributes.Sealed | TypeAttributes.Class, typeof(ServiceBase), new[] { contract });
            type.DefineDefaultConstructor(MethodAttributes.Public);
            var call = typeof(ServiceBase).GetMethod("Call", BindingFlags.Instance | BindingFlags.NonPublic);
            foreach (var method in ContractAndBases(contract).SelectMany(i => i.GetMethods()))
            {
                int number;
                lock (ServiceBase.Operations)
                {
                    number = ServiceBase.Operations.Count;
                    ServiceBase.Operations.Add(new Operation { ServiceName = serviceName, Contract = contract, Method = method });
                }
                var parameters = method.GetParameters();
                var builder = type.DefineMethod(method.DeclaringType.Name + "." + method.Name,
                    MethodAttributes.Private | MethodAttributes.Virtual | MethodAttributes.Final | MethodAttributes.HideBySig | MethodAttributes.NewSlot,
                    method.ReturnType, parameters.Select(p => p.ParameterType).ToArray());
                var il = builder.GetILGenerator();
                il.Emit(OpCodes.Ldarg_0);
                il.Emit(OpCodes.Ldc_I4, number);
                il.Emit(OpCodes.Ldc_I4, parameters.Length);
                il.Emit(OpCodes.Newarr, typeof(object));
                for (int i = 0; i < parameters.Length; i++)
                {
                    il.Emit(OpCodes.Dup);
                    il.Emit(OpCodes.Ldc_I4, i);
                    il.Emit(OpCodes.Ldarg, i + 1);
                    if (parameters[i].ParameterType.IsValueType) il.Emit(OpCodes.Box, parameters[i].ParameterType);
                    il.Emit(OpCodes.Stelem_Ref);
                }
                il.Emit(OpCodes.Call, call);
                if (method.ReturnType == typeof(void)) il.Emit(OpCodes.Pop);
                else if (method.ReturnType.IsValueType) il.Emit(OpCodes.Unbox_Any, method.ReturnType);
                else il.Emit(OpCodes.Castclass, method.ReturnType);
                il.Emit(OpCodes.Ret);
                type.DefineMethodOverride(builder, method);
            }
            return type.CreateType();
        }
    }
}
