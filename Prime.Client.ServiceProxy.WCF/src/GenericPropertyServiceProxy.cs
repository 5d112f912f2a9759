/*
 * Client-side implementation of IGenericPropertyService in which every method wraps the same-named
 * service operation in a lambda, hands it to the inherited Invoke method and returns whatever
 * Invoke yields. The class adds no logic, state or call order of its own.
 */
namespace Prime.Client.ServiceProxy.WCF
{
	using System;
	using System.Diagnostics;
	using System.ServiceModel;
	using Prime.Client.ServiceProxy.WCF.Base;
	using Prime.Messaging.Binary;
	using Prime.ServiceContracts;
	using global::Prime.Data.Reference;
	using global::Prime.DataObjects;
	using global::Prime.ListObjects;
	using global::Prime.Messaging;

	[DebuggerStepThrough]
    public class GenericPropertyServiceProxy : GenericPropertyBaseServiceProxy, IGenericPropertyService
    {
		public BinarySerializableList<GenericPropertyData> GetAll()
		{
			return Invoke((service) => service.GetAll());
		}

		public BinarySerializableList<GenericPropertyData> GetByCategoryId(Int32 categoryId)
		{
			// categoryId is captured by the lambda and passed on unchanged; no range or existence
			// check happens here.
			return Invoke((service) => service.GetByCategoryId(categoryId));
		}

		public GenericCategoryMessage GetAllProjectGenerics()
		{
			return Invoke((service) => service.GetAllProjectGenerics());
		}
    }
}
