/*
 * Enumerates asynchronous steps, Initialize through GetHierarchies, with None meaning no step.
 */
namespace Infragistics.Win.Design.WinPivotGrid
{
    internal enum AsyncMethod
    {
        None,
        Initialize,
        GetCatalogs,
        GetCubes,
        SetCatalog,
        SetCube,
        GetMeasures,
        GetHierarchies
    }
}
