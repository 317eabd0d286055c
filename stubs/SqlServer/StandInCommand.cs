// Stand-in for SQL Server: a command that runs "exec" of the script's stored procedures, and any
// other SQL on SQLite as it is.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    /// <summary>
    /// "exec NAME @a, @b out;" binds its arguments in order to the procedure's parameters and runs
    /// its statements: "set @p = ..." fills a variable or output parameter, a final select gives
    /// the result rows, and the other statements run on SQLite with the variables they name.
    /// </summary>
    public sealed class StandInCommand : DbCommand
    {
        private static readonly Regex Exec = new Regex(@"^\s*exec(?:ute)?\s+([\w.\[\]]+)(.*?)[\s;]*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private static readonly Regex Argument = new Regex(@"^\s*@(\w+)(\s+out(?:put)?)?\s*$", RegexOptions.IgnoreCase);
        private static readonly Regex Set = new Regex(@"^set\s+@(\w+)\s*=\s*(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private static readonly Regex Variable = new Regex(@"@(\w+)");

        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; }
        /// <summary>
        /// CommandType is stored but never read. Unlike SqlCommand, CommandType.StoredProcedure
        /// does not make the text a procedure name here; only text that begins with exec or execute
        /// calls a procedure.
        /// </summary>
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        protected override DbConnection DbConnection { get; set; }
        protected override DbParameterCollection DbParameterCollection { get; } = new StandInParameterCollection();
        protected override DbTransaction DbTransaction { get; set; }

        private StandInConnection StandIn => (StandInConnection)Connection;

        /// <summary>
        /// Does nothing, whereas SqlCommand.Cancel tries to stop a running command on the server.
        /// </summary>
        public override void Cancel()
        {
        }

        public override void Prepare()
        {
        }

        protected override DbParameter CreateDbParameter() => new StandInParameter();

        public override int ExecuteNonQuery()
        {
            var affected = Run(out var result);
            result?.Dispose();
            return affected;
        }

        public override object ExecuteScalar()
        {
            Run(out var result);
            using (result)
                return result != null && result.Read() ? result.GetValue(0) : null;
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            Run(out var result);
            return result ?? Sqlite("select null where 0", new Dictionary<string, object>()).ExecuteReader();
        }

        /// <summary>
        /// Runs the command; gives the rows affected, and the rows of its select, if it has one.
        /// </summary>
        private int Run(out SqliteDataReader result)
        {
            var exec = Exec.Match(CommandText);
            if (!exec.Success)
            {
                var values = Parameters.Cast<DbParameter>().ToDictionary(parameter => parameter.ParameterName.TrimStart('@'), parameter => parameter.Value);
                result = Sqlite(CommandText, values).ExecuteReader();
                return result.RecordsAffected;
            }

            var procedure = StandIn.Schema.FindProcedure(exec.Groups[1].Value);
            // Arguments bind by position only. A named argument such as "@p = @v", or a literal
            // value, both of which SQL Server accepts, fails the match here and throws.
            var arguments = exec.Groups[2].Value.Split(',', StringSplitOptions.RemoveEmptyEntries)
                .Select(argument => Argument.Match(argument))
                .Select(argument => argument.Success ? Parameters[argument.Groups[1].Value] : throw new InvalidOperationException("Unreadable argument in: " + CommandText))
                .ToList();
            if (arguments.Count > procedure.Parameters.Count)
                throw new InvalidOperationException("Too many arguments in: " + CommandText);

            var variables = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            for (var i = 0; i < procedure.Parameters.Count; i++)
                variables[procedure.Parameters[i].Name] = procedure.Parameters[i].Convert(i < arguments.Count ? arguments[i].Value : null);

            var affected = 0;
            result = null;
            for (var i = 0; i < procedure.Statements.Count; i++)
            {
                var statement = procedure.Statements[i];
                var set = Set.Match(statement);
                if (set.Success)
                {
                    var value = Sqlite("select " + set.Groups[2].Value, variables).ExecuteScalar();
                    var parameter = procedure.Parameters.FirstOrDefault(declared => declared.Name.Equals(set.Groups[1].Value, StringComparison.OrdinalIgnoreCase));
                    variables[set.Groups[1].Value] = parameter != null ? parameter.Convert(value) : value;
                }
                else if (i == procedure.Statements.Count - 1 && statement.StartsWith("select", StringComparison.OrdinalIgnoreCase))
                    result = Sqlite(statement, variables).ExecuteReader();
                else
                    affected += Sqlite(statement, variables).ExecuteNonQuery();
            }

            for (var i = 0; i < arguments.Count; i++)
                if (procedure.Parameters[i].IsOutput)
                    arguments[i].Value = variables[procedure.Parameters[i].Name];

            return affected;
        }

        /// <summary>
        /// A SQLite command in the connection's transaction, with the variables its text names.
        /// </summary>
        private SqliteCommand Sqlite(string text, IDictionary<string, object> variables)
        {
            var command = StandIn.Sqlite.CreateCommand();
            command.Transaction = StandIn.CurrentTransaction;
            command.CommandText = text;
            foreach (var name in Variable.Matches(text).Select(match => match.Groups[1].Value).Distinct(StringComparer.OrdinalIgnoreCase))
                if (variables.TryGetValue(name, out var value))
                    command.Parameters.AddWithValue("@" + name, value ?? DBNull.Value);
            return command;
        }
    }

    public sealed class StandInParameter : DbParameter
    {
        public override DbType DbType { get; set; }
        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; }
        public override int Size { get; set; }
        public override string SourceColumn { get; set; }
        public override bool SourceColumnNullMapping { get; set; }
        public override object Value { get; set; }

        public override void ResetDbType()
        {
            DbType = DbType.Object;
        }
    }

    /// <summary>
    /// Holds any provider's parameters, so that a caller may pass in its own, such as an output
    /// SqlParameter; names are found with or without their "@".
    /// </summary>
    public sealed class StandInParameterCollection : DbParameterCollection
    {
        private readonly List<DbParameter> parameters = new List<DbParameter>();

        public override int Count => parameters.Count;

        public override object SyncRoot => ((ICollection)parameters).SyncRoot;

        public override int Add(object value)
        {
            parameters.Add((DbParameter)value);
            return parameters.Count - 1;
        }

        public override void AddRange(Array values)
        {
            foreach (var value in values)
                Add(value);
        }

        public override void Clear() => parameters.Clear();

        public override bool Contains(object value) => parameters.Contains(value);

        public override bool Contains(string value) => IndexOf(value) >= 0;

        public override void CopyTo(Array array, int index) => ((ICollection)parameters).CopyTo(array, index);

        public override IEnumerator GetEnumerator() => parameters.GetEnumerator();

        public override int IndexOf(object value) => parameters.IndexOf((DbParameter)value);

        public override int IndexOf(string parameterName) =>
            parameters.FindIndex(parameter => parameter.ParameterName.TrimStart('@') == parameterName.TrimStart('@'));

        public override void Insert(int index, object value) => parameters.Insert(index, (DbParameter)value);

        public override void Remove(object value) => parameters.Remove((DbParameter)value);

        public override void RemoveAt(int index) => parameters.RemoveAt(index);

        public override void RemoveAt(string parameterName) => parameters.RemoveAt(IndexOf(parameterName));

        protected override DbParameter GetParameter(int index) => parameters[index];

        protected override DbParameter GetParameter(string parameterName)
        {
            var index = IndexOf(parameterName);
            if (index < 0)
                throw new IndexOutOfRangeException("No parameter named " + parameterName);
            return parameters[index];
        }

        protected override void SetParameter(int index, DbParameter value) => parameters[index] = value;

        protected override void SetParameter(string parameterName, DbParameter value) => parameters[IndexOf(parameterName)] = value;
    }
}
