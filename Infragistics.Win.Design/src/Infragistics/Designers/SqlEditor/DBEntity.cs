using System;
using System.Collections.Generic;

namespace Infragistics.Designers.SqlEditor
{
    /// <summary>
    /// Represents a database entity.
    /// </summary>
    public class DBEntity
    {
        internal DBEntity(string name, string parent, DBEntityType entityType)
        {
            // An empty name is refused too, though the exception type is ArgumentNullException.
            if ( string.IsNullOrEmpty(name) )
                throw new ArgumentNullException("name");

            this.Name = name;
            this.Parent = parent;
            this.EntityType = entityType;
        }

        /// <summary>
        /// Name of the entity.
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// Name of its parent entity if applicable.
        /// </summary>
        public string Parent { get; private set; }

        /// <summary>
        /// Type of the entity.
        /// </summary>
        public DBEntityType EntityType { get; private set; }

        /// <summary>
        /// Overridden.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0} ({1})", this.Name, this.EntityType);
        }

        /// <summary>
        /// Overridden.
        /// </summary>
        public override bool Equals(object obj)
        {
            DBEntity other = obj as DBEntity;

            // A non-DBEntity argument falls back to reference equality.
            if (other == null)
                return base.Equals(obj);

            // When exactly one side has a null Parent the entities differ; two null Parents count
            // as equal.
            if (this.Parent == null && other.Parent != null ||
                this.Parent != null && other.Parent == null)
            {
                return false;
            }

            return other.EntityType == this.EntityType &&
                other.Name == this.Name &&
                other.Parent == this.Parent;
        }

        /// <summary>
        /// Overridden.
        /// </summary>
        public override int GetHashCode()
        {
            // The hash is built only from the fields that Equals compares, so Equal entities get
            // the same hash code.
            int h = this.EntityType.GetHashCode() << 16;

            if (!string.IsNullOrEmpty(this.Name))
                h |= this.Name.GetHashCode();

            if (this.Parent != null)
                h |= this.Parent.GetHashCode();

            return h;
        }

        /// <summary>
        /// Compares two entities by name property.
        /// </summary>
        public class Comparer : IComparer<DBEntity>
        {
            #region IComparer<DBEntity> Members

            int IComparer<DBEntity>.Compare(DBEntity x, DBEntity y)
            {
                // A null on either side compares as equal to anything.
                if (x != null && y != null)
                    return string.Compare(x.Name, y.Name);
                else
                    return 0;
            }

            #endregion
        }
    }
}
