using System;
using System.Linq;
using ElvibexCertification.Utility;
using ElvibexTalriVik.DAL;

namespace ElvibexCertification.DAL
{
    public partial class DLTransactionELVIBEX
    {
        /// <summary>
        /// The issuer country of a card, from the global BIN range table of the ticket database
        /// (looked up by the first six digits); empty when the card is too short or not found.
        /// </summary>
        private string GetCountryCode(string primaryAccountNumber)
        {
            string countryCode = string.Empty;
            try
            {
                if (!string.IsNullOrEmpty(primaryAccountNumber) && primaryAccountNumber.Length >= 6)
                {
                    using (ElvibexTicketEntities db = new ElvibexTicketEntities())
                    {
                        var binRange = db.usp_CheckGlobalBinRange(primaryAccountNumber.Substring(0, 6)).FirstOrDefault();
                        if (binRange != null)
                            countryCode = Convert.ToString(binRange.countrycode);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            return countryCode;
        }
    }
}
