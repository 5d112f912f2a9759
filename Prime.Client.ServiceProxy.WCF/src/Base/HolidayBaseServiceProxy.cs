/*
 * Client-side proxy for the holiday service with four read-only lookups. Each one forwards its
 * arguments, in the same order, to the matching IHolidayService operation through the inherited
 * Invoke helper.
 */
using System;
using System.Diagnostics;
using Prime.DataObjects;
using Prime.Messaging.Binary;
using Prime.ServiceContracts;
using Prime.ServiceContracts.Base;

namespace Prime.Client.ServiceProxy.WCF.Base
{
    [DebuggerStepThrough()]
	public class HolidayBaseServiceProxy : ClientProxyBase<IHolidayService>, IHolidayBaseService
	{
        public virtual BinarySerializableList<HolidayData> GetAll()
        {
            return Invoke(service => service.GetAll());
        }

        public virtual BinarySerializableList<HolidayData> GetByBundeslandId(Int32 bundeslandId)
        {
            return Invoke(service => service.GetByBundeslandId(bundeslandId));
        }

        /// <summary>
        /// All three filters, including the Int32 isArbeitstag value, are passed through with no
        /// local conversion or range check.
        /// </summary>
        public virtual BinarySerializableList<HolidayData> GetByBundeslandIdIsArbeitstagDatum(Int32 bundeslandId, Int32 isArbeitstag, DateTime datum)
        {
            return Invoke(service => service.GetByBundeslandIdIsArbeitstagDatum(bundeslandId, isArbeitstag, datum));
        }

        /// <summary>
        /// Unlike the lookup above, this one returns a single HolidayData rather than a list.
        /// </summary>
        public virtual HolidayData GetByBundeslandIdDatum(Int32 bundeslandId, DateTime datum)
        {
            return Invoke(service => service.GetByBundeslandIdDatum(bundeslandId, datum));
        }
	}
}
