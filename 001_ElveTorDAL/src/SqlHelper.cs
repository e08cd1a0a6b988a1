using System.Data;
using System.Data.SqlClient;

namespace ElveTor.SQLHELPER
{
    public static class SqlHelper
    {
        public static int ExecuteNonQuery(string connectionString, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            using (SqlConnection oConnection = new SqlConnection(connectionString))
            {
                return CreateCommand(oConnection, commandType, commandText, commandParameters).ExecuteNonQuery();
            }
        }

        public static DataSet ExecuteDataset(string connectionString, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            using (SqlConnection oConnection = new SqlConnection(connectionString))
            {
                DataSet oDataSet = new DataSet();
                new SqlDataAdapter(CreateCommand(oConnection, commandType, commandText, commandParameters)).Fill(oDataSet);
                return oDataSet;
            }
        }

        private static SqlCommand CreateCommand(SqlConnection oConnection, CommandType commandType, string commandText, SqlParameter[] commandParameters)
        {
            SqlCommand oCommand = new SqlCommand(commandText, oConnection);
            oCommand.CommandType = commandType;
            foreach (SqlParameter oParameter in commandParameters)
            {
                if (oParameter != null)
                {
                    oCommand.Parameters.Add(oParameter);
                }
            }
            oConnection.Open();
            return oCommand;
        }
    }
}
