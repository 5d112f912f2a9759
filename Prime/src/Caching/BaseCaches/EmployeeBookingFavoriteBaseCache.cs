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
   /// Keeps EmployeeBookingFavoriteData items keyed by a Guid Id, each also giving three secondary
   /// key values: EmployeeId (Int32), ActivityType (Guid) and PayScaleId (Int32). The type
   /// arguments list the primary key type, then these three in GetKey1 to GetKey3 order, then the
   /// item type. Each GetKeyN pairs with a LoadN on EmployeeBookingFavoriteService and a
   /// GetDictionaryN group used by the Delete and Clear methods. Clear exists only for the two
   /// nullable fields.
   /// </summary>
   public class EmployeeBookingFavoriteBaseCache : Base.CacheBase3<Guid, Int32, Guid, Int32, EmployeeBookingFavoriteData> 
    {
        /// <summary>
        /// Single shared instance, created once at type initialisation; readonly, so it cannot be
        /// replaced.
        /// </summary>
        public static readonly EmployeeBookingFavoriteBaseCache Instance = new EmployeeBookingFavoriteBaseCache();

        /// <summary>
        /// Tags this cache with the EmployeeBookingFavorite value of PrimeSelectionType.
        /// </summary>
        public override PrimeSelectionType SelectionType => PrimeSelectionType.EmployeeBookingFavorite;

        public override System.Guid GetKey(Prime.DataObjects.EmployeeBookingFavoriteData item)
        {
            // The Guid Id is the primary key; a null item throws NullReferenceException here.
            return item.Id;
        }

        protected override System.Int32 GetKey1(Prime.DataObjects.EmployeeBookingFavoriteData item)
        {
            // EmployeeId is not nullable, so its group has DeleteByEmployeeId but no Clear method.
            return item.EmployeeId;
        }

        protected override System.Guid GetKey2(Prime.DataObjects.EmployeeBookingFavoriteData item)
        {
            // Favorites without an activity type all map to Guid.Empty and so share one key value.
            return item.ActivityType ?? Guid.Empty;
        }

        protected override System.Int32 GetKey3(Prime.DataObjects.EmployeeBookingFavoriteData item)
        {
            // A null PayScaleId maps to -1: null gives -1, 4 gives 4.
            return item.PayScaleId ?? -1;
        }



        /// <summary>
        /// Asks the service for one favorite by Guid and casts it. The method returns false with
        /// item null when nothing comes back, and throws InvalidCastException if the result has
        /// another type.
        /// </summary>
        protected override System.Boolean TryLoad(System.Guid key,out EmployeeBookingFavoriteData item)
        {
            item = (EmployeeBookingFavoriteData) Prime.Client.WebService.WebServiceCache.EmployeeBookingFavoriteService.GetById(key);
            return (item!=null);
        }

        protected override System.Collections.Generic.List<EmployeeBookingFavoriteData> Load1(System.Int32 key)
        {
            // Fetches an employee's favorites. The explicit cast passes null through but throws if
            // the collection is not a List<EmployeeBookingFavoriteData>.
            return (List<EmployeeBookingFavoriteData>) Prime.Client.WebService.WebServiceCache.EmployeeBookingFavoriteService.GetByEmployeeId(key);
        }

        public void DeleteByEmployeeId(System.Int32 key)
        {
            Dictionary<System.Guid,Prime.DataObjects.EmployeeBookingFavoriteData> dictionary=this.GetDictionary1(key);
            // Hands each favorite in the group from GetDictionary1 to Remove.
            foreach(Prime.DataObjects.EmployeeBookingFavoriteData item in dictionary.Values) Remove(item);
        }

        protected override System.Collections.Generic.List<EmployeeBookingFavoriteData> Load2(System.Guid key)
        {
            // Fetches favorites by activity type Guid, cast as in Load1.
            return (List<EmployeeBookingFavoriteData>) Prime.Client.WebService.WebServiceCache.EmployeeBookingFavoriteService.GetByActivityType(key);
        }

        public void DeleteByActivityType(System.Guid key)
        {
            Dictionary<System.Guid,Prime.DataObjects.EmployeeBookingFavoriteData> dictionary=this.GetDictionary2(key);
            // Removes each favorite in the group from GetDictionary2.
            foreach(Prime.DataObjects.EmployeeBookingFavoriteData item in dictionary.Values) Remove(item);
        }

        public void ClearByActivityType(System.Guid key)
        {
            Dictionary<System.Guid,Prime.DataObjects.EmployeeBookingFavoriteData> dictionary=this.GetDictionary2(key);
            // Keeps the favorites and sets ActivityType to null on each, so GetKey2 then returns
            // Guid.Empty for them.
            foreach(Prime.DataObjects.EmployeeBookingFavoriteData item in dictionary.Values) item.ActivityType=null;
        }


        protected override System.Collections.Generic.List<EmployeeBookingFavoriteData> Load3(System.Int32 key)
        {
            // Fetches favorites by PayScaleId, cast as in Load1.
            return (List<EmployeeBookingFavoriteData>) Prime.Client.WebService.WebServiceCache.EmployeeBookingFavoriteService.GetByPayScaleId(key);
        }

        public void DeleteByPayScaleId(System.Int32 key)
        {
            Dictionary<System.Guid,Prime.DataObjects.EmployeeBookingFavoriteData> dictionary=this.GetDictionary3(key);
            // Removes each favorite in the group from GetDictionary3.
            foreach(Prime.DataObjects.EmployeeBookingFavoriteData item in dictionary.Values) Remove(item);
        }

        public void ClearByPayScaleId(System.Int32 key)
        {
            Dictionary<System.Guid,Prime.DataObjects.EmployeeBookingFavoriteData> dictionary=this.GetDictionary3(key);
            // Nulls PayScaleId on each favorite in the group, so GetKey3 then yields -1.
            foreach(Prime.DataObjects.EmployeeBookingFavoriteData item in dictionary.Values) item.PayScaleId=null;
        }





        protected override System.Collections.Generic.List<EmployeeBookingFavoriteData> LoadAll()
        {
            // Fetches every favorite in one service call, cast as in Load1.
            return (List<EmployeeBookingFavoriteData>) Prime.Client.WebService.WebServiceCache.EmployeeBookingFavoriteService.GetAll(); 
        }
    }
}

#pragma warning restore 1591
