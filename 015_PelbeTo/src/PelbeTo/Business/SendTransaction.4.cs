using log4net;
using PelbeTo.Entities;
using PelbeTo.Utility;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using EMVRestaurant.Entities;
using Iso8583TransactionEntities = ParadigmGateway.Entities.Iso8583TransactionEntities;
using Table36 = ParadigmGateway.Entities.Table36;

namespace PelbeTo.Business
{
    #region SendTransaction

    /// <summary>
    /// This class processes transaction request by forwarding it to the payment network.
    /// </summary>
    public partial class SendTransaction
    {

        /// <summary>
        /// Creates the string for table 36 using the Iso8583TransactionEntities.
        /// </summary>
        /// <param name="objTransactionEntities">Iso8583TransactionEntities.</param>
        /// <returns>string for table 36.</returns>
        private string GetTable36ForAll(Iso8583TransactionEntities objTransactionEntities)
        {
            Table36 objTable36 = new Table36();

            if (!String.IsNullOrEmpty(objTransactionEntities.CustomerNumber))
            {
                // Customer number is left-padded with zeros to 10 characters before hex
                // conversion; a longer number is not truncated.
                objTable36.CustomerNumber = objTransactionEntities.CustomerNumber.PadLeft(10, ParadigmStaticValue.Zero);

                //hex conversion
                objTable36.CustomerNumber = ApplyDatawireFormat(GenericHandler.ConvertToHex(objTable36.CustomerNumber));
            }

            // The URL is skipped when the merchant category is the direct-marketing code.
            // MerchantCategoryCode must not be null when a URL is present, or Equals throws.
            if (!String.IsNullOrEmpty(objTransactionEntities.EcomURL) && !objTransactionEntities.MerchantCategoryCode.Equals(ParadigmStaticValue.MCCForDirectMarketing))
            {
                // Padding uses the hash character first and then replaces it with PI20, so any
                // hash already in the value is replaced too.
                objTable36.EcomURL = objTransactionEntities.EcomURL.PadRight(32, Convert.ToChar(ParadigmStaticValue.Hash));
                objTable36.EcomURL = objTable36.EcomURL.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
            }

            if (!String.IsNullOrEmpty(objTransactionEntities.OrderNumber))
            {
                objTable36.OrderNumber = objTransactionEntities.OrderNumber.PadRight(15, Convert.ToChar(ParadigmStaticValue.Hash));
                objTable36.OrderNumber = objTable36.OrderNumber.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
            }

            string tableToFill = SetTableProperties(objTable36);

            return tableToFill;
        }







        /// <summary>
        /// Split the parameter into 2bytes data.
        /// </summary>
        /// <param name="str">data input.</param>
        /// <param name="maxChunkSize">max chunk size.</param>
        /// <returns>list of 2bytes data.</returns>
        private IEnumerable<string> GetChunks(string str, int maxChunkSize)
        {
            // The last chunk may be shorter than maxChunkSize when the length is odd.
            for (int iCount = 0; iCount < str.Length; iCount += maxChunkSize)
                yield return str.Substring(iCount, Math.Min(maxChunkSize, str.Length - iCount));
        }

        // PARSM-931 Partial auth changes



    }
    #endregion
}
