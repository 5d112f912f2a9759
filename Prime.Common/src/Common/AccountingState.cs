// Written from this repository's callers: the first commit defines no AccountingState.
namespace Prime.Common
{
    /// <summary>
    /// The accounting state of a time record (AccountingStatusId). A record runs from ToEdit to
    /// Done; Released, Exported and Written are the states a save moves a record on to from
    /// ToEdit, ToInvoice and Invoiced, and a conflicting save puts it back.
    /// </summary>
    public enum AccountingState
    {
        ToEdit = 0,
        Released = 1,
        ToInvoice = 2,
        Exported = 3,
        Invoiced = 4,
        Written = 5,
        Done = 6
    }
}
