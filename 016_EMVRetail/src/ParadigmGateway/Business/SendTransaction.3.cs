#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Globalization;
using log4net;
using ParadigmGateway.Entities;
using ParadigmGateway.Utility;
using EMVRetail.Entities;

#endregion

namespace ParadigmGateway.Business
{
    public partial class SendTransaction
    {

        #region Methods
        private string GetTable14ForReversal(Iso8583TransactionEntities objTransactionEntities, CardIssuer cIssuer)
        {
            Dictionary<string, string> dctTables = ResponseHandler.SetBit63TablesResponse(objTransactionEntities.ReversalBit63);
            string table14 = dctTables["14"];
            // The reversal's saved field 63 tables are reused, and only the amount fields of table
            // 14 are rewritten to the final authorized total; index 68, 44 and the lengths are
            // hex-character offsets, so they count two characters per byte.
            switch (cIssuer)
            {
                case CardIssuer.None:
                case CardIssuer.MC:
                    // For MC (and None) the last 24 hex characters from offset 68 are replaced in
                    // place by the hex form of the total, so the table keeps its length as long as
                    // FormatAmount yields 12 characters.
                    table14 = table14.Remove(68, 24);
                    string chargeAmount = FormatAmount(CurrencyCode.US, Convert.ToDouble(objTransactionEntities.TotalAuthAmount));
                    chargeAmount = GenericHandler.ConvertToHex(chargeAmount);
                    table14 = table14.Insert(68, chargeAmount);
                    break;
                case CardIssuer.Visa:
                case CardIssuer.DCI:
                    // For Visa and DCI the two trailing amounts (48 hex characters from offset 44)
                    // are dropped and the settlement and billing amounts are appended again, both
                    // set to the same total.
                    table14 = table14.Remove(44, 48);
                    string settlementAmount = FormatAmount(CurrencyCode.US, Convert.ToDouble(objTransactionEntities.TotalAuthAmount));
                    settlementAmount = GenericHandler.ConvertToHex(settlementAmount);
                    string billingAmount = FormatAmount(CurrencyCode.US, Convert.ToDouble(objTransactionEntities.TotalAuthAmount));
                    billingAmount = GenericHandler.ConvertToHex(billingAmount);
                    table14 = table14 + settlementAmount + billingAmount;
                    break;
                // Elvibex keeps the reversal's table 14 unchanged; only the prefix and length are
                // added below.
                case CardIssuer.Elvibex:
                    break;
            }

            // Hex of the table id "14" is put in front before the pipe formatting, so the id is
            // counted in the table length.
            table14 = ("3134" + table14);
            table14 = ApplyDatawireFormat(table14);
            table14 = SetAdditionalTableLength(table14) + table14;
            // Both fields are cleared after use so later messages built from the same entity do
            // not reuse this reversal's amount or table data.
            objTransactionEntities.TotalAuthAmount = string.Empty;
            objTransactionEntities.ReversalBit63 = string.Empty;
            return table14;
        }
        /// <summary>
        /// Builds table 36 from the customer number, e-commerce URL and order number; a field left
        /// empty is left out of the table by SetTableProperties.
        /// </summary>
        private string GetTable36ForAll(Iso8583TransactionEntities objTransactionEntities,int MerchantTypeId)
        {
            Table36 table36Entity = new Table36();
            if (!string.IsNullOrEmpty(objTransactionEntities.CustomerNumber))
            {
                // Customer number is zero-padded on the left to 10 characters, then hex-encoded
                // and pipe-formatted; longer values are not cut.
                table36Entity.CustomerNumber = objTransactionEntities.CustomerNumber.PadLeft(10, ParadigmStaticValue.Zero);
                table36Entity.CustomerNumber = ApplyDatawireFormat(GenericHandler.ConvertToHex(table36Entity.CustomerNumber));
            }
            // The URL is not sent for merchants whose type id equals the direct-marketing MCC.
            if (!string.IsNullOrEmpty(objTransactionEntities.EcomURL) && !MerchantTypeId.Equals(ParadigmStaticValue.MCCForDirectMarketing))
            {
                // Padding marks fill positions with Hash first, then every Hash is replaced by
                // PI20, so a Hash already in the input is replaced too.
                table36Entity.EcomURL = objTransactionEntities.EcomURL.PadRight(32, Convert.ToChar(ParadigmStaticValue.Hash));
                table36Entity.EcomURL = table36Entity.EcomURL.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
            }
            if (!string.IsNullOrEmpty(objTransactionEntities.OrderNumber))
            {
                table36Entity.OrderNumber = objTransactionEntities.OrderNumber.PadRight(15, Convert.ToChar(ParadigmStaticValue.Hash));
                table36Entity.OrderNumber = table36Entity.OrderNumber.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
            }
            string transTable36 = SetTableProperties(table36Entity);
            return transTable36;
        }

