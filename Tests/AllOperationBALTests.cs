/*
 * Runs AllOperationBAL against a live database through registration, login, wallet recharge and
 * team listing. Every request comes from Member, which sets Flag, user name, password, referral id
 * and a LevelCount of 2. Each test registers its own user names, because registering a taken name
 * throws.
 */
using ElveTor.BAL;
using ElveTor.ENTITY;
using System;
using System.Data.SqlClient;
using Xunit;

namespace ElveTor.Tests
{
    public class AllOperationBALTests
    {
        /// <summary>
        /// xUnit creates this object afresh for every test.
        /// </summary>
        AllOperationBAL oAllOperationBAL = new AllOperationBAL();

        AllOperationEntity Member(string flag, string userName, string refferalId = null, string password = "pw")
        {
            return new AllOperationEntity { Flag = flag, UserName = userName, Password = password, RefferalId = refferalId, LevelCount = "2" };
        }

        [Fact]
        public void RegisterRefusesTakenUserName()
        {
            Assert.Equal(1, oAllOperationBAL.InsertDetailsBAL(Member("Register", "ann")));
            // The first registration returns 1, and the duplicate fails inside the database as a
            // SqlException.
            Assert.Throws<SqlException>(() => oAllOperationBAL.InsertDetailsBAL(Member("Register", "ann")));
        }

        [Fact]
        public void LoginNeedsMatchingPassword()
        {
            oAllOperationBAL.InsertDetailsBAL(Member("Register", "bob"));
            Assert.Single(oAllOperationBAL.GetMemberLoginDetailsBAL(Member("Login", "bob")).Tables[0].Rows);
            // A wrong password gives an empty table, not an exception.
            Assert.Empty(oAllOperationBAL.GetMemberLoginDetailsBAL(Member("Login", "bob", password: "no")).Tables[0].Rows);
        }

        [Fact]
        public void RechargesAddUpInWallet()
        {
            AllOperationEntity oRecharge = new AllOperationEntity { Flag = "Recharge", Amount = "50" };
            oRecharge.id = oAllOperationBAL.InsertDetailsWithDSBAL(Member("Register", "cid")).Tables[0].Rows[0]["id"].ToString();
            Assert.Equal(2, oAllOperationBAL.RechargeWalletBAL(oRecharge));
            oAllOperationBAL.RechargeWalletBAL(oRecharge);
            // Two recharges of 50 sum to a Wallet of 100 on the member's login row.
            Assert.Equal(100m, Convert.ToDecimal(oAllOperationBAL.GetMemberLoginDetailsBAL(Member("Login", "cid")).Tables[0].Rows[0]["Wallet"]));
        }

        [Fact]
        public void TeamListsOneLevel()
        {
            oAllOperationBAL.InsertDetailsBAL(Member("Register", "eve", "dan"));
            oAllOperationBAL.InsertDetailsBAL(Member("Register", "fay", "eve"));
            // Under LevelCount 2, dan's team is only fay, referred by eve, and not eve herself.
            Assert.Equal("fay", Assert.Single(oAllOperationBAL.GetMemberDetailsBAL(Member("Team", "dan")).Tables[0].Select())["UserName"]);
        }
    }
}
