// Stand-in for the Infragistics data source filter classes that fragment Infragistics/Controls/DataSource (FilterExpression, FilterFactory) builds on, written from this repository's callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using Infragistics.Controls.DataSource;

namespace Infragistics
{
    /// <summary>Marks a type that must stay visible in the public API.</summary>
    [AttributeUsage(AttributeTargets.All, Inherited = false)]
    public sealed class DontHideAttribute : Attribute { }

    /// <summary>Marks a type whose names must be kept as written.</summary>
    [AttributeUsage(AttributeTargets.All, Inherited = false)]
    public sealed class DontObfuscateAttribute : Attribute { }
}

namespace Infragistics.Collections
{
    /// <summary>The arguments of a function filter expression, in order.</summary>
    public class FilterExpressionCollection : Collection<IFilterExpression>
    {
        /// <summary>
        /// Builds filter expression trees of literals, property references, operators and
        /// functions, and evaluates them against an item with an optional data provider and schema.
        /// A property reference reads through the data provider when one is given. Otherwise it
        /// reads a key of an IDictionary or a public property found by reflection, and gives null
        /// when neither exists. Comparison operators go through FilterValues.Compare, which sorts
        /// null first and compares any two numbers as decimals, so int 3 equals double 3.0. And and
        /// Or call Match on both sides, while arithmetic on a null operand gives null and Add joins
        /// text when either side is a string. Functions evaluate all of their arguments first,
        /// return null when the first one is null (except Now, IsOf and Cast), and read the
        /// remaining arguments by position.
        /// </summary>
        public FilterExpressionCollection(IEnumerable<IFilterExpression> items)
        {
            if (items != null) foreach (var item in items) Add(item);
        }
    }
}

namespace Infragistics.Controls.DataSource
{
    public delegate FilterExpression DataSourceFilterBuilderBuildCallback(FilterFactory factory);

    /// <summary>A node of a filter expression tree that can be evaluated against an item.</summary>
    public interface IFilterExpression
    {
        int Precedence { get; }
        bool IsPropertyReference { get; }
        bool IsOperation { get; }
        bool IsFunction { get; }
        bool IsLiteral { get; }
        bool IsNull { get; }
        object Evaluate(object item, IDataSourceDataProvider dataProvider, IDataSourceSchema schema);
        bool Match(object item, IDataSourceDataProvider dataProvider, IDataSourceSchema schema);
    }

    /// <summary>Reads the value of a named property of an item.</summary>
    public interface IDataSourceDataProvider
    {
        object GetItemValue(object item, string propertyName);
    }

    /// <summary>Describes the properties of the items of a data source.</summary>
    public interface IDataSourceSchema
    {
        DataSourceSchemaPropertyType GetPropertyType(string propertyName);
    }

    public enum DataSourceSchemaPropertyType { Object, String, Boolean, Int32, Int64, Double, Decimal, DateTime }

    public enum FilterExpressionOperatorType
    {
        None, Grouping, Not, Multiply, Divide, Modulo, Add, Subtract,
        LessThan, LessThanOrEqual, GreaterThan, GreaterThanOrEqual, Equal, NotEqual, And, Or
    }

    public enum FilterExpressionFunctionType
    {
        Ceiling, Concat, Contains, Day, EndsWith, Floor, Hour, IndexOf, Length, Minute, Month, Replace, Round,
        Second, StartsWith, Substring, ToLower, ToUpper, Trim, Year, Date, Time, Now, IsOf, Cast
    }

    /// <summary>Conversions shared by the expression classes.</summary>
    internal static class FilterValues
    {
        public static bool IsNumber(object v)
        {
            return v is byte || v is sbyte || v is short || v is ushort || v is int || v is uint || v is long || v is ulong || v is float || v is double || v is decimal;
        }

        public static int Compare(object a, object b)
        {
            if (a == null || b == null) return a == null ? (b == null ? 0 : -1) : 1;
            if (IsNumber(a) && IsNumber(b)) return Convert.ToDecimal(a, CultureInfo.InvariantCulture).CompareTo(Convert.ToDecimal(b, CultureInfo.InvariantCulture));
            if (a.GetType() != b.GetType() && a is IConvertible && b is IConvertible) b = Convert.ChangeType(b, a.GetType(), CultureInfo.InvariantCulture);
            return Comparer.Default.Compare(a, b);
        }

