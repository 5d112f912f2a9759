namespace Prime.Common
{
    /// <summary>
    /// Types of global entities (static data)
    /// Global entities are created with a type-id which is here. The LN/LP data is stored in the database
    /// with a type, which helps in it's management..  
    /// </summary>
    public enum DbResourceType
    {
// ReSharper disable once UnusedMember.Global
        TripCostsCategoryType = 10000
    }
}