        /// <summary>
        /// Joins the non-empty values of all public properties of the table object in the order
        /// reflection gives them, then puts the length prefix in front; the property declaration
        /// order therefore decides the field order on the wire.
        /// </summary>
        public string SetTableProperties(object tableToFill)
        {
            StringBuilder strNewMessage = new StringBuilder();
            strNewMessage.Append("tableToFill : ");
            strNewMessage.Append(tableToFill);
            strNewMessage.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace("SetTableProperties", strNewMessage.ToString());
            Type fillObj = tableToFill.GetType();
            System.Reflection.PropertyInfo[] props = fillObj.GetProperties();
            string strBuildTable = String.Empty;
            foreach (var prop in props)
            {
                string strData = Convert.ToString(prop.GetValue(tableToFill));
                if (!string.IsNullOrEmpty(strData))
                    strBuildTable += strData;
            }
            strBuildTable = SetAdditionalTableLength(strBuildTable) + strBuildTable;
            GenericHandler.CreateFunctionEndTrace("SetTableProperties");
            return strBuildTable;
        }
        /// <summary>
        /// Each field is a two-digit field number, its value and a "|1C" separator; the last field
        /// written carries no separator.
        /// </summary>
        private string GetTableP2ForVISA(Iso8583TransactionEntities objTransactionEntities)
        {
            TableP2 tableP2 = new TableP2();

            //order date
            tableP2.OrderDate = "01" + DateTime.Now.ToString("yyMMdd") + "|1C";

            // Tax indicator: 1 when tax is present, 2 when taxes are not enabled (a zero tax
            // amount is sent too), 0 when taxes are enabled but the amount is zero.
            if (objTransactionEntities.TaxAmount != Convert.ToDouble(0))
            {
                tableP2.TaxAmount = Convert.ToDecimal(objTransactionEntities.TaxAmount).ToString("0.00");
                tableP2.TaxAmount = "02" + FormatAmount(CurrencyCode.US, Convert.ToDouble(tableP2.TaxAmount)) + "|1C";
                tableP2.TaxIndicator = "031|1C";
            }
            else if (!objTransactionEntities.IsTaxesEnables)
            {
                tableP2.TaxAmount = "02" + FormatAmount(CurrencyCode.US, Convert.ToDouble("0.00")) + "|1C";
                tableP2.TaxIndicator = "032|1C";
            }
            else
            {
                tableP2.TaxIndicator = "030|1C";
            }
            if (!string.IsNullOrEmpty(objTransactionEntities.PurchaseIdentifier))
            {
                tableP2.PurchaseIdentifier = objTransactionEntities.PurchaseIdentifier;
                tableP2.PurchaseIdentifier = tableP2.PurchaseIdentifier.PadRight(25, Convert.ToChar(ParadigmStaticValue.Hash));
                tableP2.PurchaseIdentifier = "04" + tableP2.PurchaseIdentifier.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20) + "|1C";
            }
            if (!string.IsNullOrEmpty(objTransactionEntities.CustomerReferenceIdentifier))
            {
                tableP2.CustomerReferenceIdentifier = "05" + objTransactionEntities.CustomerReferenceIdentifier + "|1C";
            }
            if (objTransactionEntities.DiscountAmount != Convert.ToDouble(0))
            {
                tableP2.DiscountAmount = Convert.ToDecimal(objTransactionEntities.DiscountAmount).ToString("0.00");
                tableP2.DiscountAmount = "06" + FormatAmount(CurrencyCode.US, Convert.ToDouble(tableP2.DiscountAmount)) + "|1C";
            }
            if (objTransactionEntities.FreightAmount != Convert.ToDouble(0))
            {
                tableP2.FreightAmount = Convert.ToDecimal(objTransactionEntities.FreightAmount).ToString("0.00");
                tableP2.FreightAmount = "07" + FormatAmount(CurrencyCode.US, Convert.ToDouble(tableP2.FreightAmount)) + "|1C";
            }
            if (objTransactionEntities.DutyAmount != Convert.ToDouble(0))
            {
                tableP2.DutyAmount = Convert.ToDecimal(objTransactionEntities.DutyAmount).ToString("0.00");
                tableP2.DutyAmount = "08" + FormatAmount(CurrencyCode.US, Convert.ToDouble(tableP2.DutyAmount)) + "|1C";
            }
            // for cases when destination postal code set to blank
            if (!string.IsNullOrEmpty(objTransactionEntities.ZipCode))
                tableP2.DestinationPostalCode = objTransactionEntities.ZipCode;
            else
                tableP2.DestinationPostalCode = objTransactionEntities.MerchantZip;

