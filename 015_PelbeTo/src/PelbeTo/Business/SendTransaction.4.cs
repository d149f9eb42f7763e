using log4net;
using PelbeTo.Entities;
using PelbeTo.Process;
using PelbeTo.Utility;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using EMVRestaurant.Entities;

namespace PelbeTo.Business
{
    #region SendTransaction

    /// <summary>
    /// This class processes transaction request by forwarding it to the payment network.
    /// </summary>
    public partial class SendTransaction
    {
        /// <summary>
        /// Creates the string for table 14(Reversal) using the Iso8583TransactionEntities.
        /// </summary>
        /// <param name="objTransactionEntities">Iso8583TransactionEntities.</param>
        /// <param name="cIssuer">card issuer value.</param>
        /// <returns>string for table 14.</returns>
        private string GetTable14ForReversal(Iso8583TransactionEntities objTransactionEntities, CardIssuer cIssuer)
        {
            // The indexer throws if the parsed bit 63 holds no table "14".
            var tableBit63 = ResponseHandler.SetBit63TablesResponse(objTransactionEntities.ReversalBit63);
            string tableToFill = tableBit63["14"];
            // An empty table 14 skips the card-brand edits but still gets the prefix and length
            // header below.
            if (tableToFill.Count() > 0)
            {
                switch (cIssuer)
                {
                    case CardIssuer.None:
                    case CardIssuer.MC:
                    case CardIssuer.DCI:
                        // Positions 68 to 91 of the reversal table are cut and replaced with the
                        // formatted total auth amount converted to hex, so the table keeps its
                        // offsets only if the formatted amount hexes to the same width.
                        tableToFill = tableToFill.Remove(68, 24);

                        string extraChargeAmount = SendTransaction.FormatAmount(CurrencyCode.US, Convert.ToDouble(objTransactionEntities.TotalAuthAmount));
                        extraChargeAmount = GenericHandler.ConvertToHex(extraChargeAmount);
                        tableToFill = tableToFill.Insert(68, extraChargeAmount);
                        break;
                    case CardIssuer.Visa:
                        // For Visa, the 48 characters after position 44 are removed and two hex
                        // amounts are appended at the end instead of inserted in place.
                        tableToFill = tableToFill.Remove(44, 48);

                        string extraChargeAmount1 = SendTransaction.FormatAmount(CurrencyCode.US, Convert.ToDouble(objTransactionEntities.TotalAuthAmount));
                        extraChargeAmount1 = GenericHandler.ConvertToHex(extraChargeAmount1);

                        string extraChargeAmount2 = SendTransaction.FormatAmount(CurrencyCode.US, Convert.ToDouble(objTransactionEntities.TotalAuthAmount));
                        extraChargeAmount2 = GenericHandler.ConvertToHex(extraChargeAmount2);

                        tableToFill = tableToFill + extraChargeAmount1 + extraChargeAmount2;
                        break;
                }
            }
            // The "3134" prefix is added before pipe formatting so it is split into "|31|34" with
            // the rest of the table and counted in the length.
            tableToFill = "3134" + tableToFill;
            tableToFill = ApplyDatawireFormat(tableToFill);

            // The length header must be computed after ApplyDatawireFormat, because it relies on
            // the pipes that formatting adds.
            tableToFill = SetAdditionalTableLength(tableToFill) + tableToFill;

            // Both reversal fields are cleared once used, so a later call on the same entity
            // starts with empty reversal data.
            objTransactionEntities.TotalAuthAmount = string.Empty;
            objTransactionEntities.ReversalBit63 = string.Empty;

            return tableToFill;
        }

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
        /// Set the table properties.
        /// </summary>
        /// <param name="tableToFill">table object to fill.</param>        
        /// <returns>string data for the tables</returns>
        private string SetTableProperties(object tableToFill)
        {
            // to log request
            var methodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder dataToLog = new StringBuilder();
            dataToLog.Append("tableToFill : ");
            dataToLog.Append(tableToFill);
            dataToLog.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(methodName, dataToLog.ToString());

            Type objType = tableToFill.GetType();
            PropertyInfo[] objProperties = objType.GetProperties();
            string tableData = string.Empty;

            foreach (var item in objProperties)
            {
                // Properties are concatenated in the order reflection returns them, and empty or
                // null ones are skipped, so field order in the output follows the declaration
                // order of the table class.
                string fieldValue = Convert.ToString(item.GetValue(tableToFill));
                if (!String.IsNullOrEmpty(fieldValue))
                    tableData = tableData + fieldValue;
            }

            // Every table built here gets its length header prepended, so callers must not add one
            // again.
            tableData = SetAdditionalTableLength(tableData) + tableData;
            GenericHandler.CreateFunctionEndTrace(methodName);
            return tableData;
        }