        public static Type ClrType(DataSourceSchemaPropertyType type)
        {
            switch (type)
            {
                case DataSourceSchemaPropertyType.String: return typeof(string);
                case DataSourceSchemaPropertyType.Boolean: return typeof(bool);
                case DataSourceSchemaPropertyType.Int32: return typeof(int);
                case DataSourceSchemaPropertyType.Int64: return typeof(long);
                case DataSourceSchemaPropertyType.Double: return typeof(double);
                case DataSourceSchemaPropertyType.Decimal: return typeof(decimal);
                case DataSourceSchemaPropertyType.DateTime: return typeof(DateTime);
                default: return typeof(object);
            }
        }

        public static string Text(object v) { return v == null ? null : Convert.ToString(v, CultureInfo.InvariantCulture); }

        public static DateTime Date(object v) { return Convert.ToDateTime(v, CultureInfo.InvariantCulture); }
    }

    /// <summary>A literal value; an unquoted literal is text taken as written.</summary>
    public class LiteralFilterExpression : FilterExpression
    {
        public LiteralFilterExpression() { UpdateBooleanReturn(); }

        public LiteralFilterExpression(object literal) { Literal = literal; UpdateBooleanReturn(); }

        public LiteralFilterExpression(string literal, bool isUnquoted) { Literal = literal; IsUnquoted = isUnquoted; UpdateBooleanReturn(); }

        public object Literal { get; set; }
        public bool IsUnquoted { get; private set; }
        public override int Precedence { get { return 0; } }
        public override bool IsLiteral { get { return true; } }
        public override bool IsNull { get { return Literal == null; } }
        protected override bool ResolveHasBooleanReturn() { return Literal is bool; }
        public override object Evaluate(object item, IDataSourceDataProvider dataProvider, IDataSourceSchema schema) { return Literal; }
    }

    /// <summary>The value of a property of the item being evaluated.</summary>
    public class PropertyReferenceFilterExpression : FilterExpression
    {
        public PropertyReferenceFilterExpression() { UpdateBooleanReturn(); }

        public string PropertyReference { get; set; }
        public override int Precedence { get { return 0; } }
        public override bool IsPropertyReference { get { return true; } }
        protected override bool ResolveHasBooleanReturn() { return false; }

        public override object Evaluate(object item, IDataSourceDataProvider dataProvider, IDataSourceSchema schema)
        {
            if (item == null || PropertyReference == null) return null;
            if (dataProvider != null) return dataProvider.GetItemValue(item, PropertyReference);
            var dictionary = item as IDictionary;
            if (dictionary != null) return dictionary.Contains(PropertyReference) ? dictionary[PropertyReference] : null;
            var property = item.GetType().GetProperty(PropertyReference);
            return property != null ? property.GetValue(item, null) : null;
        }
    }

    /// <summary>A unary or binary operator applied to one or two expressions.</summary>
    public class OperationFilterExpression : FilterExpression
    {
        public OperationFilterExpression(string propertyName, FilterExpressionOperatorType op, object value)
            : this(Property(propertyName), op, Literal(value)) { }

        public OperationFilterExpression(string propertyName, FilterExpressionOperatorType op, IFilterExpression right)
            : this(Property(propertyName), op, right) { }

        public OperationFilterExpression(IFilterExpression left, FilterExpressionOperatorType op, object value)
            : this(left, op, Literal(value)) { }

        public OperationFilterExpression(IFilterExpression left, FilterExpressionOperatorType op, IFilterExpression right)
        {
            Left = left;
            Operator = op;
            Right = right;
            UpdateBooleanReturn();
        }

        public IFilterExpression Left { get; private set; }
        public FilterExpressionOperatorType Operator { get; private set; }
        public IFilterExpression Right { get; private set; }
        public override bool IsOperation { get { return true; } }

