// Written from this repository's callers: the first commit defines no EnumWrapper.
using System;

namespace Prime.Common
{
    /// <summary>
    /// Wraps an enum value as a list item (e.g. of a drop-down); Type is the boxed value, so it
    /// casts back to its enum or its underlying int. Two wrappers are equal when their values are.
    /// </summary>
    public class EnumWrapper : IEquatable<EnumWrapper>
    {
        public EnumWrapper()
        {
        }

        public EnumWrapper(Enum type)
        {
            Type = type;
        }

        public object Type { get; set; }

        public bool Equals(EnumWrapper other)
        {
            return other != null && Equals(Type, other.Type);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as EnumWrapper);
        }

        public override int GetHashCode()
        {
            return Type == null ? 0 : Type.GetHashCode();
        }

        public override string ToString()
        {
            return Type == null ? string.Empty : Type.ToString();
        }
    }
}
