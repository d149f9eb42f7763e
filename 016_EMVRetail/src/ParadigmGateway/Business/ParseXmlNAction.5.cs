/*
 * Builds the bit 48 field for a transaction request from its ZIP code and street address. The
 * field is a fixed prefix, then the ZIP padded to nine characters, then the street address cut and
 * padded to twenty. Hash padding and spaces are swapped for the PI20 value, and any failure is
 * logged.
 */
using System;
using System.Text;
using ParadigmGateway.Entities;
using ParadigmGateway.Utility;
using System.Reflection;
using System.Data.SqlClient;

namespace ParadigmGateway.Business
{
    /// <summary>
    /// Class holds all the reponse messages from NPT Boarding Host in the required formats
    /// </summary>
    public partial class ParseXmlNAction
    {
        #region Private Static Methods



        /// <summary>
        /// GetBit48data
        /// </summary>
        private static string GetBit48data(TransactionRequest objTransRequest)
        {
            string getCurrentMethodName = MethodBase.GetCurrentMethod().Name;

            StringBuilder parameters = new StringBuilder();
            parameters.Append("objTransRequest : ");
            parameters.Append(objTransRequest);
            parameters.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(getCurrentMethodName, parameters.ToString());



            string bit48_ = string.Empty;
            try
            {
                // Truncation writes back to the caller's request object and happens before
                // trimming, so leading spaces count toward the twenty.
                if (objTransRequest.StreetAddress != null && objTransRequest.StreetAddress.Length > 20)
                {
                    objTransRequest.StreetAddress = objTransRequest.StreetAddress.Substring(0, 20);
                }

                StringBuilder stbBit48_ = new StringBuilder("|00|3199");
                // Both values are required; if either is null or empty, bit48_ stays empty and the
                // prefix is discarded.
                if (!string.IsNullOrEmpty(objTransRequest.ZipCode) && !string.IsNullOrEmpty(objTransRequest.StreetAddress))
                {

                    // Example: "12345" becomes "12345" plus four Hash characters, each later
                    // replaced by PI20; a ZIP longer than nine is not shortened.
                    string ZipCode = objTransRequest.ZipCode.Trim().PadRight(9, Convert.ToChar(ParadigmStaticValue.Hash));
                    ZipCode = ZipCode.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
                    // Spaces inside the value are replaced as well as the padding.
                    ZipCode = ZipCode.Replace(" ", ParadigmStaticValue.PI20);
                    stbBit48_.Append(ZipCode);

                    string StreetAddress = objTransRequest.StreetAddress.Trim().PadRight(20, Convert.ToChar(ParadigmStaticValue.Hash));
                    StreetAddress = StreetAddress.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
                    StreetAddress = StreetAddress.Replace(" ", ParadigmStaticValue.PI20);
                    bit48_ = stbBit48_.Append(StreetAddress).ToString();
                }


                GenericHandler.CreateFunctionEndTrace(getCurrentMethodName);

            }
            catch (Exception exception)
            {
                // Any exception, including a Hash value Convert.ToChar cannot turn into one
                // character, ends here and the method returns bit48_, normally still empty.
                ErrorLogging.LogError(exception);
            }
            return bit48_;
        }




        #endregion



    }

}
