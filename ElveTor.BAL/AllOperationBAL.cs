/*
 * Passes each call straight to one data-access object and returns its integer or DataSet result
 * unchanged, with no checks of its own.
 */
using ElveTor.DAL;
using ElveTor.ENTITY;
using System.Data;

namespace ElveTor.BAL
{
    public class AllOperationBAL
    {
        /// <summary>
        /// Each AllOperationBAL instance creates and keeps its own data-access object, and every
        /// method here goes through it.
        /// </summary>
        AllOperationDal oAllOperationDal = new AllOperationDal();

        public int InsertDetailsBAL(AllOperationEntity oAllOperationEntity)
        {
            return oAllOperationDal.InsertDetailsDAL(oAllOperationEntity);
        }

        /// <summary>
        /// Takes the same entity as InsertDetailsBAL but returns the DataSet from the data layer
        /// instead of an integer.
        /// </summary>
        public DataSet InsertDetailsWithDSBAL(AllOperationEntity oAllOperationEntity)
        {
            return oAllOperationDal.InsertDetailsWithDSDAL(oAllOperationEntity);
        }

        public int RechargeWalletBAL(AllOperationEntity oAllOperationEntity)
        {
            return oAllOperationDal.RechargeWalletDAL(oAllOperationEntity);
        }

        public DataSet GetMemberDetailsBAL(AllOperationEntity oAllOperationEntity)
        {
            return oAllOperationDal.GetMemberDetailsDAL(oAllOperationEntity);
        }

        public DataSet GetMemberLoginDetailsBAL(AllOperationEntity oAllOperationEntity)
        {
            return oAllOperationDal.GetMemberLoginDetailsDAL(oAllOperationEntity);
        }
    }
}
