/*
 * A DataContractResolver that adds no mappings of its own and passes both directions of resolution
 * to the known-type resolver it is given.
 */
using System;
using System.Xml;
using System.Runtime.Serialization;

namespace Prime.Messaging.Binary
{
    public class MyDataContractResolver : DataContractResolver
    {
        public override Type ResolveName(string typeName, string typeNamespace, Type declaredType, DataContractResolver knownTypeResolver)
        {
            // use the DataContractResolver of WCF
            return knownTypeResolver.ResolveName(typeName, typeNamespace, declaredType, null);
        }
        public override bool TryResolveType(Type type, Type declaredType, DataContractResolver knownTypeResolver, out XmlDictionaryString typeName, out XmlDictionaryString typeNamespace)
        {
            // Passes null as the inner resolver, so the given resolver works from its own known
            // types alone.
            return knownTypeResolver.TryResolveType(type, declaredType, null, out typeName, out typeNamespace);
        }
    }
}
