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
    /// Keeps EmployeeData items keyed by their Int32 Id, each also giving nine secondary key
    /// values. These are seven Int32 values (AbteilungId, ChefId, StellvertreterId,
    /// FinishResponsible1Id, FinishResponsible2Id, CreatedBy, ChangedBy) and two Guid values
    /// (DefaultActivityType, CompanyDivisionId). The type arguments list these key types in the
    /// same order as GetKey1 to GetKey9. Each GetKeyN pairs with a LoadN on EmployeeService and a
    /// GetDictionaryN group that the Delete and Clear methods work through. Only the groups built
    /// on nullable fields have Clear methods.
    /// </summary>
    public class EmployeeBaseCache : Base.CacheBase9<Int32, Int32, Int32, Int32, Guid, Guid, Int32, Int32, Int32, Int32, EmployeeData>
    {
        /// <summary>
        /// Tags this cache with the Employee value of PrimeSelectionType.
        /// </summary>
        public override PrimeSelectionType SelectionType => PrimeSelectionType.Employee;

        public override System.Int32 GetKey(Prime.DataObjects.EmployeeData item)
        {
            // Primary key, the field SetKey writes; a null item throws NullReferenceException.
            return item.Id;
        }

        protected override System.Int32 GetKey1(Prime.DataObjects.EmployeeData item)
        {
            // AbteilungId is not nullable, so it is returned as is and its group offers only
            // DeleteByAbteilungId.
            return item.AbteilungId;
        }

        protected override System.Int32 GetKey2(Prime.DataObjects.EmployeeData item)
        {
            // A missing chef maps to -1, so all employees without a chef share that value: ChefId
            // null gives -1, ChefId 3 gives 3.
            return item.ChefId ?? -1;
        }

        protected override System.Int32 GetKey3(Prime.DataObjects.EmployeeData item)
        {
            // Same null-to-minus-one mapping as GetKey2, for StellvertreterId.
            return item.StellvertreterId ?? -1;
        }

        protected override System.Guid GetKey4(Prime.DataObjects.EmployeeData item)
        {
            // A null DefaultActivityType maps to Guid.Empty, so every employee without one yields
            // that same Guid.
            return item.DefaultActivityType ?? Guid.Empty;
        }

        protected override System.Guid GetKey5(Prime.DataObjects.EmployeeData item)
        {
            // CompanyDivisionId is a non-nullable Guid returned as is; its group therefore has a
            // Delete but no Clear method.
            return item.CompanyDivisionId;
        }

        protected override System.Int32 GetKey6(Prime.DataObjects.EmployeeData item)
        {
            // Null FinishResponsible1Id maps to -1.
            return item.FinishResponsible1Id ?? -1;
        }

        protected override System.Int32 GetKey7(Prime.DataObjects.EmployeeData item)
        {
            // Null FinishResponsible2Id maps to -1.
            return item.FinishResponsible2Id ?? -1;
        }

        protected override System.Int32 GetKey8(Prime.DataObjects.EmployeeData item)
        {
            // CreatedBy is not nullable; it is returned unchanged and its group has only
            // DeleteByCreatedBy.
            return item.CreatedBy;
        }

        protected override System.Int32 GetKey9(Prime.DataObjects.EmployeeData item)
        {
            // ChangedBy is not nullable; it is returned unchanged and its group has only
            // DeleteByChangedBy.
            return item.ChangedBy;
        }



        /// <summary>
        /// Asks the service for one employee by id and casts the result to EmployeeData. It returns
        /// false, with item null, when the service gives back null. A result of another type throws
        /// InvalidCastException at the cast.
        /// </summary>
        protected override System.Boolean TryLoad(System.Int32 key,out EmployeeData item)
        {
            item = (EmployeeData) Prime.Client.WebService.WebServiceCache.EmployeeService.GetById(key);
            return (item!=null);
        }

        protected override System.Collections.Generic.List<EmployeeData> Load1(System.Int32 key)
        {
            // Fetches employees by AbteilungId. The explicit cast passes a null result through but
            // throws if the collection is not a List<EmployeeData>.
            return (List<EmployeeData>) Prime.Client.WebService.WebServiceCache.EmployeeService.GetByAbteilungId(key);
        }

        public void DeleteByAbteilungId(System.Int32 key)
        {
            Dictionary<System.Int32,Prime.DataObjects.EmployeeData> dictionary=this.GetDictionary1(key);
            // Hands each employee in the group from GetDictionary1 to Remove.
            foreach(Prime.DataObjects.EmployeeData item in dictionary.Values) Remove(item);
        }

        protected override System.Collections.Generic.List<EmployeeData> Load2(System.Int32 key)
        {
            // Fetches employees by ChefId, with the same cast behaviour as Load1.
            return (List<EmployeeData>) Prime.Client.WebService.WebServiceCache.EmployeeService.GetByChefId(key);
        }

        public void DeleteByChefId(System.Int32 key)
        {
            Dictionary<System.Int32,Prime.DataObjects.EmployeeData> dictionary=this.GetDictionary2(key);
            // Removes each employee in the chef group from GetDictionary2.
            foreach(Prime.DataObjects.EmployeeData item in dictionary.Values) Remove(item);
        }

        /// <summary>
        /// Keeps the employees cached and sets ChefId to null on each one in the group, so GetKey2
        /// then returns -1 for them.
        /// </summary>
        public void ClearByChefId(System.Int32 key)
        {
            Dictionary<System.Int32,Prime.DataObjects.EmployeeData> dictionary=this.GetDictionary2(key);
            foreach(Prime.DataObjects.EmployeeData item in dictionary.Values) item.ChefId=null;
        }


        protected override System.Collections.Generic.List<EmployeeData> Load3(System.Int32 key)
        {
            // Fetches employees by StellvertreterId, cast as in Load1.
            return (List<EmployeeData>) Prime.Client.WebService.WebServiceCache.EmployeeService.GetByStellvertreterId(key);
        }

        public void DeleteByStellvertreterId(System.Int32 key)
        {
            Dictionary<System.Int32,Prime.DataObjects.EmployeeData> dictionary=this.GetDictionary3(key);
            // Removes each employee in the group from GetDictionary3.
            foreach(Prime.DataObjects.EmployeeData item in dictionary.Values) Remove(item);
        }

        public void ClearByStellvertreterId(System.Int32 key)
        {
            Dictionary<System.Int32,Prime.DataObjects.EmployeeData> dictionary=this.GetDictionary3(key);
            // Nulls StellvertreterId on each item of the group, so GetKey3 then yields -1.
            foreach(Prime.DataObjects.EmployeeData item in dictionary.Values) item.StellvertreterId=null;
        }


        protected override System.Collections.Generic.List<EmployeeData> Load4(System.Guid key)
        {
            // Fetches employees by their default activity type Guid, cast as in Load1.
            return (List<EmployeeData>) Prime.Client.WebService.WebServiceCache.EmployeeService.GetByDefaultActivityType(key);
        }

        public void DeleteByDefaultActivityType(System.Guid key)
        {
            Dictionary<System.Int32,Prime.DataObjects.EmployeeData> dictionary=this.GetDictionary4(key);
            // Removes each employee in the group from GetDictionary4.
            foreach(Prime.DataObjects.EmployeeData item in dictionary.Values) Remove(item);
        }

        public void ClearByDefaultActivityType(System.Guid key)
        {
            Dictionary<System.Int32,Prime.DataObjects.EmployeeData> dictionary=this.GetDictionary4(key);
            // Nulls DefaultActivityType on each item of the group, so GetKey4 then yields
            // Guid.Empty.
            foreach(Prime.DataObjects.EmployeeData item in dictionary.Values) item.DefaultActivityType=null;
        }


        protected override System.Collections.Generic.List<EmployeeData> Load5(System.Guid key)
        {
            // Fetches employees by CompanyDivisionId, cast as in Load1.
            return (List<EmployeeData>) Prime.Client.WebService.WebServiceCache.EmployeeService.GetByCompanyDivisionId(key);
        }

        public void DeleteByCompanyDivisionId(System.Guid key)
        {
            Dictionary<System.Int32,Prime.DataObjects.EmployeeData> dictionary=this.GetDictionary5(key);
            // Removes each employee in the group from GetDictionary5.
            foreach(Prime.DataObjects.EmployeeData item in dictionary.Values) Remove(item);
        }


        protected override System.Collections.Generic.List<EmployeeData> Load6(System.Int32 key)
        {
            // Fetches employees by FinishResponsible1Id, cast as in Load1.
            return (List<EmployeeData>) Prime.Client.WebService.WebServiceCache.EmployeeService.GetByFinishResponsible1Id(key);
        }

        public void DeleteByFinishResponsible1Id(System.Int32 key)
        {
            Dictionary<System.Int32,Prime.DataObjects.EmployeeData> dictionary=this.GetDictionary6(key);
            // Removes each employee in the group from GetDictionary6.
            foreach(Prime.DataObjects.EmployeeData item in dictionary.Values) Remove(item);
        }

        public void ClearByFinishResponsible1Id(System.Int32 key)
        {
            Dictionary<System.Int32,Prime.DataObjects.EmployeeData> dictionary=this.GetDictionary6(key);
            // Nulls FinishResponsible1Id on each item of the group, so GetKey6 then yields -1.
            foreach(Prime.DataObjects.EmployeeData item in dictionary.Values) item.FinishResponsible1Id=null;
        }


        protected override System.Collections.Generic.List<EmployeeData> Load7(System.Int32 key)
        {
            // Fetches employees by FinishResponsible2Id, cast as in Load1.
            return (List<EmployeeData>) Prime.Client.WebService.WebServiceCache.EmployeeService.GetByFinishResponsible2Id(key);
        }

        public void DeleteByFinishResponsible2Id(System.Int32 key)
        {
            Dictionary<System.Int32,Prime.DataObjects.EmployeeData> dictionary=this.GetDictionary7(key);
            // Removes each employee in the group from GetDictionary7.
            foreach(Prime.DataObjects.EmployeeData item in dictionary.Values) Remove(item);
        }

        public void ClearByFinishResponsible2Id(System.Int32 key)
        {
            Dictionary<System.Int32,Prime.DataObjects.EmployeeData> dictionary=this.GetDictionary7(key);
            // Nulls FinishResponsible2Id on each item of the group, so GetKey7 then yields -1.
            foreach(Prime.DataObjects.EmployeeData item in dictionary.Values) item.FinishResponsible2Id=null;
        }


        protected override System.Collections.Generic.List<EmployeeData> Load8(System.Int32 key)
        {
            // Fetches employees by CreatedBy, cast as in Load1.
            return (List<EmployeeData>) Prime.Client.WebService.WebServiceCache.EmployeeService.GetByCreatedBy(key);
        }

        public void DeleteByCreatedBy(System.Int32 key)
        {
            Dictionary<System.Int32,Prime.DataObjects.EmployeeData> dictionary=this.GetDictionary8(key);
            // Removes each employee in the group from GetDictionary8.
            foreach(Prime.DataObjects.EmployeeData item in dictionary.Values) Remove(item);
        }


        protected override System.Collections.Generic.List<EmployeeData> Load9(System.Int32 key)
        {
            // Fetches employees by ChangedBy, cast as in Load1.
            return (List<EmployeeData>) Prime.Client.WebService.WebServiceCache.EmployeeService.GetByChangedBy(key);
        }

        public void DeleteByChangedBy(System.Int32 key)
        {
            Dictionary<System.Int32,Prime.DataObjects.EmployeeData> dictionary=this.GetDictionary9(key);
            // Removes each employee in the group from GetDictionary9.
            foreach(Prime.DataObjects.EmployeeData item in dictionary.Values) Remove(item);
        }

        public override void SetKey(Prime.DataObjects.EmployeeData item,System.Int32 id)
        {
            // Writes the Id that GetKey reads back, so GetKey(item) returns id afterwards.
            item.Id=id;
        }





        protected override System.Collections.Generic.List<EmployeeData> LoadAll()
        {
            // Fetches all employees in one service call, with the same cast rules as Load1.
            return (List<EmployeeData>) Prime.Client.WebService.WebServiceCache.EmployeeService.GetAll(); 
        }
    }
}

#pragma warning restore 1591
