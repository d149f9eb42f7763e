/*
 * Returns a reauthorization day count, as a string, for a merchant, terminal and card brand. The
 * merchant and terminal select a User, whose first MCCInfo row gives a category code. That code
 * and the brand then select an MCCIndustryInfo row. If no row matches both, the first row for the
 * brand alone is used, and 0 results when no row is found at any step.
 */
using System;
using System.Linq;
using EMVTalrivik.Entities;

namespace EMVTalrivik.Business
{
    public class GetReauthorizationDay
    {
        public string GetReauthorizationDeuDay(GetReauthorizationDayRequest getReauthorizationDayRequest)
        {
            int ReauthorizationDay = 0;
            string MerchantId = string.Empty;
            string TerminalId = string.Empty;
            string CardBrand = string.Empty;
            int UserId = 0;
            string mccCode = string.Empty;
            string responseMsg = string.Empty;
            MerchantId = getReauthorizationDayRequest.MerchantID;
            TerminalId = getReauthorizationDayRequest.TerminalID;
            CardBrand = getReauthorizationDayRequest.CardBrand;

            // One-letter brands v, m, d and a, in either case, become VI, MC, DCI and AX; any
            // other value is used unchanged. A null brand makes ToLower throw.
            if (CardBrand.ToLower() == "v")
            {
                CardBrand = "VI".ToUpper();
            }
            else if (CardBrand.ToLower() == "m")
            {
                CardBrand = "MC".ToUpper();
            }
            else if (CardBrand.ToLower() == "d")
            {
                CardBrand = "DCI".ToUpper();
            }
            else if (CardBrand.ToLower() == "a")
            {
                CardBrand = "AX".ToUpper();
            }
            try
            {
                using (EMVTicketParadigmDataContext dataContext = new EMVTicketParadigmDataContext())
                {
                    // Only the first User whose credit merchant and terminal IDs both match is
                    // used.
                    User userDetails = dataContext.User.Where(x => x.CreditMerchantID == MerchantId && x.CreditTerminalID == TerminalId).FirstOrDefault();
                    UserId = userDetails != null ? userDetails.UserId : 0;
                    if (userDetails != null)
                    {
                        MCCInfo mccinfo = dataContext.MCCInfo.Where(x => x.UserId == userDetails.UserId).FirstOrDefault();
                        mccCode = mccinfo != null ? mccinfo.MerchantCategoryCode : string.Empty;
                        if (mccinfo != null)
                        {
                            // For example, brand m with a category code that has no MC row falls
                            // back to the first MC row, so a row holding 30 gives "30".
                            MCCIndustryInfo mccReauth = dataContext.MCCIndustryInfo.Where(x => x.MCCCode == mccCode && x.CardBrand == CardBrand).FirstOrDefault();
                            if (mccReauth != null)
                            {
                                ReauthorizationDay = Convert.ToInt32(mccReauth.ReauthorizationDay);
                            }
                            else
                            {
                                MCCIndustryInfo mccReauthDef = dataContext.MCCIndustryInfo.Where(x => x.CardBrand == CardBrand).FirstOrDefault();
                                if (mccReauthDef != null)
                                {
                                    ReauthorizationDay = Convert.ToInt32(mccReauthDef.ReauthorizationDay);
                                }
                                else
                                {
                                    ReauthorizationDay = 0;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // The catch rethrows with the stack trace kept, so callers see the original
                // exception.
                throw;
            }
            // The count is returned as text, and "0" covers both a missing match and a stored 0.
            string error = (ReauthorizationDay).ToString();
            return error;
        }
    }
}
