// Stand-in for SQL Server: reads a T-SQL schema script into an in-memory SQLite database and keeps
// its stored procedures to run them on request.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    /// <summary>
    /// One database per name and process. The script's batches, split by "go" lines, become: an
    /// attached database for each "create schema", a kept procedure for each "create procedure",
    /// and plain SQLite statements for the rest.
    /// </summary>
    internal sealed class StandInDatabase
    {
        private static readonly Dictionary<string, StandInDatabase> Databases = new Dictionary<string, StandInDatabase>(StringComparer.OrdinalIgnoreCase);

        private static readonly Regex BatchSeparator = new Regex(@"^\s*go\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase);
        private static readonly Regex CreateSchema = new Regex(@"^\s*create\s+schema\s+\[?(\w+)\]?\s*;?\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private static readonly Regex CreateProcedure = new Regex(@"^\s*create\s+proc(?:edure)?\s+([\w.\[\]]+)(.*?)\s+as\s+(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private static readonly Regex ProcedureParameter = new Regex(@"^\s*@(\w+)\s+(\w+)(?:\s*\([^)]*\))?(\s+out(?:put)?)?\s*$", RegexOptions.IgnoreCase);

        private readonly string name;
        private readonly List<string> schemas = new List<string>();
        private readonly Dictionary<string, Procedure> procedures = new Dictionary<string, Procedure>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Held open so the in-memory database outlives the connections that come and go.
        /// </summary>
        private SqliteConnection keepAlive;

        private StandInDatabase(string name)
        {
            this.name = name;
        }

        public static StandInDatabase Get(string name, string scriptPath)
        {
            lock (Databases)
            {
                if (!Databases.TryGetValue(name, out var database))
                {
                    database = new StandInDatabase(name);
                    database.keepAlive = database.Connect();
                    if (scriptPath != null)
                        database.Build(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, scriptPath)));
                    Databases.Add(name, database);
                }

                return database;
            }
        }

        public SqliteConnection Connect()
        {
            var connection = new SqliteConnection("Pooling=False;Data Source=" + MemoryUri(name));
            connection.Open();
            foreach (var schema in schemas)
                Attach(connection, schema);
            return connection;
        }

        private static string MemoryUri(string databaseName) => "file:" + databaseName + "?mode=memory&cache=shared";

        private void Attach(SqliteConnection connection, string schema)
        {
            using (var command = connection.CreateCommand())
            {
                command.CommandText = "attach database @uri as " + schema;
                command.Parameters.AddWithValue("@uri", MemoryUri(name + "." + schema));
                command.ExecuteNonQuery();
            }
        }

        private void Build(string script)
        {
            // Line comments are dropped so that they cannot hide a batch's first keyword.
            script = Regex.Replace(script, @"--[^\r\n]*", string.Empty);
            foreach (var batch in BatchSeparator.Split(script).Where(batch => !string.IsNullOrWhiteSpace(batch)))
            {
                Match match;
                if ((match = CreateSchema.Match(batch)).Success)
                {
                    schemas.Add(match.Groups[1].Value);
                    Attach(keepAlive, match.Groups[1].Value);
                }
                else if ((match = CreateProcedure.Match(batch)).Success)
                {
                    var procedure = new Procedure(match.Groups[3].Value);
                    foreach (var parameter in match.Groups[2].Value.Split(',').Where(text => !string.IsNullOrWhiteSpace(text)))
                    {
                        var parts = ProcedureParameter.Match(parameter);
                        // A parameter with a default value such as "@a int = 0", which T-SQL
                        // allows, fails this match and throws.
                        if (!parts.Success)
                            throw new InvalidOperationException("Unreadable parameter of " + match.Groups[1].Value + ": " + parameter);
                        procedure.Parameters.Add(new ProcedureParameter(parts.Groups[1].Value, parts.Groups[2].Value, parts.Groups[3].Success));
                    }
                    procedures.Add(Unquote(match.Groups[1].Value), procedure);
                }
                else
                {
                    using (var command = keepAlive.CreateCommand())
                    {
                        command.CommandText = batch;
                        command.ExecuteNonQuery();
                    }
                }
            }
        }

        internal static string Unquote(string name) => name.Replace("[", string.Empty).Replace("]", string.Empty);

        public Procedure FindProcedure(string procedureName)
        {
            if (!procedures.TryGetValue(Unquote(procedureName), out var procedure))
                throw new InvalidOperationException("Could not find stored procedure '" + procedureName + "'.");
            return procedure;
        }
    }

    internal sealed class ProcedureParameter
    {
        public ProcedureParameter(string name, string type, bool isOutput)
        {
            Name = name;
            Type = type.ToLowerInvariant();
            IsOutput = isOutput;
        }

        public string Name { get; }

        public string Type { get; }

        public bool IsOutput { get; }

        /// <summary>
        /// A value as the declared T-SQL type holds it, so that an output parameter reads back as
        /// the type the caller declared.
        /// </summary>
        public object Convert(object value)
        {
            if (value == null || value == DBNull.Value)
                return DBNull.Value;

            switch (Type)
            {
                case "tinyint": return System.Convert.ToByte(value);
                case "smallint": return System.Convert.ToInt16(value);
                case "int": return System.Convert.ToInt32(value);
                case "bigint": return System.Convert.ToInt64(value);
                case "date": return System.Convert.ToDateTime(value).Date;
                case "datetime": return System.Convert.ToDateTime(value);
                // Types not listed, such as bit, varchar or decimal, come back as SQLite gave
                // them. A bit therefore reads as an integer, not the bool that SqlClient returns.
                default: return value;
            }
        }
    }

    /// <summary>
    /// A stored procedure: its parameters in order and its statements, separated by ";".
    /// </summary>
    internal sealed class Procedure
    {
        public Procedure(string body)
        {
            // Splits at every ";", including one inside a string literal. A statement with no ";"
            // runs on into the next one, while T-SQL needs no separators.
            Statements = body.Split(';').Select(statement => statement.Trim()).Where(statement => statement.Length > 0).ToList();
        }

        public List<ProcedureParameter> Parameters { get; } = new List<ProcedureParameter>();

        public List<string> Statements { get; }
    }
}
