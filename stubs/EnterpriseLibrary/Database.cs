// Stand-in for Microsoft.Practices.EnterpriseLibrary.Data, the maker's build of the Data Access Application Block
// (not served by any registry). Only the members the library calls. It hands on to MySqlConnector against the MariaDB
// that replaces SQL Server here: the argument of CreateDatabase is a connection string, stored-procedure parameters
// are discovered and the values given are set in order (parameters left over get NULL), every result set becomes a
// table of the DataSet, and text commands drop the SQL Server "(nolock)" hint that MariaDB does not have.
using System;
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using MySqlConnector;

namespace Microsoft.Practices.EnterpriseLibrary.Data
{
    public static class DatabaseFactory
    {
        public static Database CreateDatabase(string connectionString)
        {
            return new Database(connectionString);
        }

        public static Database CreateDatabase(string connectionString, bool isConnectionString)
        {
            return new Database(connectionString);
        }
    }

    public class Database
    {
        private readonly string connectionString;

        public Database(string connectionString)
        {
            this.connectionString = connectionString;
        }

        public DbCommand GetStoredProcCommand(string storedProcedureName, params object[] parameterValues)
        {
            MySqlCommand command = new MySqlCommand(storedProcedureName, new MySqlConnection(connectionString));
            command.CommandType = CommandType.StoredProcedure;
            command.Connection.Open();
            try
            {
                MySqlCommandBuilder.DeriveParameters(command);
            }
            finally
            {
                command.Connection.Close();
            }
            int index = 0;
            foreach (MySqlParameter parameter in command.Parameters)
            {
                if (parameter.Direction == ParameterDirection.ReturnValue)
                    continue;
                if (parameterValues != null && index < parameterValues.Length)
                    parameter.Value = parameterValues[index] ?? DBNull.Value;
                else
                    parameter.Value = DBNull.Value;
                index++;
            }
            if (parameterValues != null && parameterValues.Length > index)
                throw new InvalidOperationException(string.Format("{0} takes {1} parameters, {2} values given", storedProcedureName, index, parameterValues.Length));
            return command;
        }

        public DataSet ExecuteDataSet(DbCommand command)
        {
            DataSet dataSet = new DataSet();
            using (DbConnection connection = Connect(command))
            using (MySqlDataAdapter adapter = new MySqlDataAdapter((MySqlCommand)command))
            {
                adapter.Fill(dataSet);
            }
            return dataSet;
        }

        public DataSet ExecuteDataSet(string storedProcedureName, params object[] parameterValues)
        {
            return ExecuteDataSet(GetStoredProcCommand(storedProcedureName, parameterValues));
        }

        public DataSet ExecuteDataSet(CommandType commandType, string commandText)
        {
            string text = Regex.Replace(commandText, @"\(\s*nolock\s*\)", "", RegexOptions.IgnoreCase);
            MySqlCommand command = new MySqlCommand(text, new MySqlConnection(connectionString));
            command.CommandType = commandType;
            return ExecuteDataSet(command);
        }

        public object ExecuteScalar(string storedProcedureName, params object[] parameterValues)
        {
            DbCommand command = GetStoredProcCommand(storedProcedureName, parameterValues);
            using (Connect(command))
            {
                return command.ExecuteScalar();
            }
        }

        public int ExecuteNonQuery(string storedProcedureName, params object[] parameterValues)
        {
            DbCommand command = GetStoredProcCommand(storedProcedureName, parameterValues);
            using (Connect(command))
            {
                return command.ExecuteNonQuery();
            }
        }

        private DbConnection Connect(DbCommand command)
        {
            if (command.Connection == null)
                command.Connection = new MySqlConnection(connectionString);
            command.Connection.Open();
            return command.Connection;
        }
    }
}
