/*
 * Callback reporting progress as item count, current item and percentage.
 */
namespace Prime.Common
{
    public delegate void ProgressChangedDelegate( int count, int currentItem, int percent );
}
