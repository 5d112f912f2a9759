/*
 * Describes one column of a table schema: its owning table, name, database type and whether it
 * belongs to the primary or a foreign key. The key flags are set only by the second constructor
 * and otherwise stay false.
 */
using System;
using System.Data;

namespace Prime.DataBaseSchema.Base
{
    public class ColumnSchema
    {
        public ColumnSchema(TableSchema tableSchema, string name, DbType databaseType)
        {
            this.Table = tableSchema;
            this.Name = name;
            this.DbType = databaseType;
        }

        public ColumnSchema(TableSchema tableSchema, string name, DbType databaseType, bool isForeignKeyMember, bool isPrimaryKeyMember)
        {
            this.Table = tableSchema;
            this.Name = name;
            this.DbType = databaseType;
            this.IsForeignKeyMember = isForeignKeyMember;
            this.IsPrimaryKeyMember = isPrimaryKeyMember;
        }

        public TableSchema Table { get; private set; }

        public string Name { get; set; }

        public Type ClrType { get; private set; }

        public DbType DbType { get; private set; }

        public bool IsForeignKeyMember { get; private set; }
        public bool IsPrimaryKeyMember { get; private set; }

        public override string ToString()
        {
            // Requires Table to be set; column Id of table Orders gives [Orders].[Id].
            return string.Format("[{0}].[{1}]", this.Table.Name, this.Name);
        }
    }
}
