/*
 * Lists three data source kinds: XMLA, ADOMD and flat data.
 */
namespace Infragistics.Win.Design.WinPivotGrid
{
    internal enum DataSourceProvider
    {
        XMLA,
        ADOMD,
        Flat,
    }
}
