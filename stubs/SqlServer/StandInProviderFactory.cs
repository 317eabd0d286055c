// Stand-in for SQL Server, which cannot be had here: a small ADO.NET provider (factory, connection,
// command, parameters, transaction) over Microsoft.Data.Sqlite that builds its database from a
// T-SQL schema script and runs the script's stored procedures.
using System.Data.Common;

namespace SqlServerStandIn
{
    /// <summary>
    /// Hands out the stand-in's connections; they make its commands and parameters.
    /// </summary>
    public sealed class StandInProviderFactory : DbProviderFactory
    {
        public static readonly StandInProviderFactory Instance = new StandInProviderFactory();

        public override DbConnection CreateConnection() => new StandInConnection();
    }
}
