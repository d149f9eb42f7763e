/*
 * Computes a percentage of an amount, rounded to two decimals, between start and end trace calls,
 * with any exception logged instead of thrown.
 */
using ElvibexCertification.Utility;
using System;
using System.Data.SqlClient;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Net.NetworkInformation;

namespace ElvibexCertification.DAL
{
    public partial class DLTransactionELVIBEX
    {
        private static double CalculateTaxes(double amount, double percentage)
        {
            // Get the current method name and create an entry log for function start.
            string methodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder strMessage = new StringBuilder();
            strMessage.Append("amount : ");
            strMessage.Append(amount);
            strMessage.Append(Environment.NewLine);
            strMessage.Append("percentage : ");
            strMessage.Append(percentage);
            strMessage.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(methodName, strMessage.ToString());
            // Stays 0 if anything throws before the assignment below.
            double total = 0;
            try
            {
                total = (percentage * amount) / 100.00;
                // Amount 1 at 12.5 percent gives 0.125, which rounds away from zero to 0.13, not
                // 0.12.
                total = Math.Round(total, 2, MidpointRounding.AwayFromZero);
                GenericHandler.CreateFunctionEndTrace(methodName);
            }
            catch (Exception ex)
            {
                // The exception is swallowed here, so the end trace is skipped and the caller
                // still gets total.
                ErrorLogging.LogError(ex);
            }
            return total;
        }
    }
}
