// Stand-in for Enterprise Library's data block: the members this project calls, run on PostgreSQL through Npgsql.
using System;
using System.Configuration;
using System.Data;
using System.Data.Common;
using Npgsql;

namespace Microsoft.Practices.EnterpriseLibrary.Data
{
    public static class DatabaseFactory
    {
        public static Database CreateDatabase(string name)
        {
            return new Database(ConfigurationManager.ConnectionStrings[name].ConnectionString);
        }
    }

    public class Database
    {
        private readonly string connectionString;

        public Database(string connectionString)
        {
            this.connectionString = connectionString;
        }

        public void AddInParameter(DbCommand command, string name, DbType dbType, object value)
        {
            DbParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            parameter.DbType = dbType;
            parameter.Value = value;
            command.Parameters.Add(parameter);
        }

        public IDataReader ExecuteReader(DbCommand command)
        {
            // Without this switch Npgsql sends CALL for a stored procedure, which runs no function.
            AppContext.SetSwitch("Npgsql.EnableStoredProcedureCompatMode", true);
            NpgsqlConnection connection = new NpgsqlConnection(connectionString);
            connection.Open();
            NpgsqlCommand npgsqlCommand = new NpgsqlCommand(command.CommandText, connection);
            npgsqlCommand.CommandType = command.CommandType;
            // Positional, since PostgreSQL's argument names are lower-cased and Npgsql quotes them.
            foreach (DbParameter parameter in command.Parameters)
                npgsqlCommand.Parameters.AddWithValue(parameter.Value);
            return npgsqlCommand.ExecuteReader(CommandBehavior.CloseConnection);
        }
    }
}
