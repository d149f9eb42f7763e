/*
 * Keeps only the last four characters of an account number, or returns an empty string for null,
 * empty or short input.
 */
using log4net;
using System.Data.SqlClient;
using Utility;
namespace ElvibexCertification.DAL
{
    public partial class DLTransactionELVIBEX
    {
        private string GetCardNumber(string primaryAccountNumber)
        {
            string cardNumber = string.Empty;

            if (!string.IsNullOrEmpty(primaryAccountNumber))
            {
                // The check is strictly greater than four, so a four-character input like "1234"
                // returns an empty string rather than itself.
                if (primaryAccountNumber.Length > 4)
                {
                    cardNumber = primaryAccountNumber.Substring(primaryAccountNumber.Length - 4);
                }
            }

            return cardNumber;
        }
    }
}
