/*
 * Delegate type that maps a boolean state to a boolean result.
 */
namespace Prime.Common
{
    public delegate bool BoolDelegate(bool state);
}
