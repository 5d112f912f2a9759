// Allow Resharper-suppressions for generated code and disable StyleCop for the whole file:

// ReSharper disable ConvertVirtualEventAccessorToAddRemove
// ReSharper disable ExplicitCallerInfoArgument
// ReSharper disable InconsistentlySynchronizedField
// ReSharper disable PartialTypeWithSinglePart
// ReSharper disable RedundantAssignment
// ReSharper disable RedundantBaseConstructorCall
// ReSharper disable RedundantCast
// ReSharper disable RedundantChecks
// ReSharper disable RedundantExplicitArraySize
// ReSharper disable RedundantLogicalConditionalExpressionOperand
// ReSharper disable RedundantNameQualifier
// ReSharper disable RedundantNullnessAttributing
// ReSharper disable RedundantThisQualifier
// ReSharper disable RedundantUsingDirective
// ReSharper disable TooWideLocalVariableScope
// ReSharper disable UnusedType.Local
// ReSharper disable UnusedMember.Local
// ReSharper disable UnusedVariable
// ReSharper disable UselessBinaryOperation
// ReSharper disable SuspiciousTypeConversion.Global
// ReSharper disable SuggestVarOrType_BuiltInTypes
// ReSharper disable SuggestVarOrType_Elsewhere
// ReSharper disable SuggestVarOrType_SimpleTypes
// ReSharper disable SuggestVarOrType_DynamicTypes
// ReSharper disable SuggestBaseTypeForParameter

#pragma warning disable 1591


using System;
using System.Collections.Generic;
using Prime.Common;
using Prime.DataObjects;

namespace Prime.Client.Caching.BaseCaches
{
   /// <summary>
   /// Caches contract settings by their guid Id with a single index on the employee id. One
   /// employee may have several settings.
   /// </summary>
   public class EmployeeContractSettingsBaseCache : Base.CacheBase1<Guid, Int32, EmployeeContractSettingsData> 
    {
        public static readonly EmployeeContractSettingsBaseCache Instance = new EmployeeContractSettingsBaseCache();

        public override PrimeSelectionType SelectionType => PrimeSelectionType.EmployeeContractSettings;

        public override System.Guid GetKey(Prime.DataObjects.EmployeeContractSettingsData item)
        {
            return item.Id;
        }

        protected override System.Int32 GetKey1(Prime.DataObjects.EmployeeContractSettingsData item)
        {
            return item.EmployeeId;
        }



        /// <summary>
        /// Not found is signalled by a null from the service and becomes false.
        /// </summary>
        protected override System.Boolean TryLoad(System.Guid key,out EmployeeContractSettingsData item)
        {
            item = (EmployeeContractSettingsData) Prime.Client.WebService.WebServiceCache.EmployeeContractSettingsService.GetById(key);
            return (item!=null);
        }

        protected override System.Collections.Generic.List<EmployeeContractSettingsData> Load1(System.Int32 key)
        {
            return (List<EmployeeContractSettingsData>) Prime.Client.WebService.WebServiceCache.EmployeeContractSettingsService.GetByEmployeeId(key);
        }

        /// <summary>
        /// Removes all cached contract settings of one employee. The employee id is non-nullable,
        /// so there is no Clear variant.
        /// </summary>
        public void DeleteByEmployeeId(System.Int32 key)
        {
            Dictionary<System.Guid,Prime.DataObjects.EmployeeContractSettingsData> dictionary=this.GetDictionary1(key);
            foreach(Prime.DataObjects.EmployeeContractSettingsData item in dictionary.Values) Remove(item);
        }





        protected override System.Collections.Generic.List<EmployeeContractSettingsData> LoadAll()
        {
            return (List<EmployeeContractSettingsData>) Prime.Client.WebService.WebServiceCache.EmployeeContractSettingsService.GetAll(); 
        }
    }
}

#pragma warning restore 1591
