// Stand-in for System.Data.SQLite's native engine, which is served for linux-x64 only: EF6's
// provider System.Data.SQLite.EF6 still writes the manifest and the SQL, and Microsoft.Data.Sqlite
// (whose e_sqlite3 loads on x86 and Arm) runs the commands.
namespace Stubs
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Data.Entity;
    using System.Data.Entity.Core.Common;
    using System.Data.Entity.Core.Common.CommandTrees;
    using System.Data.Entity.Core.Metadata.Edm;
    using System.Data.SQLite.EF6;
    using System.Globalization;
    using System.Linq;
    using Microsoft.Data.Sqlite;

    /// <summary>
    /// Registers the stand-in for invariant name System.Data.SQLite.EF6.
    /// </summary>
    public class SqliteConfiguration : DbConfiguration
    {
        public SqliteConfiguration()
        {
            SetProviderFactory("System.Data.SQLite.EF6", SqliteFactory.Instance);
            SetProviderServices("System.Data.SQLite.EF6", new Services());
        }
    }

    class Services : DbProviderServices
    {
        static readonly DbProviderServices Inner =
            (DbProviderServices)((IServiceProvider)SQLiteProviderFactory.Instance).GetService(typeof(DbProviderServices));

        protected override string GetDbProviderManifestToken(DbConnection connection) => "ISO8601";

        protected override DbProviderManifest GetDbProviderManifest(string token) => Inner.GetProviderManifest(token);

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest manifest, DbCommandTree tree)
        {
            var row = tree is DbQueryCommandTree query ? ((CollectionType)query.Query.ResultType.EdmType).TypeUsage
                : (tree as DbInsertCommandTree)?.Returning?.ResultType;
            return new Definition(Inner.CreateCommandDefinition(manifest, tree).CreateCommand(),
                (row?.EdmType as RowType)?.Properties.ToArray() ?? new EdmProperty[0]);
        }
    }

    class Definition : DbCommandDefinition
    {
        readonly DbCommand source;
        readonly EdmProperty[] columns;

        public Definition(DbCommand source, EdmProperty[] columns)
        {
            this.source = source;
            this.columns = columns;
        }

        public override DbCommand CreateCommand()
        {
            // The SQL that System.Data.SQLite.EF6 writes calls last_rows_affected(), which plain
            // SQLite lacks; this stub swaps in SQLite's built-in changes(), the row count of the
            // latest statement.
            var command = new Command(columns) { CommandText = source.CommandText.Replace("last_rows_affected()", "changes()") };
            foreach (DbParameter p in source.Parameters)
            {
                command.Parameters.Add(new SqliteParameter { ParameterName = p.ParameterName, DbType = p.DbType, Direction = p.Direction, Value = p.Value });
            }
            return command;
        }
    }

    /// <summary>
    /// Hands EF6 each column as the CLR type of the command tree's result row.
    /// </summary>
    class Command : SqliteCommand
    {
        readonly EdmProperty[] columns;

        public Command(EdmProperty[] columns) => this.columns = columns;

        /// <summary>
        /// Unlike SqliteCommand's streaming reader, this reads the whole result into a DataTable
        /// first and converts each non-null value to the CLR type EF6 expects for that column.
        /// </summary>
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            var table = new DataTable();
            foreach (var c in columns)
            {
                table.Columns.Add(c.Name, ((PrimitiveType)c.TypeUsage.EdmType).ClrEquivalentType);
            }
            using (var reader = base.ExecuteDbDataReader(behavior))
            {
                while (reader.Read())
                {
                    table.Rows.Add(table.Columns.Cast<DataColumn>().Select(c => reader.IsDBNull(c.Ordinal) ? DBNull.Value
                        : Convert.ChangeType(reader.GetValue(c.Ordinal), c.DataType, CultureInfo.InvariantCulture)).ToArray());
                }
            }
            return table.CreateDataReader();
        }
    }
}
