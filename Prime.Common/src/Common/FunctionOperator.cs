/*
 * Four arithmetic operators numbered 1 to 4, with None as 0.
 */
namespace Prime.Common
{
    public enum FunctionOperator
    {
        None = 0,
        Plus = 1,
        Minus = 2,
        Multiply = 3,
        Divide = 4
    }
}