        /// <summary>
        /// Creates the string for table p2 for VISA using the Iso8583TransactionEntities.
        /// </summary>
        /// <param name="objTransactionEntities">Iso8583TransactionEntities.</param>
        /// <returns>string for table p2.</returns>
        private string GetTableP2ForVISA(Iso8583TransactionEntities objTransactionEntities)
        {
            TableP2 objTableP2 = new TableP2();

            //Order Information Date
            objTableP2.OrderDate = "01" + DateTime.Now.ToString("yyMMdd") + "|1C";
            // A tax amount of exactly zero takes the else branch, where the indicator depends on
            // whether taxes are enabled.
            if (objTransactionEntities.TaxAmount != Convert.ToDouble(0))
            {
                // Rounding through decimal to two places before FormatAmount keeps binary double
                // noise out of the amount. Example: 1.005 becomes "1.00" or "1.01", depending on
                // the stored double.
                objTableP2.TaxAmount = Convert.ToDecimal(objTransactionEntities.TaxAmount).ToString("0.00");
                objTableP2.TaxAmount = "02" + FormatAmount(CurrencyCode.US, Convert.ToDouble(objTableP2.TaxAmount)) + "|1C";
                objTableP2.TaxIndicator = "031|1C";
            }
            else
            {
                //Call to action-1, if Tax amount is empty
                if (!objTransactionEntities.IsTaxesEnables)
                {
                    // With taxes disabled, a zero tax amount is still sent with indicator 2; with
                    // taxes enabled, only indicator 0 is sent.
                    objTableP2.TaxAmount = "02" + FormatAmount(CurrencyCode.US, Convert.ToDouble("0.00")) + "|1C";
                    objTableP2.TaxIndicator = "032|1C";
                }
                else
                    objTableP2.TaxIndicator = "030" + "|1C";
            }
            if (!String.IsNullOrEmpty(objTransactionEntities.PurchaseIdentifier))
            {
                objTableP2.PurchaseIdentifier = objTransactionEntities.PurchaseIdentifier;
                objTableP2.PurchaseIdentifier = objTableP2.PurchaseIdentifier.PadRight(25, Convert.ToChar(ParadigmStaticValue.Hash));
                objTableP2.PurchaseIdentifier = "04" + objTableP2.PurchaseIdentifier.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20) + "|1C";
            }
            if (!String.IsNullOrEmpty(objTransactionEntities.CustomerReferenceIdentifier))
            {
                objTableP2.CustomerReferenceIdentifier = "05" + objTransactionEntities.CustomerReferenceIdentifier + "|1C";
            }
            if (objTransactionEntities.DiscountAmount != Convert.ToDouble(0))
            {
                objTableP2.DiscountAmount = Convert.ToDecimal(objTransactionEntities.DiscountAmount).ToString("0.00");
                objTableP2.DiscountAmount = "06" + FormatAmount(CurrencyCode.US, Convert.ToDouble(objTableP2.DiscountAmount)) + "|1C";
            }
            if (objTransactionEntities.FreightAmount != Convert.ToDouble(0))
            {
                objTableP2.FreightAmount = Convert.ToDecimal(objTransactionEntities.FreightAmount).ToString("0.00");
                objTableP2.FreightAmount = "07" + FormatAmount(CurrencyCode.US, Convert.ToDouble(objTableP2.FreightAmount)) + "|1C";
            }
            if (objTransactionEntities.DutyAmount != Convert.ToDouble(0))
            {
                objTableP2.DutyAmount = Convert.ToDecimal(objTransactionEntities.DutyAmount).ToString("0.00");
                objTableP2.DutyAmount = "08" + FormatAmount(CurrencyCode.US, Convert.ToDouble(objTableP2.DutyAmount)) + "|1C";
            }

