/*
 * Declares two option enums; PropertyNamePersistenceInfo matches names according to its
 * PropertyNamePersistenceOptions value.
 */
namespace Infragistics.Persistence.Primitives

{
    public enum PersistenceOption

    {

        AllButIgnored,



        OnlySpecified

    }


    public enum PropertyNamePersistenceOptions
    {
        PropertyName,
        PropertyPath,
        Contains
    }

}
