// Stand-in for SQL Server: a connection to an in-memory SQLite database built from a T-SQL script.
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    /// <summary>
    /// Its connection string names the database and the T-SQL script that builds it, e.g.
    /// "Database=ct_testdb;Script=ixbezo.sql"; a relative script path is taken from the program's
    /// folder. The database lives in memory for as long as the process does.
    /// </summary>
    public sealed class StandInConnection : DbConnection
    {
        private SqliteConnection sqlite;
        private StandInTransaction transaction;

        public override string ConnectionString { get; set; }

        public override string Database => Setting("Database");

        /// <summary>
        /// A fixed value in this stub, whereas SqlConnection returns the server named by its
        /// connection string.
        /// </summary>
        public override string DataSource => "stand-in";

        /// <summary>
        /// Gives a string even while the connection is closed, whereas SqlConnection throws
        /// InvalidOperationException when closed.
        /// </summary>
        public override string ServerVersion => "SQLite " + (sqlite?.ServerVersion ?? string.Empty);

        public override ConnectionState State => sqlite?.State ?? ConnectionState.Closed;

        internal SqliteConnection Sqlite => sqlite;

        internal StandInDatabase Schema { get; private set; }

        /// <summary>
        /// The open transaction that every command on this connection joins, if any.
        /// </summary>
        internal SqliteTransaction CurrentTransaction => transaction?.Sqlite;

        private string Setting(string key)
        {
            var builder = new DbConnectionStringBuilder { ConnectionString = ConnectionString };
            return builder.TryGetValue(key, out var value) ? (string)value : null;
        }

        public override void Open()
        {
            Schema = StandInDatabase.Get(Database ?? "master", Setting("Script"));
            sqlite = Schema.Connect();
        }

        public override void Close()
        {
            transaction?.Dispose();
            sqlite?.Dispose();
            sqlite = null;
        }

        public override void ChangeDatabase(string databaseName)
        {
            // Always throws in this stub, whereas SqlConnection.ChangeDatabase switches an open
            // connection to the named database.
            throw new NotSupportedException("The stand-in serves one database per connection string.");
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            transaction = new StandInTransaction(this, sqlite.BeginTransaction(isolationLevel));
            return transaction;
        }

        internal void EndTransaction(StandInTransaction ended)
        {
            if (transaction == ended)
                transaction = null;
        }

        protected override DbCommand CreateDbCommand() => new StandInCommand { Connection = this };

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Close();
            base.Dispose(disposing);
        }
    }

    public sealed class StandInTransaction : DbTransaction
    {
        private readonly StandInConnection connection;

        internal StandInTransaction(StandInConnection connection, SqliteTransaction sqlite)
        {
            this.connection = connection;
            Sqlite = sqlite;
        }

        internal SqliteTransaction Sqlite { get; }

        protected override DbConnection DbConnection => connection;

        public override IsolationLevel IsolationLevel => Sqlite.IsolationLevel;

        public override void Commit()
        {
            Sqlite.Commit();
            connection.EndTransaction(this);
        }

        public override void Rollback()
        {
            Sqlite.Rollback();
            connection.EndTransaction(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Sqlite.Dispose();
                connection.EndTransaction(this);
            }
            base.Dispose(disposing);
        }
    }
}
