using System.Collections.Generic;

namespace Prime.DataBaseSchema.Base
{
    /// <summary>
    /// Columns is readonly and starts as an empty list.
    /// </summary>
    public class PrimaryKey
    {
        public readonly List<ColumnSchema> Columns = new List<ColumnSchema>();
    }

    /// <summary>
    /// Base for table descriptions; columns are kept both by position and by name, and AddColumn
    /// keeps the two in step.
    /// </summary>
    public abstract class TableSchema
    {
        #region Variablen

        // All columns, by name
        private readonly Dictionary<string, ColumnSchema> columnDict = new Dictionary<string, ColumnSchema>();
        private readonly List<ColumnSchema> columns = new List<ColumnSchema>();

        #endregion

        #region Properties

        public abstract string Name { get; }
        
        /// <summary>
        /// The PrimaryKey of the Set.
        /// </summary>
        public virtual PrimaryKey PrimaryKey { get; protected set;}

        /// <summary>
        /// Number of Columns
        /// </summary>
        public int ColumnCount
        {
            get
            {
                return this.columns.Count;
            }
        }

        public IEnumerable<ColumnSchema> Columns
        {
            get { return this.columns; }
        }

        /// <summary>
        /// Gets a ColumnSchema by Columnname
        /// </summary>
        /// <param name="columnName">Name of the Column</param>
        public ColumnSchema this[string columnName]
        {
            // Throws KeyNotFoundException for an unknown name; use TryGet when the column may be
            // absent. Lookup is case-sensitive.
            get { return this.columnDict[columnName]; }
        }

        /// <summary>
        /// Gets a Columnschema by Index
        /// </summary>
        /// <param name="index">The zero based index of the Column to retrieve.</param>
        public ColumnSchema this[int index]
        {
            get { return this.columns[index]; }
        }

        #endregion

        #region Owns a Method

        public bool TryGet(string columnName, out ColumnSchema columnSchema)
        {
            return this.columnDict.TryGetValue(columnName, out columnSchema);
        }

        #endregion

        #region Protected

        /// <summary>
        /// A duplicate name throws in the dictionary after the list already took the column,
        /// leaving the two collections out of step.
        /// </summary>
        protected void AddColumn(ColumnSchema col)
        {
            this.columns.Add(col);
            this.columnDict.Add(col.Name, col);
        }

        #endregion
    }
}
