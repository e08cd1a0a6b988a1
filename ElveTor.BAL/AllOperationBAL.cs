using ElveTor.DAL;
using ElveTor.ENTITY;
using System.Data;

namespace ElveTor.BAL
{
    /// <summary>
    /// Each method passes its entity unchecked to the matching data-layer call, so null or invalid
    /// input reaches the data layer as given.
    /// </summary>
    public class AllOperationBAL
    {
        /// <summary>
        /// Each instance makes its own data-layer object, so none is shared between instances.
        /// </summary>
        AllOperationDal oAllOperationDal = new AllOperationDal();

        public int InsertDetailsBAL(AllOperationEntity oLoginRegBal)
        {
            return oAllOperationDal.InsertDetailsDAL(oLoginRegBal);
        }

        public DataSet InsertDetailsWithDSBAL(AllOperationEntity oLoginRegBal)
        {
            return oAllOperationDal.InsertDetailsWithDSDAL(oLoginRegBal);
        }

        public int RechargeWalletBAL(AllOperationEntity oLoginRegBal)
        {
            return oAllOperationDal.RechargeWalletDAL(oLoginRegBal);
        }

        public DataSet GetMemberDetailsBAL(AllOperationEntity oLoginRegBal)
        {
            return oAllOperationDal.GetMemberDetailsDAL(oLoginRegBal);
        }

        public DataSet GetMemberLoginDetailsBAL(AllOperationEntity oLoginRegBal)
        {
            return oAllOperationDal.GetMemberLoginDetailsDAL(oLoginRegBal);
        }
    }
}