            //Destination Postal Code
            if (!String.IsNullOrEmpty(objTransactionEntities.ZipCode))
                objTableP2.DestinationPostalCode = objTransactionEntities.ZipCode;
            else
                objTableP2.DestinationPostalCode = objTransactionEntities.MerchantZip;

            // A null merchant zip, used when ZipCode is empty, makes PadRight throw.
            objTableP2.DestinationPostalCode = objTableP2.DestinationPostalCode.PadRight(10, Convert.ToChar(ParadigmStaticValue.Hash));
            objTableP2.DestinationPostalCode = "09" + objTableP2.DestinationPostalCode.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20) + "|1C";

            //ShipFromPostalZipCode
            objTableP2.ShipFromPostalZipCode = objTransactionEntities.MerchantZip;
            objTableP2.ShipFromPostalZipCode = objTableP2.ShipFromPostalZipCode.PadRight(10, Convert.ToChar(ParadigmStaticValue.Hash));

            //09000000001C0000|
            if (!String.IsNullOrEmpty(objTransactionEntities.DestinationCountryCode))
                objTableP2.ShipFromPostalZipCode = "10" + objTableP2.ShipFromPostalZipCode.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20) + "|1C";
            else
                objTableP2.ShipFromPostalZipCode = "10" + objTableP2.ShipFromPostalZipCode.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);

            // Field 10 ends with a separator only when field 11 follows, so the last field in the
            // table never has a trailing "|1C".
            if (!String.IsNullOrEmpty(objTransactionEntities.DestinationCountryCode))
            {
                objTableP2.DestinationCountryCode = "11" + objTransactionEntities.DestinationCountryCode;
            }

            string tableToFill = SetTableProperties(objTableP2);

            return tableToFill;
        }

        /// <summary>
        /// Creates the string for table p2 for MC using the Iso8583TransactionEntities.
        /// </summary>
        /// <param name="objTransactionEntities">Iso8583TransactionEntities.</param>        
        /// <returns>string for table p2.</returns>
        private string GetTableP2ForMC(Iso8583TransactionEntities objTransactionEntities)
        {
            TableP2 objTableP2 = new TableP2();

            if (objTransactionEntities.TaxAmount != Convert.ToDouble(0))
            {
                objTableP2.TaxAmount = Convert.ToDecimal(objTransactionEntities.TaxAmount).ToString("0.00");
                objTableP2.TaxAmount = FormatAmount(CurrencyCode.US, Convert.ToDouble(objTableP2.TaxAmount));
                // For MC, the first three characters of the formatted amount are dropped, unlike
                // the Visa and ELVIBEX tables.
                objTableP2.TaxAmount = "02" + objTableP2.TaxAmount.Substring(3) + "|1C";
                objTableP2.TaxIndicator = "03Y|1C";
            }
            else
            {
                //Call to action-1, if Tax amount is empty
                if (!objTransactionEntities.IsTaxesEnables)
                {
                    objTableP2.TaxAmount = FormatAmount(CurrencyCode.US, Convert.ToDouble("0.00"));
                    objTableP2.TaxAmount = "02" + objTableP2.TaxAmount.Substring(3) + "|1C";
                    objTableP2.TaxIndicator = "03N|1C";
                }
                else
                    objTableP2.TaxIndicator = "03|20|1C";
            }
            if (!String.IsNullOrEmpty(objTransactionEntities.PurchaseIdentifier))
            {
                objTableP2.PurchaseIdentifier = objTransactionEntities.PurchaseIdentifier;
                objTableP2.PurchaseIdentifier = objTableP2.PurchaseIdentifier.PadRight(25, Convert.ToChar(ParadigmStaticValue.Hash));
                objTableP2.PurchaseIdentifier = "04" + objTableP2.PurchaseIdentifier.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20) + "|1C";
            }
            if (!String.IsNullOrEmpty(objTransactionEntities.CustomerReferenceIdentifier))
            {
                objTableP2.CustomerReferenceIdentifier = "05" + objTransactionEntities.CustomerReferenceIdentifier + "|1C";
            }
            if (objTransactionEntities.FreightAmount != Convert.ToDouble(0))
            {
                objTableP2.FreightAmount = Convert.ToDecimal(objTransactionEntities.FreightAmount).ToString("0.00");
                objTableP2.FreightAmount = "07" + FormatAmount(CurrencyCode.US, Convert.ToDouble(objTableP2.FreightAmount)) + "|1C";
            }
            if (objTransactionEntities.DutyAmount != Convert.ToDouble(0))
            {
                objTableP2.DutyAmount = Convert.ToDecimal(objTransactionEntities.DutyAmount).ToString("0.00");
                objTableP2.DutyAmount = "08" + FormatAmount(CurrencyCode.US, Convert.ToDouble(objTableP2.DutyAmount)) + "|1C";
            }

            //Destination Postal Code
            if (!String.IsNullOrEmpty(objTransactionEntities.ZipCode))
                objTableP2.DestinationPostalCode = objTransactionEntities.ZipCode;
            else
                objTableP2.DestinationPostalCode = objTransactionEntities.MerchantZip;

            objTableP2.DestinationPostalCode = objTableP2.DestinationPostalCode.PadRight(10, Convert.ToChar(ParadigmStaticValue.Hash));
            objTableP2.DestinationPostalCode = "09" + objTableP2.DestinationPostalCode.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20) + "|1C";

            //ShipFromPostalZipCode
            objTableP2.ShipFromPostalZipCode = objTransactionEntities.MerchantZip;
            objTableP2.ShipFromPostalZipCode = objTableP2.ShipFromPostalZipCode.PadRight(10, Convert.ToChar(ParadigmStaticValue.Hash));

            objTableP2.ShipFromPostalZipCode = "10" + objTableP2.ShipFromPostalZipCode.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20) + "|1C";

            //09000000001C0000|
            if (!String.IsNullOrEmpty(objTransactionEntities.DestinationCountryCode))
            {
                // Field 11 keeps its trailing separator here, because field 12 may follow it.
                objTableP2.DestinationCountryCode = "11" + objTransactionEntities.DestinationCountryCode + "|1C";
            }
            if (!String.IsNullOrEmpty(objTransactionEntities.MerchantTaxId))
            {
                objTableP2.MerchantTaxID = objTransactionEntities.MerchantTaxId;
                objTableP2.MerchantTaxID = objTableP2.MerchantTaxID.PadRight(15, Convert.ToChar(ParadigmStaticValue.Hash));
                objTableP2.MerchantTaxID = "12" + objTableP2.MerchantTaxID.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
            }

            string tableToFill = SetTableProperties(objTableP2);

            return tableToFill;
        }

        /// <summary>
        /// Creates the string for table p2 for ELVIBEX using the Iso8583TransactionEntities.
        /// </summary>
        /// <param name="objTransactionEntities">Iso8583TransactionEntities.</param>
        /// <returns>string for table p2.</returns>
        private string GetTableP2ForELVIBEX(Iso8583TransactionEntities objTransactionEntities)
        {
            TableP2 objTableP2 = new TableP2();

            if (objTransactionEntities.TaxAmount != Convert.ToDouble(0))
            {
                objTableP2.TaxAmount = Convert.ToDecimal(objTransactionEntities.TaxAmount).ToString("0.00");
                objTableP2.TaxAmount = "02" + FormatAmount(CurrencyCode.US, Convert.ToDouble(objTableP2.TaxAmount)) + "|1C";
            }
            else
            {
                // ELVIBEX always sends field 02, using 0.00 when no tax amount is set.
                objTableP2.TaxAmount = "0.00";
                objTableP2.TaxAmount = "02" + FormatAmount(CurrencyCode.US, Convert.ToDouble(objTableP2.TaxAmount)) + "|1C";
            }

            if (!String.IsNullOrEmpty(objTransactionEntities.PurchaseIdentifier))
            {
                objTableP2.PurchaseIdentifier = objTransactionEntities.PurchaseIdentifier;
                objTableP2.PurchaseIdentifier = objTableP2.PurchaseIdentifier.PadRight(25, Convert.ToChar(ParadigmStaticValue.Hash));
                objTableP2.PurchaseIdentifier = "04" + objTableP2.PurchaseIdentifier.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20) + "|1C";
            }
            if (!String.IsNullOrEmpty(objTransactionEntities.CustomerReferenceIdentifier))
            {
                objTableP2.CustomerReferenceIdentifier = "05" + objTransactionEntities.CustomerReferenceIdentifier + "|1C";
            }

            //Destination Postal Code
            if (!String.IsNullOrEmpty(objTransactionEntities.ZipCode))
                objTableP2.DestinationPostalCode = objTransactionEntities.ZipCode;
            else
                objTableP2.DestinationPostalCode = objTransactionEntities.MerchantZip;

            objTableP2.DestinationPostalCode = objTableP2.DestinationPostalCode.PadRight(10, Convert.ToChar(ParadigmStaticValue.Hash));
            // Field 09 is the last ELVIBEX field, so it has no trailing separator.
            objTableP2.DestinationPostalCode = "09" + objTableP2.DestinationPostalCode.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);

            string tableToFill = SetTableProperties(objTableP2);

            return tableToFill;
        }

        /// <summary>
        /// Formats the length of the table data.
        /// </summary>
        /// <param name="data">data.</param>
        /// <returns>formatted table length.</returns>
        public string SetAdditionalTableLength(string data)
        {
            var methodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder dataToLog = new StringBuilder();
            dataToLog.Append("data : ");
            dataToLog.Append(data);
            dataToLog.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(methodName, dataToLog.ToString());

            String tableWithPipes = string.Empty;
            // Every pipe in the data is taken to start a two-character hex byte; plain text
            // without pipes is counted one character per byte.
            int noOfPipesInData = data.Count(p => p.Equals(ParadigmStaticValue.pipe));
            int dataWithoutPipeLength = data.Replace(Convert.ToString(ParadigmStaticValue.pipe), "").Length;
            // The length counts characters with pipes removed, then subtracts the pipe count
            // again, so each "|XX" group counts as one byte. Example: "|31|34" gives 4 - 2 = 2,
            // written as "|00|02".
            tableWithPipes = Convert.ToString(ParadigmStaticValue.pipe) + Convert.ToString(dataWithoutPipeLength - noOfPipesInData).PadLeft(4, ParadigmStaticValue.Zero).Insert(2, Convert.ToString(ParadigmStaticValue.pipe));

            GenericHandler.CreateFunctionEndTrace(methodName);
            return tableWithPipes;
        }

        /// <summary>
        /// Appending a pipe after every two bytes of data.
        /// </summary>
        /// <param name="dataToFormat">simple datawire string</param>
        /// <returns>appended string</returns>
        private string ApplyDatawireFormat(string dataToFormat)
        {            
            var methodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder dataToLog = new StringBuilder();
            dataToLog.Append("dataToFormat : ");
            dataToLog.Append(dataToFormat);
            dataToLog.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(methodName, dataToLog.ToString());
            
            string datawireFormat = string.Empty;

            // Data of two characters or fewer is kept as one group, so the pipe is still added in
            // front. Example: "AB" becomes "|AB" and "ABC" becomes "|AB|C".
            if (dataToFormat.Length > 2)
            {
                var lstData = GetChunks(dataToFormat, 2);
                datawireFormat = Convert.ToString(ParadigmStaticValue.pipe) + String.Join(Convert.ToString(ParadigmStaticValue.pipe), lstData);
            }
            else
                datawireFormat = Convert.ToString(ParadigmStaticValue.pipe) + dataToFormat;
            
            GenericHandler.CreateFunctionEndTrace(methodName);
            return datawireFormat;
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

        /// <summary>
        /// print in format if there is an error in response.
        /// </summary>
        /// <returns>string to be printed on cmd.</returns>
        private string ErrorFormatResponse()
        {
            var methodName = MethodBase.GetCurrentMethod().Name;            
            StringBuilder dataToLog = new StringBuilder();
            dataToLog.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(methodName, dataToLog.ToString());

            StringBuilder errorData = new StringBuilder();
            try
            {
                errorData.Append(ParadigmStaticValue.ResponseTag0);
                // The response code "05" is fixed, so every error response reports the same result
                // with a transaction-not-found message.
                errorData.Append("05");errorData.Append(ParadigmStaticValue.splitand.ToString());
                errorData.Append(ParadigmStaticValue.ResponseTag1);
                errorData.Append(ParadigmStaticValue.TransactionNotFound);errorData.Append(ParadigmStaticValue.splitand.ToString());
                errorData.Append(ParadigmStaticValue.ResponseTag2);
                errorData.Append(string.Empty);errorData.Append(ParadigmStaticValue.splitand.ToString());
                errorData.Append(ParadigmStaticValue.ResponseTag3);
                errorData.Append(string.Empty);errorData.Append(ParadigmStaticValue.splitand.ToString());
                errorData.Append(ParadigmStaticValue.ResponseTag4);
                errorData.Append(string.Empty);errorData.Append(ParadigmStaticValue.splitand.ToString());
                errorData.Append(ParadigmStaticValue.ResponseTag5);
                errorData.Append(string.Empty);errorData.Append(ParadigmStaticValue.splitand.ToString());
                errorData.Append(ParadigmStaticValue.ResponseTag6);
                errorData.Append(string.Empty);errorData.Append(ParadigmStaticValue.splitand.ToString());
                errorData.Append(ParadigmStaticValue.ResponseTag7);
                errorData.Append(string.Empty);errorData.Append(ParadigmStaticValue.splitand.ToString());
                errorData.Append(ParadigmStaticValue.ResponseTag8);
                errorData.Append(string.Empty);errorData.Append(ParadigmStaticValue.splitand.ToString());
                errorData.Append(ParadigmStaticValue.ResponseTag9);
                errorData.Append(string.Empty);errorData.Append(ParadigmStaticValue.splitand.ToString());
                errorData.Append(ParadigmStaticValue.ResponseTag10);
                errorData.Append(string.Empty);errorData.Append(ParadigmStaticValue.splitand.ToString());
                errorData.Append(ParadigmStaticValue.ResponseTag11);
                errorData.Append(string.Empty);errorData.Append(ParadigmStaticValue.splitand.ToString());
                errorData.Append(ParadigmStaticValue.ResponseTag12);
                errorData.Append(string.Empty);errorData.Append(ParadigmStaticValue.splitand.ToString());
                errorData.Append(ParadigmStaticValue.ResponseTag13);
                errorData.Append(string.Empty);errorData.Append(ParadigmStaticValue.splitand.ToString());
                errorData.Append(ParadigmStaticValue.ResponseTag14);
                errorData.Append(string.Empty);errorData.Append(ParadigmStaticValue.splitand.ToString());
                errorData.Append(ParadigmStaticValue.ResponseTag15);
                errorData.Append(string.Empty);errorData.Append(ParadigmStaticValue.splitand.ToString());
                errorData.Append(ParadigmStaticValue.ResponseTag16);
                errorData.Append(string.Empty);errorData.Append(ParadigmStaticValue.splitand.ToString());
                errorData.Append(ParadigmStaticValue.ResponseTag17);
                errorData.Append(string.Empty);errorData.Append(ParadigmStaticValue.splitand.ToString());
                errorData.Append(ParadigmStaticValue.ResponseTag18);
                errorData.Append(string.Empty);errorData.Append(ParadigmStaticValue.splitand.ToString());
                errorData.Append(ParadigmStaticValue.ResponseTag19);
                // The last tag has no trailing separator, so the output holds one separator fewer
                // than the number of tags.
                errorData.Append(string.Empty);

                GenericHandler.CreateFunctionEndTrace(methodName);
            }
            catch (Exception ex)
            {
                // On failure, the partly built text is still returned rather than an empty string.
                ErrorLogging.LogError(ex);
            }
            return errorData.ToString();
        }
        // PARSM-931 Partial auth changes

        /// <summary>
        /// Check if the customer requested for Partial authorization.
        /// </summary>
        /// <param name="userid">userid</param>
        /// <returns>ispartial authorization.</returns>
        private bool IsPartialAuth(int userid)
        {
            bool _result;
            try
            {
                using (var emv = new EMVRestParadigmDataContext())
                {
                    // When no user matches, val is null; the NullReferenceException is caught and
                    // the result becomes false.
                    var val = emv.User.Where(x => x.UserId == userid).FirstOrDefault();
                    _result = val.IsPartialAuth;
                }
            }
            catch (Exception)
            {
                _result = false;
            }
            return _result;
        }

        /// <summary>
        /// Convert data to hexValue
        /// </summary>
        /// <param name="data">data to convert to hex</param>
        /// <returns>hexValue</returns>
        public string ConvertToHex_Test(string data)
        {
            StringBuilder sb = new StringBuilder();
            char[] values = data.ToCharArray();
            try
            {
                foreach (var letter in values)
                {
                    // Get the integral value of the character.
                    int value = Convert.ToInt32(letter);
                    // Convert the decimal value to a hexadecimal value in string form.
                    string hexOutput = String.Format("{0:X}", value);
                    sb.Append(Convert.ToString(hexOutput));
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }

            return sb.ToString();
        }

        /// <summary>
        /// format the amount to eight bytes data
        /// </summary>
        /// <param name="value">amount to format.</param>
        /// <returns>amount as eight bytes data.</returns>
        public static string FormatAmountEightBytes(double value)
        {
            var newLine = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator.ToCharArray();
            // The value is split on the current culture's decimal separator to count parts: one
            // part means a whole number, two mean a fractional part.
            string[] lines = value.ToString().Split(newLine);
            string formatValue = string.Empty;
            switch (lines.Length)
            {
                case 1:
                    break;
                case 2:
                    // Rounding to two places matches the two decimals kept by the format below.
                    value = Math.Round(value, 2);
                    break;
                default:
                    throw new InvalidOperationException("Something bad happened!");
            }
            // Removing "." assumes the format used a dot. Under a comma-decimal culture the
            // separator stays in and the result is wrong. Example: 12.5 gives "1250", padded to
            // "00001250".
            formatValue = string.Format("{0:0.00}", value).Replace(".", "");
            // PadLeft never truncates, so amounts of 1,000,000.00 or more produce more than eight
            // characters.
            return formatValue.PadLeft(8, ParadigmStaticValue.Zero);
        }
    }
    #endregion
}