        public override int Precedence
        {
            get
            {
                switch (Operator)
                {
                    case FilterExpressionOperatorType.Grouping: return 0;
                    case FilterExpressionOperatorType.Not: return 1;
                    case FilterExpressionOperatorType.Multiply:
                    case FilterExpressionOperatorType.Divide:
                    case FilterExpressionOperatorType.Modulo: return 2;
                    case FilterExpressionOperatorType.Add:
                    case FilterExpressionOperatorType.Subtract: return 3;
                    case FilterExpressionOperatorType.Equal:
                    case FilterExpressionOperatorType.NotEqual: return 5;
                    case FilterExpressionOperatorType.And: return 6;
                    case FilterExpressionOperatorType.Or: return 7;
                    default: return 4;
                }
            }
        }

        protected override bool ResolveHasBooleanReturn()
        {
            // A group passes on whatever its content returns, so its result is coerced when matched.
            return Operator != FilterExpressionOperatorType.Grouping && (Precedence >= 4 || Operator == FilterExpressionOperatorType.Not);
        }

        public override object Evaluate(object item, IDataSourceDataProvider dataProvider, IDataSourceSchema schema)
        {
            var l = Left != null ? Left.Evaluate(item, dataProvider, schema) : null;
            switch (Operator)
            {
                case FilterExpressionOperatorType.Grouping: return l;
                case FilterExpressionOperatorType.Not: return !Convert.ToBoolean(l);
                case FilterExpressionOperatorType.And: return Left.Match(item, dataProvider, schema) && Right.Match(item, dataProvider, schema);
                case FilterExpressionOperatorType.Or: return Left.Match(item, dataProvider, schema) || Right.Match(item, dataProvider, schema);
            }
            var r = Right != null ? Right.Evaluate(item, dataProvider, schema) : null;
            switch (Operator)
            {
                case FilterExpressionOperatorType.Equal: return FilterValues.Compare(l, r) == 0;
                case FilterExpressionOperatorType.NotEqual: return FilterValues.Compare(l, r) != 0;
                case FilterExpressionOperatorType.LessThan: return FilterValues.Compare(l, r) < 0;
                case FilterExpressionOperatorType.LessThanOrEqual: return FilterValues.Compare(l, r) <= 0;
                case FilterExpressionOperatorType.GreaterThan: return FilterValues.Compare(l, r) > 0;
                case FilterExpressionOperatorType.GreaterThanOrEqual: return FilterValues.Compare(l, r) >= 0;
            }
            if (l == null || r == null) return null;
            if (Operator == FilterExpressionOperatorType.Add && (l is string || r is string)) return FilterValues.Text(l) + FilterValues.Text(r);
            var a = Convert.ToDecimal(l, CultureInfo.InvariantCulture);
            var b = Convert.ToDecimal(r, CultureInfo.InvariantCulture);
            switch (Operator)
            {
                case FilterExpressionOperatorType.Add: return a + b;
                case FilterExpressionOperatorType.Subtract: return a - b;
                case FilterExpressionOperatorType.Multiply: return a * b;
                case FilterExpressionOperatorType.Divide: return a / b;
                case FilterExpressionOperatorType.Modulo: return a % b;
                default: throw new InvalidOperationException("Unknown operator " + Operator);
            }
        }
    }

    /// <summary>A function applied to its argument expressions.</summary>
    public class FunctionFilterExpression : FilterExpression
    {
        public FunctionFilterExpression(FilterExpressionFunctionType functionType, params IFilterExpression[] args)
        {
            FunctionType = functionType;
            FunctionArguments = new Infragistics.Collections.FilterExpressionCollection(args);
            UpdateBooleanReturn();
        }

        public FilterExpressionFunctionType FunctionType { get; private set; }
        public Infragistics.Collections.FilterExpressionCollection FunctionArguments { get; private set; }
        public override int Precedence { get { return 0; } }
        public override bool IsFunction { get { return true; } }

        protected override bool ResolveHasBooleanReturn()
        {
            return FunctionType == FilterExpressionFunctionType.Contains || FunctionType == FilterExpressionFunctionType.StartsWith
                || FunctionType == FilterExpressionFunctionType.EndsWith || FunctionType == FilterExpressionFunctionType.IsOf;
        }

