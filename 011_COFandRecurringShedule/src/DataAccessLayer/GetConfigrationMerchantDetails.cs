/*
 * Resolves merchant identity in two steps. GetMerchantMIDTID maps the merchant type ("us" or "pr",
 * any case) to a MerchantId and TerminalId from appSettings. GetMerchantDetails then finds the
 * User row holding that pair as its credit ids and copies its UserId.
 */
using COFandRecurringShedule.Entity;
using COFandRecurringShedule.Models;
using COFandRecurringShedule.Utility;
using System;
using System.Configuration;
using System.Linq;

namespace COFandRecurringShedule.DataAccessLayer
{
    public static class GetConfigrationMerchantDetails
    {
        public static ConfiguredMIDTID GetMerchantMIDTID(string TypeUser)
        {
            ConfiguredMIDTID obResult = new ConfiguredMIDTID();
            // A null TypeUser throws here, and a missing appSettings key makes ToString throw;
            // neither is caught.
            if (TypeUser.ToLower().Equals("us"))
            {
                obResult.MerchantId = ConfigurationManager.AppSettings["USMerchantId"].ToString();
                obResult.TerminalId = ConfigurationManager.AppSettings["USTerminalId"].ToString();
            }
            else if (TypeUser.ToLower().Equals("pr"))
            {
                obResult.MerchantId = ConfigurationManager.AppSettings["PRMerchantId"].ToString();
                obResult.TerminalId = ConfigurationManager.AppSettings["PRTerminalId"].ToString();
            }
            return obResult;

        }
        /// <summary>
        /// Fills Userid on the same object it receives. When no user matches or the query throws,
        /// Userid keeps its prior value and no error surfaces.
        /// </summary>
        public static ConfiguredMIDTID GetMerchantDetails(ConfiguredMIDTID objRequest)
        {
            try
            {
                using (COFandRecurringEntity entity = new COFandRecurringEntity())
                {
                    var userRepo = entity.User.Where(x => x.CreditMerchantID == objRequest.MerchantId && x.CreditTerminalID == objRequest.TerminalId).FirstOrDefault();
                    if (userRepo != null)
                    {
                        objRequest.Userid = userRepo.UserId;
                    }
                }
            }
            catch (Exception )
            {
            }
            return objRequest;
        }

    }
}
