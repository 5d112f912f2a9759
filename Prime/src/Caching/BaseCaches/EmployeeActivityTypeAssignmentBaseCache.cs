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
   /// Assignments have no single id. The primary key is a composite string made from the employee
   /// id and the activity type guid.
   /// </summary>
   public class EmployeeActivityTypeAssignmentBaseCache : Base.CacheBase2<String, Int32, Guid, EmployeeActivityTypeAssignmentData> 
    {
        public static readonly EmployeeActivityTypeAssignmentBaseCache Instance = new EmployeeActivityTypeAssignmentBaseCache();

        public override PrimeSelectionType SelectionType => PrimeSelectionType.EmployeeActivityTypeAssignment;

        public override System.String GetKey(Prime.DataObjects.EmployeeActivityTypeAssignmentData item)
        {
            // Builds a key such as "42;" followed by the guid in its default hyphenated form.
            // TryLoad splits this again on ';', so the separator and the field order must stay the
            // same in both places.
            return item.EmployeeId+";"+item.ActivityTypeGuid;
        }

        protected override System.Int32 GetKey1(Prime.DataObjects.EmployeeActivityTypeAssignmentData item)
        {
            return item.EmployeeId;
        }

        protected override System.Guid GetKey2(Prime.DataObjects.EmployeeActivityTypeAssignmentData item)
        {
            return item.ActivityTypeGuid;
        }



        protected override System.Boolean TryLoad(System.String key,out EmployeeActivityTypeAssignmentData item)
        {
            // Reverses GetKey: the part before ';' is the employee id and the part after it is the
            // guid. A key not built by GetKey makes int.Parse or the Guid constructor throw
            // FormatException.
            item = (EmployeeActivityTypeAssignmentData) Prime.Client.WebService.WebServiceCache.EmployeeActivityTypeAssignmentService.GetByEmployeeIdActivityTypeGuid(int.Parse(key.Split(';')[0]),new System.Guid(key.Split(';')[1]));
            // A null result means no assignment exists for that pair.
            return (item!=null);
        }

        protected override System.Collections.Generic.List<EmployeeActivityTypeAssignmentData> Load1(System.Int32 key)
        {
            return (List<EmployeeActivityTypeAssignmentData>) Prime.Client.WebService.WebServiceCache.EmployeeActivityTypeAssignmentService.GetByEmployeeId(key);
        }

        /// <summary>
        /// Removes all cached assignments of one employee.
        /// </summary>
        public void DeleteByEmployeeId(System.Int32 key)
        {
            Dictionary<System.String,Prime.DataObjects.EmployeeActivityTypeAssignmentData> dictionary=this.GetDictionary1(key);
            foreach(Prime.DataObjects.EmployeeActivityTypeAssignmentData item in dictionary.Values) Remove(item);
        }

        protected override System.Collections.Generic.List<EmployeeActivityTypeAssignmentData> Load2(System.Guid key)
        {
            return (List<EmployeeActivityTypeAssignmentData>) Prime.Client.WebService.WebServiceCache.EmployeeActivityTypeAssignmentService.GetByActivityTypeGuid(key);
        }

        /// <summary>
        /// Removes all cached assignments of one activity type across all employees.
        /// </summary>
        public void DeleteByActivityTypeGuid(System.Guid key)
        {
            Dictionary<System.String,Prime.DataObjects.EmployeeActivityTypeAssignmentData> dictionary=this.GetDictionary2(key);
            foreach(Prime.DataObjects.EmployeeActivityTypeAssignmentData item in dictionary.Values) Remove(item);
        }





        protected override System.Collections.Generic.List<EmployeeActivityTypeAssignmentData> LoadAll()
        {
            return (List<EmployeeActivityTypeAssignmentData>) Prime.Client.WebService.WebServiceCache.EmployeeActivityTypeAssignmentService.GetAll(); 
        }
    }
}

#pragma warning restore 1591
