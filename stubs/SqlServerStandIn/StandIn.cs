/*
 * STAND-IN FOR SQL SERVER, which cannot be had here. An ADO.NET provider factory and an EF6
 * provider, both registered under the invariant name System.Data.SqlClient through the host's
 * config (StandInConfiguration),
 * that hand the work on to a local MariaDB server through MySqlConnector. The connection takes the
 * SQL Server connection string (Data Source, Initial Catalog, User ID, Password, Integrated
 * Security) and the commands take the T-SQL that EF6's own SQL Server provider generates, both
 * mapped to MariaDB's forms. The EF model stays SQL Server-typed, so a real server needs no change.
 * schema.sql beside this file creates the tables, sequences and procedures.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.SqlServer;
using System.Data.SqlClient;
using System.Linq;
using System.Text.RegularExpressions;
using MySqlConnector;

namespace SqlServerStandIn
{
    /// <summary>
    /// Named by the host's config (entityFramework codeConfigurationType): gives EF the stand-in's
    /// factory and provider under System.Data.SqlClient.
    /// </summary>
    public sealed class StandInConfiguration : DbConfiguration
    {
        public StandInConfiguration()
        {
            SetProviderFactory("System.Data.SqlClient", StandInFactory.Instance);
            SetProviderServices("System.Data.SqlClient", StandInProviderServices.Instance);
        }
    }

    public sealed class StandInFactory : DbProviderFactory
    {
        public static readonly StandInFactory Instance = new StandInFactory();

        public override DbConnection CreateConnection() => new StandInConnection();
    }

    public sealed class StandInConnection : DbConnection
    {
        private string connectionString = "";
        internal MySqlConnection Inner { get; } = new MySqlConnection();

        public StandInConnection()
        {
            Inner.StateChange += (sender, e) => OnStateChange(e);
        }

        public override string ConnectionString
        {
            get => connectionString;
            set
            {
                connectionString = value ?? "";
                Inner.ConnectionString = Map(connectionString);
            }
        }

        /// <summary>
        /// A data source "host[\instance][,port]" becomes MariaDB's server and port; integrated
        /// security logs in as the user running the process, without a password.
        /// </summary>
        internal static string Map(string sqlServer)
        {
            var sql = new SqlConnectionStringBuilder(sqlServer);
            var source = sql.DataSource.Split(',');
            var host = source[0].Split('\\')[0];
            var maria = new MySqlConnectionStringBuilder
            {
                Server = host == "." || host == "(local)" ? "127.0.0.1" : host,
                Database = sql.InitialCatalog,
                UserID = sql.IntegratedSecurity ? Environment.UserName : sql.UserID,
                Password = sql.IntegratedSecurity ? "" : sql.Password,
                ConnectionTimeout = (uint)sql.ConnectTimeout,
            };
            if (source.Length > 1) maria.Port = uint.Parse(source[1]);
            return maria.ConnectionString;
        }

        public override string Database => Inner.Database;
        public override string DataSource => new SqlConnectionStringBuilder(connectionString).DataSource;
        public override string ServerVersion => "10.00.0000";
        public override ConnectionState State => Inner.State;
        public override void ChangeDatabase(string databaseName) => Inner.ChangeDatabase(databaseName);
        public override void Close() => Inner.Close();
        public override void Open() => Inner.Open();
        protected override DbProviderFactory DbProviderFactory => StandInFactory.Instance;
        protected override DbCommand CreateDbCommand() => new StandInCommand { Connection = this };
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) =>
            new StandInTransaction(this, Inner.BeginTransaction(isolationLevel));
        protected override void Dispose(bool disposing)
        {
            if (disposing) Inner.Dispose();
            base.Dispose(disposing);
        }
    }

    public sealed class StandInTransaction : DbTransaction
    {
        private readonly StandInConnection connection;
        internal MySqlTransaction Inner { get; }

        internal StandInTransaction(StandInConnection connection, MySqlTransaction inner)
        {
            this.connection = connection;
            Inner = inner;
        }

        protected override DbConnection DbConnection => connection;
        public override IsolationLevel IsolationLevel => Inner.IsolationLevel;
        public override void Commit() => Inner.Commit();
        public override void Rollback() => Inner.Rollback();
    }

    public sealed class StandInCommand : DbCommand
    {
        private readonly MySqlCommand inner = new MySqlCommand();
        private StandInConnection connection;
        private StandInTransaction transaction;

        public override string CommandText { get; set; }
        public override int CommandTimeout { get => inner.CommandTimeout; set => inner.CommandTimeout = value; }
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        protected override DbConnection DbConnection { get => connection; set => connection = (StandInConnection)value; }
        protected override DbParameterCollection DbParameterCollection => inner.Parameters;
        protected override DbTransaction DbTransaction { get => transaction; set => transaction = (StandInTransaction)value; }

        public override void Cancel() => inner.Cancel();
        public override void Prepare() { }
        protected override DbParameter CreateDbParameter() => new MySqlParameter();

        private MySqlCommand Ready()
        {
            inner.Connection = connection.Inner;
            inner.Transaction = transaction?.Inner;
            inner.CommandType = CommandType.Text;
            inner.CommandText = CommandType == CommandType.StoredProcedure
                ? "CALL " + TSql.ToMariaDb(CommandText) + "()"
                : TSql.ToMariaDb(CommandText);
            return inner;
        }

        public override int ExecuteNonQuery() => Ready().ExecuteNonQuery();
        public override object ExecuteScalar() => Ready().ExecuteScalar();
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) => Ready().ExecuteReader(behavior);
    }

    /// <summary>
    /// The T-SQL forms that EF6's SQL Server provider writes for this project's queries, inserts,
    /// updates and procedure calls, in MariaDB's words.
    /// </summary>
    public static class TSql
    {
        private static readonly Regex top = new Regex(@"SELECT\s+TOP \((\d+)\)\s*", RegexOptions.IgnoreCase);

        public static string ToMariaDb(string sql)
        {
            // Each SELECT TOP (n), innermost last, becomes a LIMIT n at the end of its own query:
            // before the parenthesis that closes it, or at the end of the text.
            for (var m = top.Matches(sql).Cast<Match>().LastOrDefault(); m != null; m = top.Matches(sql).Cast<Match>().LastOrDefault())
            {
                int end = m.Index + m.Length, depth = 0;
                for (; end < sql.Length && (sql[end] != ')' || depth > 0); end++)
                    depth += sql[end] == '(' ? 1 : sql[end] == ')' ? -1 : 0;
                sql = sql.Substring(0, m.Index) + "SELECT " + sql.Substring(m.Index + m.Length, end - m.Index - m.Length)
                    + " LIMIT " + m.Groups[1].Value + sql.Substring(end);
            }
            sql = Regex.Replace(sql, @"\[dbo\]\.", "");
            sql = Regex.Replace(sql, @"\[([^\]]*)\]", "`$1`");
            sql = Regex.Replace(sql, @"^(\s*)INSERT\s+(?!INTO)", "$1INSERT INTO ", RegexOptions.IgnoreCase | RegexOptions.Multiline);
            return sql;
        }
    }

    /// <summary>
    /// EF6's SQL Server provider writes the SQL; its commands are carried over to StandInCommand.
    /// The manifest is SQL Server 2008's, so no server is asked for its version.
    /// </summary>
    public sealed class StandInProviderServices : DbProviderServices
    {
        public static readonly StandInProviderServices Instance = new StandInProviderServices();
        private static DbProviderServices Sql => SqlProviderServices.Instance;

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree) =>
            new Definition(Sql.CreateCommandDefinition(providerManifest, commandTree));
        protected override string GetDbProviderManifestToken(DbConnection connection) => "2008";
        protected override DbProviderManifest GetDbProviderManifest(string manifestToken) => Sql.GetProviderManifest(manifestToken);
        protected override bool DbDatabaseExists(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection) => true;
        protected override void SetDbParameterValue(DbParameter parameter, TypeUsage parameterType, object value) => parameter.Value = value ?? DBNull.Value;

        private sealed class Definition : DbCommandDefinition
        {
            private readonly DbCommandDefinition sql;
            public Definition(DbCommandDefinition sql) { this.sql = sql; }

            public override DbCommand CreateCommand()
            {
                var prototype = sql.CreateCommand();
                var command = new StandInCommand { CommandText = prototype.CommandText, CommandType = prototype.CommandType };
                foreach (DbParameter p in prototype.Parameters)
                {
                    command.Parameters.Add(new MySqlParameter { ParameterName = p.ParameterName, DbType = p.DbType, Direction = p.Direction, IsNullable = p.IsNullable, Value = p.Value });
                }
                return command;
            }
        }
    }
}
