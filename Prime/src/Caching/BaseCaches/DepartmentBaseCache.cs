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
    /// Keeps DepartmentData items keyed by their Int32 Id, each also giving five Int32 secondary
    /// key values: FilialeId and four nullable person references (ChefId, StellvertreterId,
    /// FinishResponsible1Id, FinishResponsible2Id). Each GetKeyN override has a matching LoadN that
    /// fetches that group from DepartmentService. The Delete and Clear methods act on the
    /// dictionary that GetDictionaryN returns for one key value. TryLoad handles a single id and
    /// LoadAll fetches the whole set.
    /// </summary>
    public class DepartmentBaseCache : Base.CacheBase5<Int32, Int32, Int32, Int32, Int32, Int32, DepartmentData>
    {
        /// <summary>
        /// Single shared instance, created once when the type is initialised; being readonly, the
        /// reference cannot be replaced later.
        /// </summary>
        public static readonly DepartmentBaseCache Instance = new DepartmentBaseCache();

        /// <summary>
        /// Tags this cache with the Department value of PrimeSelectionType.
        /// </summary>
        public override PrimeSelectionType SelectionType => PrimeSelectionType.Department;

        public override System.Int32 GetKey(Prime.DataObjects.DepartmentData item)
        {
            // Primary key, the same field SetKey writes, so after SetKey(item, 7) this returns 7;
            // a null item throws NullReferenceException here.
            return item.Id;
        }

        protected override System.Int32 GetKey1(Prime.DataObjects.DepartmentData item)
        {
            // FilialeId is not nullable and is returned as is; in line with that, the filiale
            // group has DeleteByFilialeId but no Clear method, since the field cannot be set to
            // null.
            return item.FilialeId;
        }

        protected override System.Int32 GetKey2(Prime.DataObjects.DepartmentData item)
        {
            // A missing chef maps to -1, so every department without a chef yields the same value:
            // ChefId null gives -1, ChefId 12 gives 12.
            return item.ChefId ?? -1;
        }

        protected override System.Int32 GetKey3(Prime.DataObjects.DepartmentData item)
        {
            // Same null-to-minus-one mapping as GetKey2, applied to StellvertreterId.
            return item.StellvertreterId ?? -1;
        }

        protected override System.Int32 GetKey4(Prime.DataObjects.DepartmentData item)
        {
            // Same null-to-minus-one mapping, applied to FinishResponsible1Id.
            return item.FinishResponsible1Id ?? -1;
        }

        protected override System.Int32 GetKey5(Prime.DataObjects.DepartmentData item)
        {
            // Same null-to-minus-one mapping, applied to FinishResponsible2Id.
            return item.FinishResponsible2Id ?? -1;
        }



        /// <summary>
        /// Asks the service for one department by id and casts the result to DepartmentData.
        /// Success is reported only for a non-null result, so an unknown id returns false with item
        /// null. A result of some other type would throw InvalidCastException at the cast.
        /// </summary>
        protected override System.Boolean TryLoad(System.Int32 key,out DepartmentData item)
        {
            item = (DepartmentData) Prime.Client.WebService.WebServiceCache.DepartmentService.GetById(key);
            return (item!=null);
        }

        /// <summary>
        /// Fetches the departments of one filiale from the service. The explicit cast lets a null
        /// result through as null, but throws if the returned collection is not a
        /// List&lt;DepartmentData&gt;.
        /// </summary>
        protected override System.Collections.Generic.List<DepartmentData> Load1(System.Int32 key)
        {
            return (List<DepartmentData>) Prime.Client.WebService.WebServiceCache.DepartmentService.GetByFilialeId(key);
        }

        /// <summary>
        /// Hands each department in the group for this filiale id to Remove; the group comes from
        /// GetDictionary1, which pairs with GetKey1 and Load1.
        /// </summary>
        public void DeleteByFilialeId(System.Int32 key)
        {
            Dictionary<System.Int32,Prime.DataObjects.DepartmentData> dictionary=this.GetDictionary1(key);
            foreach(Prime.DataObjects.DepartmentData item in dictionary.Values) Remove(item);
        }

        /// <summary>
        /// Fetches departments by chef id, with the same cast behaviour as Load1.
        /// </summary>
        protected override System.Collections.Generic.List<DepartmentData> Load2(System.Int32 key)
        {
            return (List<DepartmentData>) Prime.Client.WebService.WebServiceCache.DepartmentService.GetByChefId(key);
        }

        /// <summary>
        /// Removes each department in the chef group given by GetDictionary2.
        /// </summary>
        public void DeleteByChefId(System.Int32 key)
        {
            Dictionary<System.Int32,Prime.DataObjects.DepartmentData> dictionary=this.GetDictionary2(key);
            foreach(Prime.DataObjects.DepartmentData item in dictionary.Values) Remove(item);
        }

        /// <summary>
        /// Unlike DeleteByChefId, keeps the departments and only sets their ChefId to null on the
        /// cached objects, after which GetKey2 returns -1 for them.
        /// </summary>
        public void ClearByChefId(System.Int32 key)
        {
            Dictionary<System.Int32,Prime.DataObjects.DepartmentData> dictionary=this.GetDictionary2(key);
            foreach(Prime.DataObjects.DepartmentData item in dictionary.Values) item.ChefId=null;
        }


        /// <summary>
        /// Fetches departments by StellvertreterId, cast as in Load1.
        /// </summary>
        protected override System.Collections.Generic.List<DepartmentData> Load3(System.Int32 key)
        {
            return (List<DepartmentData>) Prime.Client.WebService.WebServiceCache.DepartmentService.GetByStellvertreterId(key);
        }

        /// <summary>
        /// Removes each department in the group from GetDictionary3.
        /// </summary>
        public void DeleteByStellvertreterId(System.Int32 key)
        {
            Dictionary<System.Int32,Prime.DataObjects.DepartmentData> dictionary=this.GetDictionary3(key);
            foreach(Prime.DataObjects.DepartmentData item in dictionary.Values) Remove(item);
        }

        /// <summary>
        /// Nulls StellvertreterId on each item of the group without removing it, so GetKey3 then
        /// yields -1.
        /// </summary>
        public void ClearByStellvertreterId(System.Int32 key)
        {
            Dictionary<System.Int32,Prime.DataObjects.DepartmentData> dictionary=this.GetDictionary3(key);
            foreach(Prime.DataObjects.DepartmentData item in dictionary.Values) item.StellvertreterId=null;
        }


        /// <summary>
        /// Fetches departments by FinishResponsible1Id, cast as in Load1.
        /// </summary>
        protected override System.Collections.Generic.List<DepartmentData> Load4(System.Int32 key)
        {
            return (List<DepartmentData>) Prime.Client.WebService.WebServiceCache.DepartmentService.GetByFinishResponsible1Id(key);
        }

        /// <summary>
        /// Removes each department in the group from GetDictionary4.
        /// </summary>
        public void DeleteByFinishResponsible1Id(System.Int32 key)
        {
            Dictionary<System.Int32,Prime.DataObjects.DepartmentData> dictionary=this.GetDictionary4(key);
            foreach(Prime.DataObjects.DepartmentData item in dictionary.Values) Remove(item);
        }

        /// <summary>
        /// Nulls FinishResponsible1Id on each item of the group, so GetKey4 then yields -1.
        /// </summary>
        public void ClearByFinishResponsible1Id(System.Int32 key)
        {
            Dictionary<System.Int32,Prime.DataObjects.DepartmentData> dictionary=this.GetDictionary4(key);
            foreach(Prime.DataObjects.DepartmentData item in dictionary.Values) item.FinishResponsible1Id=null;
        }


        /// <summary>
        /// Fetches departments by FinishResponsible2Id, cast as in Load1.
        /// </summary>
        protected override System.Collections.Generic.List<DepartmentData> Load5(System.Int32 key)
        {
            return (List<DepartmentData>) Prime.Client.WebService.WebServiceCache.DepartmentService.GetByFinishResponsible2Id(key);
        }

        /// <summary>
        /// Removes each department in the group from GetDictionary5.
        /// </summary>
        public void DeleteByFinishResponsible2Id(System.Int32 key)
        {
            Dictionary<System.Int32,Prime.DataObjects.DepartmentData> dictionary=this.GetDictionary5(key);
            foreach(Prime.DataObjects.DepartmentData item in dictionary.Values) Remove(item);
        }

        /// <summary>
        /// Nulls FinishResponsible2Id on each item of the group, so GetKey5 then yields -1.
        /// </summary>
        public void ClearByFinishResponsible2Id(System.Int32 key)
        {
            Dictionary<System.Int32,Prime.DataObjects.DepartmentData> dictionary=this.GetDictionary5(key);
            foreach(Prime.DataObjects.DepartmentData item in dictionary.Values) item.FinishResponsible2Id=null;
        }

        /// <summary>
        /// Writes the field GetKey reads, so GetKey(item) returns id afterwards.
        /// </summary>
        public override void SetKey(Prime.DataObjects.DepartmentData item,System.Int32 id)
        {
            item.Id=id;
        }





        /// <summary>
        /// Fetches every department in one service call; the cast rules are the same as in Load1.
        /// </summary>
        protected override System.Collections.Generic.List<DepartmentData> LoadAll()
        {
            return (List<DepartmentData>) Prime.Client.WebService.WebServiceCache.DepartmentService.GetAll(); 
        }
    }
}

#pragma warning restore 1591
