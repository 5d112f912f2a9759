/*
 * Holds data for one property, and pairs that data with an integer key in PropertyDataPair.
 */
using System.Collections.ObjectModel;





namespace Infragistics.Persistence.Primitives

{
    public class PropertyData

    {

        /// <summary>
        /// Both collections are created here so they start empty and non-null, though their public
        /// setters can still replace them with null.
        /// </summary>
        public PropertyData()

        {

            LookUpKeys = new Collection<string>();

            Properties = new Collection<PropertyDataInfo>();

        }

        public string ConverterTypeName { get; set; }

        public int AssemblyTypeKey { get; set; }

        public object Value { get; set; }


        public string StringValue { get; set; }

        public string CustomStorage { get; set; }

        public Collection<string> LookUpKeys { get; set; }

        public Collection<PropertyDataInfo> Properties { get; set; }

        public string Identifier { get; set; }
    }



    public class PropertyDataPair

    {

        public int LookupKey { get; set; }

        public PropertyData Data { get; set; }

    }
}
