/*
 * Shows project tasks either as a tree (0) or a grid (1).
 */
namespace Prime.Common
{
    public enum ProjectTaskTreeViewStyle
    {
        Tree = 0,
        Grid = 1
    }
}