        public override object Evaluate(object item, IDataSourceDataProvider dataProvider, IDataSourceSchema schema)
        {
            var v = FunctionArguments.Select(a => a != null ? a.Evaluate(item, dataProvider, schema) : null).ToArray();
            object first = v.Length > 0 ? v[0] : null;
            if (FunctionType == FilterExpressionFunctionType.Now) return DateTime.Now;
            if (FunctionType == FilterExpressionFunctionType.IsOf || FunctionType == FilterExpressionFunctionType.Cast)
            {
                // With one argument the item itself is tested or converted.
                var subject = v.Length > 1 ? first : item;
                var type = v[v.Length - 1];
                var target = type is DataSourceSchemaPropertyType ? FilterValues.ClrType((DataSourceSchemaPropertyType)type) : null;
                if (FunctionType == FilterExpressionFunctionType.IsOf)
                    return subject != null && (target != null ? target.IsInstanceOfType(subject) : subject.GetType().Name == FilterValues.Text(type) || subject.GetType().FullName == FilterValues.Text(type));
                return subject == null || target == null || target == typeof(object) ? subject : Convert.ChangeType(subject, target, CultureInfo.InvariantCulture);
            }
            if (first == null) return null;
            var s = FilterValues.Text(first);
            switch (FunctionType)
            {
                case FilterExpressionFunctionType.Ceiling: return Math.Ceiling(Convert.ToDecimal(first, CultureInfo.InvariantCulture));
                case FilterExpressionFunctionType.Floor: return Math.Floor(Convert.ToDecimal(first, CultureInfo.InvariantCulture));
                case FilterExpressionFunctionType.Round: return Math.Round(Convert.ToDecimal(first, CultureInfo.InvariantCulture));
                case FilterExpressionFunctionType.Concat: return s + FilterValues.Text(v[1]);
                case FilterExpressionFunctionType.Contains: return s.Contains(FilterValues.Text(v[1]) ?? string.Empty);
                case FilterExpressionFunctionType.StartsWith: return s.StartsWith(FilterValues.Text(v[1]) ?? string.Empty, StringComparison.Ordinal);
                case FilterExpressionFunctionType.EndsWith: return s.EndsWith(FilterValues.Text(v[1]) ?? string.Empty, StringComparison.Ordinal);
                case FilterExpressionFunctionType.IndexOf: return s.IndexOf(FilterValues.Text(v[1]) ?? string.Empty, StringComparison.Ordinal);
                case FilterExpressionFunctionType.Length: return s.Length;
                case FilterExpressionFunctionType.Replace: return s.Replace(FilterValues.Text(v[1]), FilterValues.Text(v[2]) ?? string.Empty);
                case FilterExpressionFunctionType.Substring:
                    var start = Convert.ToInt32(v[1], CultureInfo.InvariantCulture);
                    return v.Length > 2 ? s.Substring(start, Convert.ToInt32(v[2], CultureInfo.InvariantCulture)) : s.Substring(start);
                case FilterExpressionFunctionType.ToLower: return s.ToLowerInvariant();
                case FilterExpressionFunctionType.ToUpper: return s.ToUpperInvariant();
                case FilterExpressionFunctionType.Trim: return s.Trim();
                case FilterExpressionFunctionType.Year: return FilterValues.Date(first).Year;
                case FilterExpressionFunctionType.Month: return FilterValues.Date(first).Month;
                case FilterExpressionFunctionType.Day: return FilterValues.Date(first).Day;
                case FilterExpressionFunctionType.Hour: return FilterValues.Date(first).Hour;
                case FilterExpressionFunctionType.Minute: return FilterValues.Date(first).Minute;
                case FilterExpressionFunctionType.Second: return FilterValues.Date(first).Second;
                case FilterExpressionFunctionType.Date: return FilterValues.Date(first).Date;
                case FilterExpressionFunctionType.Time: return FilterValues.Date(first).TimeOfDay;
                default: throw new InvalidOperationException("Unknown function " + FunctionType);
            }
        }
    }
}