            tableP2.DestinationPostalCode = tableP2.DestinationPostalCode.PadRight(10, Convert.ToChar(ParadigmStaticValue.Hash));
            tableP2.DestinationPostalCode = "09" + tableP2.DestinationPostalCode.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20) + "|1C";

            // ship from postal code
            tableP2.ShipFromPostalZipCode = objTransactionEntities.MerchantZip;
            tableP2.ShipFromPostalZipCode = tableP2.ShipFromPostalZipCode.PadRight(10, Convert.ToChar(ParadigmStaticValue.Hash));
            // for cases when destination country code set to blank
            if (!string.IsNullOrEmpty(objTransactionEntities.DestinationCountryCode))
                tableP2.ShipFromPostalZipCode = "10" + tableP2.ShipFromPostalZipCode.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20) + "|1C";
            else
                tableP2.ShipFromPostalZipCode = "10" + tableP2.ShipFromPostalZipCode.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
            // international merchants only
            if (!string.IsNullOrEmpty(objTransactionEntities.DestinationCountryCode))
            {
                tableP2.DestinationCountryCode = "11" + objTransactionEntities.DestinationCountryCode;
            }
            string transTableP2 = SetTableProperties(tableP2);
            return transTableP2;
        }
        /// <summary>
        /// Mastercard layout: the tax amount drops the first three characters of the formatted
        /// amount, and the indicator is Y, N or a blank byte.
        /// </summary>
        private string GetTableP2ForMC(Iso8583TransactionEntities objTransactionEntities)
        {
            TableP2 tableP2 = new TableP2();

            if (objTransactionEntities.TaxAmount != Convert.ToDouble(0))
            {
                tableP2.TaxAmount = Convert.ToDecimal(objTransactionEntities.TaxAmount).ToString("0.00");
                tableP2.TaxAmount = FormatAmount(CurrencyCode.US, Convert.ToDouble(tableP2.TaxAmount));
                // Substring(3) assumes FormatAmount returns at least three characters.
                tableP2.TaxAmount = "02" + tableP2.TaxAmount.Substring(3) + "|1C";
                tableP2.TaxIndicator = "03Y|1C";
            }
            else if (!objTransactionEntities.IsTaxesEnables)
            {
                tableP2.TaxAmount = FormatAmount(CurrencyCode.US, Convert.ToDouble("0.00"));
                tableP2.TaxAmount = "02" + tableP2.TaxAmount.Substring(3) + "|1C";
                tableP2.TaxIndicator = "03N|1C";
            }
            else
            {
                // "|20" is a blank byte in place of the Y/N value.
                tableP2.TaxIndicator = "03|20|1C";
            }

            if (!string.IsNullOrEmpty(objTransactionEntities.PurchaseIdentifier))
            {
                tableP2.PurchaseIdentifier = objTransactionEntities.PurchaseIdentifier;
                tableP2.PurchaseIdentifier = tableP2.PurchaseIdentifier.PadRight(25, Convert.ToChar(ParadigmStaticValue.Hash));
                tableP2.PurchaseIdentifier = "04" + tableP2.PurchaseIdentifier.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20) + "|1C";
            }
            if (!string.IsNullOrEmpty(objTransactionEntities.CustomerReferenceIdentifier))
            {
                tableP2.CustomerReferenceIdentifier = "05" + objTransactionEntities.CustomerReferenceIdentifier + "|1C";
            }
            if (objTransactionEntities.FreightAmount != Convert.ToDouble(0))
            {
                tableP2.FreightAmount = Convert.ToDecimal(objTransactionEntities.FreightAmount).ToString("0.00");
                tableP2.FreightAmount = "07" + FormatAmount(CurrencyCode.US, Convert.ToDouble(tableP2.FreightAmount)) + "|1C";
            }
            if (objTransactionEntities.DutyAmount != Convert.ToDouble(0))
            {
                tableP2.DutyAmount = Convert.ToDecimal(objTransactionEntities.DutyAmount).ToString("0.00");
                tableP2.DutyAmount = "08" + FormatAmount(CurrencyCode.US, Convert.ToDouble(tableP2.DutyAmount)) + "|1C";
            }
            // for cases when destination postal code set to blank
            if (!string.IsNullOrEmpty(objTransactionEntities.ZipCode))
                tableP2.DestinationPostalCode = objTransactionEntities.ZipCode;
            else
                tableP2.DestinationPostalCode = objTransactionEntities.MerchantZip;

            tableP2.DestinationPostalCode = tableP2.DestinationPostalCode.PadRight(10, Convert.ToChar(ParadigmStaticValue.Hash));
            tableP2.DestinationPostalCode = "09" + tableP2.DestinationPostalCode.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20) + "|1C";

            // ship from postal code
            tableP2.ShipFromPostalZipCode = objTransactionEntities.MerchantZip;
            tableP2.ShipFromPostalZipCode = tableP2.ShipFromPostalZipCode.PadRight(10, Convert.ToChar(ParadigmStaticValue.Hash));
            tableP2.ShipFromPostalZipCode = "10" + tableP2.ShipFromPostalZipCode.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20) + "|1C";
            // international merchants only
            if (!string.IsNullOrEmpty(objTransactionEntities.DestinationCountryCode))
            {
                tableP2.DestinationCountryCode = "11" + objTransactionEntities.DestinationCountryCode + "|1C";
            }
            if (!string.IsNullOrEmpty(objTransactionEntities.MerchantTaxId))
            {
                tableP2.MerchantTaxID = objTransactionEntities.MerchantTaxId;
                tableP2.MerchantTaxID = tableP2.MerchantTaxID.PadRight(15, Convert.ToChar(ParadigmStaticValue.Hash));
                // Merchant tax id is the last field when present, so it carries no "|1C".
                tableP2.MerchantTaxID = "12" + tableP2.MerchantTaxID.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
            }

            string transTableP2 = SetTableProperties(tableP2);
            return transTableP2;
        }
        /// <summary>
        /// Elvibex always sends a tax amount, zero when none is given, and ends with the destination
        /// postal code.
        /// </summary>
        private string GetTableP2ForELVIBEX(Iso8583TransactionEntities objTransactionEntities)
        {
            TableP2 tableP2 = new TableP2();
            if (objTransactionEntities.TaxAmount != Convert.ToDouble(0))
            {
                tableP2.TaxAmount = Convert.ToDecimal(objTransactionEntities.TaxAmount).ToString("0.00");
                tableP2.TaxAmount = "02" + FormatAmount(CurrencyCode.US, Convert.ToDouble(tableP2.TaxAmount)) + "|1C";
            }
            else
            {
                tableP2.TaxAmount = "0.00";
                tableP2.TaxAmount = "02" + FormatAmount(CurrencyCode.US, Convert.ToDouble(tableP2.TaxAmount)) + "|1C";
            }
            if (!string.IsNullOrEmpty(objTransactionEntities.PurchaseIdentifier))
            {
                tableP2.PurchaseIdentifier = objTransactionEntities.PurchaseIdentifier;
                tableP2.PurchaseIdentifier = tableP2.PurchaseIdentifier.PadRight(25, Convert.ToChar(ParadigmStaticValue.Hash));
                tableP2.PurchaseIdentifier = "04" + tableP2.PurchaseIdentifier.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20) + "|1C";
            }
            if (!string.IsNullOrEmpty(objTransactionEntities.CustomerReferenceIdentifier))
            {
                tableP2.CustomerReferenceIdentifier = "05" + objTransactionEntities.CustomerReferenceIdentifier + "|1C";
            }
            // for cases when destination postal code set to blank
            if (!string.IsNullOrEmpty(objTransactionEntities.ZipCode))
                tableP2.DestinationPostalCode = objTransactionEntities.ZipCode;
            else
                tableP2.DestinationPostalCode = objTransactionEntities.MerchantZip;

            tableP2.DestinationPostalCode = tableP2.DestinationPostalCode.PadRight(10, Convert.ToChar(ParadigmStaticValue.Hash));
            // Destination postal code is the last field here, so it has no separator.
            tableP2.DestinationPostalCode = "09" + tableP2.DestinationPostalCode.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
            
            string transTableP2 = SetTableProperties(tableP2);
            return transTableP2;
        }



        /// <summary>
        /// Builds the two-byte length prefix in pipe form, counting data bytes only: every "|xx"
        /// group is one byte. For example "|31|34|AB" has 9 characters and 3 pipes: (9 - 3) - 3 = 3
        /// bytes, giving "|00|03".
        /// </summary>
        public string SetAdditionalTableLength(string data)
        {
            StringBuilder strNewMessage = new StringBuilder();
            strNewMessage.Append("data : ");
            strNewMessage.Append(data);
            strNewMessage.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace("SetAdditionalTableLength", strNewMessage.ToString());
            string additionalTableLength = string.Empty;
            // get total number of "|" in data
            int pipes = data.Count(p => p.Equals(ParadigmStaticValue.pipe));
            // get total number of bytes in given data
            int totalBytes = data.Replace(Convert.ToString(ParadigmStaticValue.pipe), "").Length;
            // data wire processing fix starts here
            // add length to the beginning of string
            additionalTableLength = Convert.ToString(ParadigmStaticValue.pipe) + Convert.ToString(totalBytes - pipes).PadLeft(4, ParadigmStaticValue.Zero).Insert(2, Convert.ToString(ParadigmStaticValue.pipe));
            // data wire processing fix ends here
            GenericHandler.CreateFunctionEndTrace("SetAdditionalTableLength");
            return additionalTableLength;
        }

        /// <summary>
        /// Splits a hex string into two-character groups, each preceded by a pipe, e.g. "3134"
        /// becomes "|31|34".
        /// </summary>
        public string ApplyDatawireFormat(string dataToFormat)
        {
            StringBuilder strNewMessage = new StringBuilder();
            strNewMessage.Append("dataToFormat : ");
            strNewMessage.Append(dataToFormat);
            strNewMessage.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace("ApplyDatawireFormat", strNewMessage.ToString());
            string formattedData = string.Empty;

            // apply P I P I format
            // 00 | 37 | 23 | 70 | 37 | 37 | 00
            if (dataToFormat.Length > 2)
            {
                // An odd length leaves a one-character last group.
                var dataParts = GetChunks(dataToFormat, 2);
                formattedData = Convert.ToString(ParadigmStaticValue.pipe) + string.Join(Convert.ToString(ParadigmStaticValue.pipe), dataParts);
            }
            else // in case data string lenth is only 2 characters
                formattedData = Convert.ToString(ParadigmStaticValue.pipe) + dataToFormat;

            GenericHandler.CreateFunctionEndTrace("ApplyDatawireFormat");
            return formattedData;
        }

        /// <summary>
        /// Break a string into fixed-size chunks and return them as strings
        /// </summary>
        /// <param name="str"></param>
        /// <param name="maxChunkSize"></param>
        /// <returns></returns>
        private IEnumerable<string> GetChunks(string str, int maxChunkSize)
        {
            // The last chunk is shorter when the length is not a multiple of maxChunkSize.
            for (int iCount = 0; iCount < str.Length; iCount += maxChunkSize)
                yield return str.Substring(iCount, Math.Min(maxChunkSize, str.Length - iCount));
        }

        /// <summary>
        /// Builds a response with code "05" and the not-found text, all other tags present but
        /// empty, so callers can parse it with the same tag layout as a real response.
        /// </summary>
        private string ErrorFormatResponse()
        {
            string methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder strNewMessage = new StringBuilder();
            strNewMessage.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(methodName, strNewMessage.ToString());
            StringBuilder response = new StringBuilder();

            try
            {

                response.Append(ParadigmStaticValue.ResponseTag0);
                response.Append("05");
                response.Append(ParadigmStaticValue.splitand);
                response.Append(ParadigmStaticValue.ResponseTag1);
                response.Append(ParadigmStaticValue.TransactionNotFound);
                response.Append(ParadigmStaticValue.splitand);
                response.Append(ParadigmStaticValue.ResponseTag2);
                response.Append(string.Empty); //retry attempt
                response.Append(ParadigmStaticValue.splitand);
                response.Append(ParadigmStaticValue.ResponseTag3);
                response.Append(string.Empty); //host response text
                response.Append(ParadigmStaticValue.splitand);
                response.Append(ParadigmStaticValue.ResponseTag4);
                response.Append(string.Empty);  //archieve number
                response.Append(ParadigmStaticValue.splitand);
                response.Append(ParadigmStaticValue.ResponseTag5);
                response.Append(string.Empty); //approval code
                response.Append(ParadigmStaticValue.splitand);
                response.Append(ParadigmStaticValue.ResponseTag6);
                response.Append(string.Empty); //approved amount
                response.Append(ParadigmStaticValue.splitand);
                response.Append(ParadigmStaticValue.ResponseTag7);
                response.Append(string.Empty); //avs result
                response.Append(ParadigmStaticValue.splitand);
                response.Append(ParadigmStaticValue.ResponseTag8);
                response.Append(string.Empty); //retrieval Number
                response.Append(ParadigmStaticValue.splitand);
                response.Append(ParadigmStaticValue.ResponseTag9);
                response.Append(string.Empty); //transaction  date
                response.Append(ParadigmStaticValue.splitand);
                response.Append(ParadigmStaticValue.ResponseTag10);
                response.Append(string.Empty); //transaction  time
                response.Append(ParadigmStaticValue.splitand);
                response.Append(ParadigmStaticValue.ResponseTag11);
                response.Append(string.Empty); //track eligibty
                response.Append(ParadigmStaticValue.splitand);
                response.Append(ParadigmStaticValue.ResponseTag12);
                response.Append(string.Empty); //network authentication code
                response.Append(ParadigmStaticValue.splitand);
                response.Append(ParadigmStaticValue.ResponseTag13);
                response.Append(string.Empty); //Auth Mediator Code
                response.Append(ParadigmStaticValue.splitand);
                response.Append(ParadigmStaticValue.ResponseTag14);
                response.Append(string.Empty); // response tag 14 ACI
                response.Append(ParadigmStaticValue.splitand);
                response.Append(ParadigmStaticValue.ResponseTag15);
                response.Append(string.Empty); //Reserved 
                response.Append(ParadigmStaticValue.splitand);
                response.Append(ParadigmStaticValue.ResponseTag16);
                response.Append(string.Empty); //store response text
                response.Append(ParadigmStaticValue.splitand);
                response.Append(ParadigmStaticValue.ResponseTag17);
                response.Append(string.Empty); // response to store the routing
                response.Append(ParadigmStaticValue.splitand);
                response.Append(ParadigmStaticValue.ResponseTag18);
                response.Append(string.Empty);//avs extended response including verbal
                response.Append(ParadigmStaticValue.splitand);
                response.Append(ParadigmStaticValue.ResponseTag19);
                response.Append(string.Empty); // card holder response
                response.Append(ParadigmStaticValue.splitand);
                response.Append(ParadigmStaticValue.ResponseTag20);
                response.Append(string.Empty); // Response tag 20 for FAVI code

                GenericHandler.CreateFunctionEndTrace(methodName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            return response.ToString();
        }

        /// <summary>
        /// Any failure, including an unknown user id giving a null user, is reported as false, so
        /// partial approval is off unless it is read to be on.
        /// </summary>
        private bool IsPartialAuth(int userid)
        {
            try
            {
                using (EMVRetailParadigmDataContext ctx = new EMVRetailParadigmDataContext())
                {
                    User user = ctx.User.Where(x=> x.UserId == userid).FirstOrDefault();
                    return user.IsPartialAuth;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }


        public string ConvertToHex_Test(string data)
        {
            StringBuilder strTemp = new StringBuilder();
            char[] japaniseCharArr = data.ToCharArray();
            try
            {
                foreach (char japanchar in japaniseCharArr)
                {
                    // Each UTF-16 char is written as uppercase hex with no padding, so a char
                    // below 0x10 gives one digit and the output cannot be split back into chars.
                    int pushFormatCharInIntIndex = Convert.ToInt32(japanchar);
                    string HdToHex = string.Format("{0:X}", pushFormatCharInIntIndex);
                    strTemp.Append(Convert.ToString(HdToHex));
                }
            }
            catch(Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            return strTemp.ToString();

        }
        /// <summary>
        /// Format the amount in 8 bytes
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string FormatAmountEightBytes(double value)
        {
            //ensure only two decimal places in the value
            char[] cArray = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator.ToCharArray();
            // The split uses the current culture's decimal separator, but the "." replace below
            // assumes a dot; on other cultures the formatted value may keep its separator.
            string[] s = value.ToString().Split(cArray);
            string amountHolder = string.Empty;

            switch (s.Length)
            {
                case 1:
                    //do nothing
                    break;
                case 2:
                    // Rounds to two decimals, e.g. 12.345 gives "1234" or "1235" by double
                    // rounding, then "00001234" after padding.
                    value = Math.Round(value, 2);
                    break;
                default:
                    // More than one separator means the value text could not be read as a plain
                    // decimal.
                    throw new InvalidOperationException("Something bad happened!");
            }

            amountHolder = string.Format("{0:0.00}", value).Replace(".", "");
            // Cents without separator, zero-padded to 8; values over 999999.99 give more than 8
            // characters and are not cut.
            return amountHolder.PadLeft(8, ParadigmStaticValue.Zero);
        }

        #endregion


    }
}
