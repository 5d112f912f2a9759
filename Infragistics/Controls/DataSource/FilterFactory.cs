/*
 * Builds filter expression trees by forwarding each call to one of four static builders on
 * FilterExpression: Property, Literal, Operation or Function. Operator methods pass a left
 * operand, an operator type and a right operand, and the one-operand forms pass a typed null as
 * the right side. Function methods pass a function type followed by their arguments in the order
 * received. Overloads that take a plain string, int or schema type wrap that value with
 * FilterExpression.Literal first, so they give the same shape as the overload that takes an
 * expression. Build hands one shared, lazily created instance to a caller's callback and returns
 * whatever expression the callback produces.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Infragistics.Controls.DataSource
{
    [DontHide]
    public class FilterFactory
    {
        /// <summary>
        /// Holds the shared instance and stays null until Instance is read for the first time.
        /// </summary>
        private static FilterFactory _instance;
        /// <summary>
        /// Creates the instance on first read and returns that same object afterwards. The null
        /// check has no lock, so two threads reading at once may each construct one and the last
        /// assignment wins. The class has no instance fields, so either object builds the same
        /// expressions.
        /// </summary>
        public static FilterFactory Instance
        {
            get {
                if (_instance == null) {
                    _instance = new FilterFactory();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Lets a caller write a whole filter inside one callback without reaching for Instance
        /// itself, for example Build(f =&gt; f.Equal(f.Property("Age"), f.Literal(30))). The
        /// callback's result is returned unchanged. Invoking a null callback throws
        /// NullReferenceException, because the delegate is called without a check.
        /// </summary>
        public static FilterExpression Build(DataSourceFilterBuilderBuildCallback callback)
        {
            FilterFactory instance = Instance;
            return callback(instance);
        }

        /// <summary>
        /// Makes the leaf that refers to a property by name. The name is passed on as given, with
        /// no check here.
        /// </summary>
        public FilterExpression Property(string propertyName)
        {
            return FilterExpression.Property(propertyName);
        }

        /// <summary>
        /// Makes a constant leaf from any boxed value. Most string and int overloads below route
        /// their raw argument through this same builder.
        /// </summary>
        public FilterExpression Literal(object value)
        {
            return FilterExpression.Literal(value);
        }

        /// <summary>
        /// Wraps one expression in a Grouping operation with no right operand, so the expression is
        /// kept together as a single unit inside a larger tree.
        /// </summary>
        public FilterExpression Group(IFilterExpression expression)
        {
            // Casting null to IFilterExpression gives it that static type, so overload resolution
            // picks the Operation overload whose third parameter has that type.
            return FilterExpression.Operation(expression, FilterExpressionOperatorType.Grouping, null as IFilterExpression);
        }

        /// <summary>
        /// Combines two conditions and keeps their order. For example, And(Equal(a, x), Equal(b,
        /// y)) yields an And node whose left is the first Equal and whose right is the second.
        /// </summary>
        public FilterExpression And(IFilterExpression left, IFilterExpression right)
        {
            return FilterExpression.Operation(left, FilterExpressionOperatorType.And, right);
        }

        public FilterExpression Or(IFilterExpression left, IFilterExpression right)
        {
            return FilterExpression.Operation(left, FilterExpressionOperatorType.Or, right);
        }

        /// <summary>
        /// Negates one expression. Like Group, it is a unary operation, so the right operand is
        /// null.
        /// </summary>
        public FilterExpression Not(IFilterExpression expression)
        {
            return FilterExpression.Operation(expression, FilterExpressionOperatorType.Not, null as IFilterExpression);
        }

        /// <summary>
        /// The arithmetic methods from here through Subtract each build a binary Operation with the
        /// matching operator type, and keep the left and right operands in the order the caller
        /// gave them.
        /// </summary>
        public FilterExpression Add(IFilterExpression left, IFilterExpression right)
        {
            return FilterExpression.Operation(left, FilterExpressionOperatorType.Add, right);
        }

        public FilterExpression Divide(IFilterExpression left, IFilterExpression right)
        {
            return FilterExpression.Operation(left, FilterExpressionOperatorType.Divide, right);
        }

        /// <summary>
        /// The comparison methods build binary Operation nodes in the same way. They take
        /// expressions on both sides, so a constant must first be wrapped with Literal.
        /// </summary>
        public FilterExpression Equal(IFilterExpression left, IFilterExpression right)
        {
            return FilterExpression.Operation(left, FilterExpressionOperatorType.Equal, right);
        }

        public FilterExpression GreaterThan(IFilterExpression left, IFilterExpression right)
        {
            return FilterExpression.Operation(left, FilterExpressionOperatorType.GreaterThan, right);
        }

        public FilterExpression GreaterThanOrEqual(IFilterExpression left, IFilterExpression right)
        {
            return FilterExpression.Operation(left, FilterExpressionOperatorType.GreaterThanOrEqual, right);
        }

        public FilterExpression LessThan(IFilterExpression left, IFilterExpression right)
        {
            return FilterExpression.Operation(left, FilterExpressionOperatorType.LessThan, right);
        }

        public FilterExpression LessThanOrEqual(IFilterExpression left, IFilterExpression right)
        {
            return FilterExpression.Operation(left, FilterExpressionOperatorType.LessThanOrEqual, right);
        }

        /// <summary>
        /// The public name Modulus maps to the operator type named Modulo.
        /// </summary>
        public FilterExpression Modulus(IFilterExpression left, IFilterExpression right)
        {
            return FilterExpression.Operation(left, FilterExpressionOperatorType.Modulo, right);
        }

        public FilterExpression Multiply(IFilterExpression left, IFilterExpression right)
        {
            return FilterExpression.Operation(left, FilterExpressionOperatorType.Multiply, right);
        }

        public FilterExpression NotEqual(IFilterExpression left, IFilterExpression right)
        {
            return FilterExpression.Operation(left, FilterExpressionOperatorType.NotEqual, right);
        }

        public FilterExpression Subtract(IFilterExpression left, IFilterExpression right)
        {
            return FilterExpression.Operation(left, FilterExpressionOperatorType.Subtract, right);
        }

        /// <summary>
        /// The function methods from here on build Function nodes whose arguments follow the
        /// function type in parameter order. Ceiling, Floor and Round take a single argument.
        /// </summary>
        public FilterExpression Ceiling(IFilterExpression expression)
        {
            return FilterExpression.Function(FilterExpressionFunctionType.Ceiling, expression);
        }

        public FilterExpression Concat(IFilterExpression expression, IFilterExpression toAppend)
        {
            return FilterExpression.Function(FilterExpressionFunctionType.Concat, expression, toAppend);
        }

        /// <summary>
        /// Wraps the string in a literal, so Concat(p, "x") builds the same tree as Concat(p,
        /// Literal("x")).
        /// </summary>
        public FilterExpression Concat(IFilterExpression expression, string toAppend)
        {
            return FilterExpression.Function(FilterExpressionFunctionType.Concat, expression, FilterExpression.Literal(toAppend));
        }

        /// <summary>
        /// The whole string comes first and the searched-for part second. The same order is used by
        /// StartsWith, EndsWith and IndexOf.
        /// </summary>
        public FilterExpression Contains(IFilterExpression wholeString, IFilterExpression subString)
        {
            return FilterExpression.Function(FilterExpressionFunctionType.Contains, wholeString, subString);
        }

        public FilterExpression Contains(IFilterExpression wholeString, string subString)
        {
            return FilterExpression.Function(FilterExpressionFunctionType.Contains, wholeString, FilterExpression.Literal(subString));
        }

        /// <summary>
        /// Day, Hour, Minute, Month, Second and Year each pass their single expression as the only
        /// argument of the matching function type.
        /// </summary>
        public FilterExpression Day(IFilterExpression expression)
        {
            return FilterExpression.Function(FilterExpressionFunctionType.Day, expression);
        }

        public FilterExpression EndsWith(IFilterExpression wholeString, IFilterExpression subString)
        {
            return FilterExpression.Function(FilterExpressionFunctionType.EndsWith, wholeString, subString);
        }

        public FilterExpression EndsWith(IFilterExpression wholeString, string subString)
        {
            return FilterExpression.Function(FilterExpressionFunctionType.EndsWith, wholeString, FilterExpression.Literal(subString));
        }

        public FilterExpression Floor(IFilterExpression expression)
        {
            return FilterExpression.Function(FilterExpressionFunctionType.Floor, expression);
        }

        public FilterExpression Hour(IFilterExpression expression)
        {
            return FilterExpression.Function(FilterExpressionFunctionType.Hour, expression);
        }

        public FilterExpression IndexOf(IFilterExpression target, IFilterExpression toFind)
        {
            return FilterExpression.Function(FilterExpressionFunctionType.IndexOf, target, toFind);
        }

        /// <summary>
        /// Only the value being searched for can be a plain string; the target must always be an
        /// expression.
        /// </summary>
        public FilterExpression IndexOf(IFilterExpression target, string toFind)
        {
            return FilterExpression.Function(FilterExpressionFunctionType.IndexOf, target, FilterExpression.Literal(toFind));
        }

        public FilterExpression Length(IFilterExpression expression)
        {
            return FilterExpression.Function(FilterExpressionFunctionType.Length, expression);
        }

        public FilterExpression Minute(IFilterExpression expression)
        {
            return FilterExpression.Function(FilterExpressionFunctionType.Minute, expression);
        }

        public FilterExpression Month(IFilterExpression expression)
        {
            return FilterExpression.Function(FilterExpressionFunctionType.Month, expression);
        }

        /// <summary>
        /// The four Replace overloads cover each mix of string and expression for toFind and
        /// replacement. Every string is wrapped as a literal, and the argument order is always
        /// target, toFind, replacement.
        /// </summary>
        public FilterExpression Replace(IFilterExpression target, IFilterExpression toFind, IFilterExpression replacement)
        {
            return FilterExpression.Function(FilterExpressionFunctionType.Replace, target, toFind, replacement);
        }

        public FilterExpression Replace(IFilterExpression target, string toFind, IFilterExpression replacement)
        {
            return FilterExpression.Function(FilterExpressionFunctionType.Replace, target, FilterExpression.Literal(toFind), replacement);
        }

        public FilterExpression Replace(IFilterExpression target, IFilterExpression toFind, string replacement)
        {
            return FilterExpression.Function(FilterExpressionFunctionType.Replace, target, toFind, FilterExpression.Literal(replacement));
        }

        public FilterExpression Replace(IFilterExpression target, string toFind, string replacement)
        {
            return FilterExpression.Function(FilterExpressionFunctionType.Replace, target, FilterExpression.Literal(toFind), FilterExpression.Literal(replacement));
        }

        public FilterExpression Round(IFilterExpression expression)
        {
            return FilterExpression.Function(FilterExpressionFunctionType.Round, expression);
        }

        public FilterExpression Second(IFilterExpression expression)
        {
            return FilterExpression.Function(FilterExpressionFunctionType.Second, expression);
        }

        public FilterExpression StartsWith(IFilterExpression wholeString, IFilterExpression subString)
        {
            return FilterExpression.Function(FilterExpressionFunctionType.StartsWith, wholeString, subString);
        }

        public FilterExpression StartsWith(IFilterExpression wholeString, string subString)
        {
            return FilterExpression.Function(FilterExpressionFunctionType.StartsWith, wholeString, FilterExpression.Literal(subString));
        }

        /// <summary>
        /// The two-argument forms build a Substring node with two arguments, and the three-argument
        /// forms below add the length as a third argument.
        /// </summary>
        public FilterExpression Substring(IFilterExpression wholeString, IFilterExpression startIndex)
        {
            return FilterExpression.Function(FilterExpressionFunctionType.Substring, wholeString, startIndex);
        }

        /// <summary>
        /// The int start index is boxed into a literal, so Substring(p, 2) becomes
        /// Function(Substring, p, Literal(2)).
        /// </summary>
        public FilterExpression Substring(IFilterExpression wholeString, int startIndex)
        {
            return FilterExpression.Function(FilterExpressionFunctionType.Substring, wholeString, FilterExpression.Literal(startIndex));
        }

        public FilterExpression Substring(IFilterExpression expression, IFilterExpression startIndex, IFilterExpression length)
        {
            return FilterExpression.Function(FilterExpressionFunctionType.Substring, expression, startIndex, length);
        }

        public FilterExpression Substring(IFilterExpression expression, int startIndex, IFilterExpression length)
        {
            return FilterExpression.Function(FilterExpressionFunctionType.Substring, expression, FilterExpression.Literal(startIndex), length);
        }

        public FilterExpression Substring(IFilterExpression expression, IFilterExpression startIndex, int length)
        {
            return FilterExpression.Function(FilterExpressionFunctionType.Substring, expression, startIndex, FilterExpression.Literal(length));
        }

        /// <summary>
        /// Both ints become literals. For example, Substring(p, 2, 3) becomes Function(Substring,
        /// p, Literal(2), Literal(3)).
        /// </summary>
        public FilterExpression Substring(IFilterExpression expression, int startIndex, int length)
        {
            return FilterExpression.Function(FilterExpressionFunctionType.Substring, expression, FilterExpression.Literal(startIndex), FilterExpression.Literal(length));
        }

        /// <summary>
        /// ToLower, ToUpper and Trim each take one expression and pass it as the only argument.
        /// </summary>
        public FilterExpression ToLower(IFilterExpression expression)
        {
            return FilterExpression.Function(FilterExpressionFunctionType.ToLower, expression);
        }

        public FilterExpression ToUpper(IFilterExpression expression)
        {
            return FilterExpression.Function(FilterExpressionFunctionType.ToUpper, expression);
        }

        public FilterExpression Trim(IFilterExpression expression)
        {
            return FilterExpression.Function(FilterExpressionFunctionType.Trim, expression);
        }

        public FilterExpression Year(IFilterExpression expression)
        {
            return FilterExpression.Function(FilterExpressionFunctionType.Year, expression);
        }

        /// <summary>
        /// Date and Time take one expression each, the same way as the date-part functions above.
        /// </summary>
        public FilterExpression Date(IFilterExpression expression)
        {
            return FilterExpression.Function(FilterExpressionFunctionType.Date, expression);
        }

        public FilterExpression Time(IFilterExpression expression)
        {
            return FilterExpression.Function(FilterExpressionFunctionType.Time, expression);
        }

        /// <summary>
        /// The only builder here that takes no arguments; the function type alone makes up the
        /// node.
        /// </summary>
        public FilterExpression Now()
        {
            return FilterExpression.Function(FilterExpressionFunctionType.Now);
        }

        /// <summary>
        /// The schema type is passed as a literal second argument after the expression being
        /// tested.
        /// </summary>
        public FilterExpression IsOf(IFilterExpression expression, DataSourceSchemaPropertyType type)
        {
            return FilterExpression.Function(FilterExpressionFunctionType.IsOf, expression, FilterExpression.Literal(type));
        }

        /// <summary>
        /// Has the same argument shape as IsOf: the expression first, then the target schema type
        /// wrapped as a literal.
        /// </summary>
        public FilterExpression Cast(IFilterExpression expression, DataSourceSchemaPropertyType type)
        {
            return FilterExpression.Function(FilterExpressionFunctionType.Cast, expression, FilterExpression.Literal(type));
        }
    }
}
