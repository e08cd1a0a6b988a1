/*
 * Runs SQL text or stored procedures on a new connection per call, returning either the
 * affected-row count or a filled DataSet. Both public methods get their command from
 * CreateCommand, which opens the connection, and the using declaration closes it when the public
 * method returns.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ElveTor.SQLHELPER
{
    public static class SqlHelper
    {
        public static int ExecuteNonQuery(string connectionString, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            using SqlConnection oConnection = new SqlConnection(connectionString);
            return CreateCommand(oConnection, commandType, commandText, commandParameters).ExecuteNonQuery();
        }

        public static DataSet ExecuteDataset(string connectionString, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            using SqlConnection oConnection = new SqlConnection(connectionString);
            DataSet oDataSet = new DataSet();
            // Fill leaves the already opened connection open, so the using declaration is what
            // closes it.
            new SqlDataAdapter(CreateCommand(oConnection, commandType, commandText, commandParameters)).Fill(oDataSet);
            return oDataSet;
        }

        private static SqlCommand CreateCommand(SqlConnection oConnection, CommandType commandType, string commandText, SqlParameter[] commandParameters)
        {
            SqlCommand oCommand = new SqlCommand(commandText, oConnection) { CommandType = commandType };
            // Null entries in the params array are dropped, so callers can pass optional
            // parameters as null.
            oCommand.Parameters.AddRange(Array.FindAll(commandParameters, oParameter => oParameter != null));
            oConnection.Open();
            return oCommand;
        }
    }
}
