/*
 * Runs SQL Server stored procedures for member registration, login, wallet recharge and member
 * lookup. Each method copies fields of an AllOperationEntity into positional SqlParameter slots
 * and passes them to SqlHelper with the connection string read in the constructor. Every call
 * sends @Flagtype first, taken from the entity's Flag, so the caller chooses which branch of a
 * procedure runs. Three methods share USP_MemberRegister. Methods returning int use
 * ExecuteNonQuery, and the rest return a DataSet from ExecuteDataset.
 */
using ElveTor.ENTITY;
using ElveTor.SQLHELPER;
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace ElveTor.DAL
{
    public class AllOperationDal
    {
        public string _connection = String.Empty;
        public AllOperationDal()
        {
            // The connection string named DbConnection must be present in the configuration, or
            // ToString is called on null and the constructor throws.
            _connection = ConfigurationManager.ConnectionStrings["DbConnection"].ToString();
        }
        /// <summary>
        /// Sends the same seven values as InsertDetailsWithDSDAL and returns the int from
        /// SqlHelper.ExecuteNonQuery instead of a DataSet.
        /// </summary>
        public int InsertDetailsDAL(AllOperationEntity oAllOperationEntity)
        {
            // The array has twenty slots, but only the first seven are assigned, so the remaining
            // thirteen stay null when passed to SqlHelper.
            SqlParameter[] oParameter = new SqlParameter[20];
            oParameter[0] = new SqlParameter("@Flagtype", oAllOperationEntity.Flag);
            oParameter[1] = new SqlParameter("@username", oAllOperationEntity.UserName);
            oParameter[2] = new SqlParameter("@password", oAllOperationEntity.Password);
            oParameter[3] = new SqlParameter("@Fname", oAllOperationEntity.Fname);
            oParameter[4] = new SqlParameter("@reffralid", oAllOperationEntity.RefferalId);
            oParameter[5] = new SqlParameter("@email", oAllOperationEntity.Email);
            oParameter[6] = new SqlParameter("@mobile", oAllOperationEntity.Mobile);
            return SqlHelper.ExecuteNonQuery(_connection, CommandType.StoredProcedure, "USP_MemberRegister", oParameter);
        }
        /// <summary>
        /// Use this overload when the chosen Flag branch of USP_MemberRegister returns rows the
        /// caller needs to read.
        /// </summary>
        public DataSet InsertDetailsWithDSDAL(AllOperationEntity oAllOperationEntity)
        {
            SqlParameter[] oParameter = new SqlParameter[20];
            oParameter[0] = new SqlParameter("@Flagtype", oAllOperationEntity.Flag);
            oParameter[1] = new SqlParameter("@username", oAllOperationEntity.UserName);
            oParameter[2] = new SqlParameter("@password", oAllOperationEntity.Password);
            oParameter[3] = new SqlParameter("@Fname", oAllOperationEntity.Fname);
            oParameter[4] = new SqlParameter("@reffralid", oAllOperationEntity.RefferalId);
            oParameter[5] = new SqlParameter("@email", oAllOperationEntity.Email);
            oParameter[6] = new SqlParameter("@mobile", oAllOperationEntity.Mobile);

            return SqlHelper.ExecuteDataset(_connection, CommandType.StoredProcedure, "USP_MemberRegister", oParameter);
        }
        public DataSet GetMemberLoginDetailsDAL(AllOperationEntity oAllOperationEntity)
        {
            // Only the flag, username and password are set here, so the other inputs of
            // USP_MemberRegister are not sent for this call.
            SqlParameter[] oParameter = new SqlParameter[10];
            oParameter[0] = new SqlParameter("@Flagtype", oAllOperationEntity.Flag);
            oParameter[1] = new SqlParameter("@username", oAllOperationEntity.UserName);
            oParameter[2] = new SqlParameter("@password", oAllOperationEntity.Password);

            return SqlHelper.ExecuteDataset(_connection, CommandType.StoredProcedure, "USP_MemberRegister", oParameter);
        }


        public int RechargeWalletDAL(AllOperationEntity oAllOperationEntity)
        {
            SqlParameter[] oParameter = new SqlParameter[20];
            oParameter[0] = new SqlParameter("@Flagtype", oAllOperationEntity.Flag);
            // The fund procedure identifies the member by the entity's id field, not by UserName.
            oParameter[1] = new SqlParameter("@memberid",  oAllOperationEntity.id);
            oParameter[2] = new SqlParameter("@Amount",  oAllOperationEntity.Amount);
            oParameter[3] = new SqlParameter("@image",  oAllOperationEntity.Image);
            oParameter[4] = new SqlParameter("@orderid",  oAllOperationEntity.OrderId);

            return SqlHelper.ExecuteNonQuery (_connection, CommandType.StoredProcedure, "USP_FundManagement", oParameter);
        }


        public DataSet GetMemberDetailsDAL(AllOperationEntity oAllOperationEntity)
        {
            SqlParameter[] oParameter = new SqlParameter[10];
            oParameter[0] = new SqlParameter("@Flagtype", oAllOperationEntity.Flag);
            // The entity's LevelCount is sent as @level, alongside the username, to the
            // user-information procedure.
            oParameter[1] = new SqlParameter("@level", oAllOperationEntity.LevelCount);
            oParameter[2] = new SqlParameter("@username", oAllOperationEntity.UserName);

            return SqlHelper.ExecuteDataset(_connection, CommandType.StoredProcedure, "usp_getUserAllInformation", oParameter);
        }

    }
}
