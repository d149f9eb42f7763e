/*
 * Builds and formats request and response text for the gateway. For reversals and credits it
 * produces bit-63 tables: values are hex-encoded, split by ApplyDatawireFormat into two-character
 * chunks led by the ParadigmStaticValue.pipe delimiter, then prefixed by SetAdditionalTableLength
 * with a chunk count computed from the already formatted string, so those two calls must run in
 * that order. It also assembles tagged responses joined by ParadigmStaticValue.splitand, both a
 * fixed "not found" reply and one filled from the first CAP key row read through
 * CAPKeyParadigmDataContext. Most methods write start/end entries to the shared
 * GenericHandler.TraceLog; on an exception that log is written out and cleared.
 */
using CAPKeyDownload.Business;
using CAPKeyDownload.Entities;
using ParadigmGateway.Entities;
using ParadigmGateway.Utility;
using CurrencyCode = PelbeTo.Entities.CurrencyCode;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;

namespace ParadigmGateway.Business
{
    public partial class SendTransaction
    {
        #region Reversal TLV

        //This function create and return tlv for tag 14 for reversal
        private string GetTable14ForReversal(Iso8583TransactionEntities objTransactionEntities, CardIssuer cIssuer)
        {
            // Stays empty when the reversal's bit 63 holds no table 14, and the switch below then
            // works from an empty string.
            String tag14Data = string.Empty;
            //Collect Table14Data from reversal bit 63
            Dictionary<string, string> dicResponseBit63 = ResponseHandler.SetBit63TablesResponse(objTransactionEntities.ReversalBit63);
            
            if (dicResponseBit63.ContainsKey("14"))
            {
                tag14Data = dicResponseBit63["14"];
            }

            // Any issuer value not listed here skips the amount rewrite and keeps table 14 as read
            // from the reversal.
            switch (cIssuer)
            {
                case CardIssuer.None:
                case CardIssuer.MC:
                case CardIssuer.DCI:
                    // Cuts the 24 characters at offset 68, so existing data must be at least 92
                    // characters long, and writes the hex-encoded total authorized amount into the
                    // same offset.
                    tag14Data = (tag14Data == string.Empty) ? string.Empty : tag14Data.Remove(68, 24);
                    // The amount is formatted as US currency whatever the original transaction
                    // used, then hex-encoded before insertion.
                    string TotalAuthAmount = FormatAmount(CurrencyCode.US, Convert.ToDouble(objTransactionEntities.TotalAuthAmount));
                    TotalAuthAmount = GenericHandler.ConvertToHex(TotalAuthAmount);
                    tag14Data = tag14Data.Insert(68, TotalAuthAmount);
                    break;

                case CardIssuer.Visa:
                    // For Visa everything from offset 44 through offset 91 is dropped, and two hex
                    // amount fields are appended at the end instead of being inserted.
                    tag14Data = (tag14Data == string.Empty) ? string.Empty : tag14Data.Remove(44, 48);
                    string TotalAuthAmountVisa = FormatAmount(CurrencyCode.US, Convert.ToDouble(objTransactionEntities.TotalAuthAmount));
                    TotalAuthAmountVisa = GenericHandler.ConvertToHex(TotalAuthAmountVisa);
                    string TotalAmountVisa = FormatAmount(CurrencyCode.US, Convert.ToDouble(objTransactionEntities.TotalAuthAmount));
                    TotalAmountVisa = GenericHandler.ConvertToHex(TotalAmountVisa);
                    tag14Data = tag14Data + TotalAuthAmountVisa + TotalAmountVisa;
                    break;
            }
            //Append tag number with tlv for 14
            tag14Data = "3134" + tag14Data;
            // Formatting runs before the length is computed, because SetAdditionalTableLength
            // counts chunks in the formatted string; the length prefix then goes in front of the
            // formatted table.
            tag14Data = ApplyDatawireFormat(tag14Data);
            tag14Data = SetAdditionalTableLength(tag14Data) + tag14Data;

            // Clears the reversal inputs on the shared entity so a later request built from the
            // same object does not carry them again.
            objTransactionEntities.TotalAuthAmount = string.Empty;
            objTransactionEntities.ReversalBit63 = string.Empty;

            return tag14Data;
        }
        #endregion

        #region Create credit

        //This function is used to create and return tlv for tag 36
        private string GetTable36ForAll(Iso8583TransactionEntities objTransactionEntities, CardIssuer issuer, int MerchantTypeId)
        {
            //To fetch the instance of the tag 36 and set the default property for the issuer in that object 
            Table36 objTable36 = new Table36(issuer);
            if (!string.IsNullOrEmpty(objTransactionEntities.CustomerNumber))
            {
                // Left-padded with zeros to 10 characters; a longer value is kept whole, since
                // PadLeft never truncates.
                objTable36.CustomerNumber = objTransactionEntities.CustomerNumber.PadLeft(10, ParadigmStaticValue.Zero);
                // Hex-encoded and then chunked, but unlike the reversal table it gets no length
                // prefix here.
                objTable36.CustomerNumber = ApplyDatawireFormat(GenericHandler.ConvertToHex(objTable36.CustomerNumber));
            }

            // The e-commerce URL is left out when the merchant type equals the direct-marketing
            // MCC.
            if (!string.IsNullOrEmpty(objTransactionEntities.EcomURL) && !MerchantTypeId.Equals(ParadigmStaticValue.MCCForDirectMarketing))
            {
                // Right-padded to 32 with the Hash character, then every Hash, including any
                // already in the URL, is replaced by PI20. Longer URLs are not cut.
                objTable36.EcomURL = objTransactionEntities.EcomURL.PadRight(32, Convert.ToChar(ParadigmStaticValue.Hash));
                objTable36.EcomURL = objTable36.EcomURL.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
            }

            if (!string.IsNullOrEmpty(objTransactionEntities.OrderNumber))
            {
                // Same pad-and-replace scheme as the URL, with a width of 15.
                objTable36.OrderNumber = objTransactionEntities.OrderNumber.PadRight(15, Convert.ToChar(ParadigmStaticValue.Hash));
                objTable36.OrderNumber = objTable36.OrderNumber.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
            }

            // Returns whatever SetTableProperties makes of the issuer defaults plus the fields set
            // above.
            return SetTableProperties(objTable36);
        }

        #endregion

        #region TLV DataWire length format

        //This function will set the length of the passed data with TLV formate 
        public string SetAdditionalTableLength(string data)
        {
            string currentMethodName = MethodBase.GetCurrentMethod().Name;

            StringBuilder sbParameter = new StringBuilder();
            sbParameter.Append("data : ");
            sbParameter.Append(data);
            sbParameter.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(currentMethodName, sbParameter.ToString());
            // In formatted data each delimiter comes before one two-character chunk, so the
            // delimiter count is also the number of chunks.
            int delimiterCount = data.Where(p => p.Equals(ParadigmStaticValue.pipe)).Count();
            int actualLegth = data.Replace(Convert.ToString(ParadigmStaticValue.pipe), "").Length;

            // Example: "|31|34|AB" has 3 delimiters and 6 other characters, so 6 - 3 = 3, which
            // pads to "0003", is split to "00|03", and is returned as "|00|03". Counts above 9999
            // give more than four digits.
            string additionaldata = Convert.ToString(ParadigmStaticValue.pipe) + Convert.ToString(actualLegth - delimiterCount).PadLeft(4, ParadigmStaticValue.Zero).Insert(2, Convert.ToString(ParadigmStaticValue.pipe));

            GenericHandler.CreateFunctionEndTrace(currentMethodName);
            return additionaldata;
        }

        //To split the data with the supplied division
        public string ApplyDatawireFormat(string dataToFormat)
        {
            string currentMethodName = MethodBase.GetCurrentMethod().Name;

            StringBuilder sbParameter = new StringBuilder();
            sbParameter.Append("dataToFormat : ");
            sbParameter.Append(dataToFormat);
            sbParameter.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(currentMethodName, sbParameter.ToString());
            var sData = string.Empty;

            // Example: "ABCDE" becomes "|AB|CD|E", an odd length leaving a one-character final
            // chunk. Input of two characters or fewer gets one leading delimiter, and an empty
            // string yields the delimiter alone.
            if (dataToFormat.Length > 2)
            {
                var chunks = GetChunks(dataToFormat, 2);
                sData = Convert.ToString(ParadigmStaticValue.pipe) + string.Join(Convert.ToString(ParadigmStaticValue.pipe), chunks);
            }
            else
            {
                sData = Convert.ToString(ParadigmStaticValue.pipe) + dataToFormat;
            }

            GenericHandler.CreateFunctionEndTrace(currentMethodName);
            return sData;
        }

        //This fun return the chunks of the string of supplied length  
        private IEnumerable<string> GetChunks(string str, int maxChunkSize)
        {
            // Lazy iterator, so the string is sliced only as the caller enumerates. maxChunkSize
            // must be positive or the loop never advances.
            int iCount = 0;
            while (iCount < str.Length)
            {
                // Math.Min keeps the last slice inside the string when the remaining length is
                // shorter than a chunk.
                yield return str.Substring(iCount, Math.Min(maxChunkSize, str.Length - iCount));
                iCount += maxChunkSize;
            }
        }
        #endregion

        private string ErrorFormatResponse()
        {
            string currentMethodName = MethodBase.GetCurrentMethod().Name;

            StringBuilder sbParameter = new StringBuilder();
            sbParameter.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(currentMethodName, sbParameter.ToString());
            StringBuilder response = new StringBuilder();
            try
            {

                // Fixed reply: tag 0 carries "05" and tag 1 carries TransactionNotFound, while
                // tags 2 through 20 are present but empty.
                response.Append(ParadigmStaticValue.ResponseTag0);
                response.Append("05");
                response.Append(ParadigmStaticValue.splitand);

                response.Append(ParadigmStaticValue.ResponseTag1);
                response.Append(ParadigmStaticValue.TransactionNotFound);
                response.Append(ParadigmStaticValue.splitand);

                response.Append(ParadigmStaticValue.ResponseTag2);
                response.Append(string.Empty);
                response.Append(ParadigmStaticValue.splitand);

                response.Append(ParadigmStaticValue.ResponseTag3);
                response.Append(string.Empty);
                response.Append(ParadigmStaticValue.splitand);

                response.Append(ParadigmStaticValue.ResponseTag4);
                response.Append(string.Empty);
                response.Append(ParadigmStaticValue.splitand);

                response.Append(ParadigmStaticValue.ResponseTag5);
                response.Append(string.Empty);
                response.Append(ParadigmStaticValue.splitand);

                response.Append(ParadigmStaticValue.ResponseTag6);
                response.Append(string.Empty);
                response.Append(ParadigmStaticValue.splitand);

                response.Append(ParadigmStaticValue.ResponseTag7);
                response.Append(string.Empty);
                response.Append(ParadigmStaticValue.splitand);

                response.Append(ParadigmStaticValue.ResponseTag8);
                response.Append(string.Empty);
                response.Append(ParadigmStaticValue.splitand);

                response.Append(ParadigmStaticValue.ResponseTag9);
                response.Append(string.Empty);
                response.Append(ParadigmStaticValue.splitand);

                response.Append(ParadigmStaticValue.ResponseTag10);
                response.Append(string.Empty);
                response.Append(ParadigmStaticValue.splitand);

                response.Append(ParadigmStaticValue.ResponseTag11);
                response.Append(string.Empty);
                response.Append(ParadigmStaticValue.splitand);

                response.Append(ParadigmStaticValue.ResponseTag12);
                response.Append(string.Empty);
                response.Append(ParadigmStaticValue.splitand);

                response.Append(ParadigmStaticValue.ResponseTag13);
                response.Append(string.Empty);
                response.Append(ParadigmStaticValue.splitand);

                response.Append(ParadigmStaticValue.ResponseTag14);
                response.Append(string.Empty);
                response.Append(ParadigmStaticValue.splitand);

                response.Append(ParadigmStaticValue.ResponseTag15);
                response.Append(string.Empty);
                response.Append(ParadigmStaticValue.splitand);

                response.Append(ParadigmStaticValue.ResponseTag16);
                response.Append(string.Empty);
                response.Append(ParadigmStaticValue.splitand);

                response.Append(ParadigmStaticValue.ResponseTag17);
                response.Append(string.Empty);
                response.Append(ParadigmStaticValue.splitand);

                response.Append(ParadigmStaticValue.ResponseTag18);
                response.Append(string.Empty);
                response.Append(ParadigmStaticValue.splitand);

                response.Append(ParadigmStaticValue.ResponseTag19);
                response.Append(string.Empty);
                response.Append(ParadigmStaticValue.splitand);

                // The last tag gets no trailing separator, so the reply has exactly 20 separators.
                response.Append(ParadigmStaticValue.ResponseTag20);
                response.Append(string.Empty);
                GenericHandler.CreateFunctionEndTrace(currentMethodName);
            }
            catch (Exception exp)
            {
                //log Exception 
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                // If anything above throws, the end trace is skipped and the partly built text is
                // still returned.
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(exp);
                ErrorLogging.LogError(exp.InnerException);
            }

            return response.ToString();
        }


        /// <summary>
        /// Each character becomes its code in uppercase hex without padding, so widths vary: 'A'
        /// (65) gives "41", but a newline (10) gives only "A" and characters above 255 give three
        /// or more digits.
        /// </summary>
        public string ConvertToHex_Test(string data)
        {
            StringBuilder hex = new StringBuilder();
            char[] val = data.ToCharArray();
            try
            {
                //Returns Ascii Character for every Hex values
                foreach (char character in val)
                {
                    //Hex values for every character
                    int chr = Convert.ToInt32(character);
                    //Append hex values for a character to response string
                    string hexValue = string.Format("{0:X}", chr);
                    hex.Append(Convert.ToString(hexValue));
                }
                return hex.ToString();
            }
            catch (Exception ex)
            {
                //log Exception 
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                // Rethrows after logging, so callers still see the exception.
                throw;
            }
        }

        /// <summary>
        /// Appends one line per call to a file named after the current date under LogDirectory,
        /// creating the folder on first use. It does nothing when logging is off.
        /// </summary>
        public static void WriteCAPKeyLog(string PayloadResponseMessage)
        {
            if (IsLogEnabled)
            {
                //Create the directory if not exist
                if (!System.IO.Directory.Exists(LogDirectory))
                    System.IO.Directory.CreateDirectory(LogDirectory);

                System.IO.StreamWriter strWriter = new System.IO.StreamWriter(LogDirectory + "\\" + DateTime.Now.ToString("MM-dd-yyyy") + ".txt", true);
                strWriter.WriteLine(PayloadResponseMessage);
                strWriter.Flush();
                strWriter.Close();
            }
        }
        /// <summary>
        /// Read once when the type is initialized. A missing setting converts to false, but a value
        /// that is not a boolean throws during type initialization.
        /// </summary>
        private static bool IsLogEnabled = Convert.ToBoolean(System.Configuration.ConfigurationManager.AppSettings["IsLogEnabled"]);
        private static string LogDirectory = System.Configuration.ConfigurationManager.AppSettings["SourceDirectory"];

        #region CAPK DOWNLOAD

        /// <summary>
        /// Only the first row from GetCAPkeyData is used, and userId, objMessageType and
        /// capkeyresponse play no part in the returned text.
        /// </summary>
        public string DownloadCAPkeyData(int userId, MessageType objMessageType, Iso8583TransactionEntities objTransactionEntities)
        {
            string DataResponse = string.Empty;
            var capkeyresponse = new CapkeyDownloadResponse();
            capkeyresponse.MerchantID = objTransactionEntities.MerchantId;
            capkeyresponse.TerminalID = objTransactionEntities.TerminalId;
            try
            {
                using (var context = new CAPKeyParadigmDataContext())
                {
                    // Sequence number and request id are converted to Int64 before the query; a
                    // value that does not parse throws and is logged and rethrown below.
                    var CAPKeyData = context.GetCAPkeyData(Convert.ToInt64(objTransactionEntities.CapkeySeqNumber), objTransactionEntities.MerchantId, objTransactionEntities.TerminalId, objTransactionEntities.DeviceSerialNo, Convert.ToInt64(objTransactionEntities.CapkeyRequestID)).ToList();

                    StringBuilder response = new StringBuilder();
                    response.Append(ParadigmStaticValue.ResponseTag0);
                    // An empty result makes this index throw, which is logged and rethrown instead
                    // of returning an empty response.
                    response.Append(CAPKeyData[0].CapkeySeqNumber.ToString());
                    response.Append(ParadigmStaticValue.splitand);

                    response.Append(ParadigmStaticValue.ResponseTag1);
                    response.Append(CAPKeyData[0].CapkeyRequestID.ToString());
                    response.Append(ParadigmStaticValue.splitand);

                    response.Append(ParadigmStaticValue.ResponseTag2);
                    response.Append(CAPKeyData[0].CapkeyData.ToString());
                    response.Append(ParadigmStaticValue.splitand);

                    response.Append(ParadigmStaticValue.ResponseTag3);
                    // Block status is the last of four tags (0 to 3) and has no trailing
                    // separator.
                    response.Append(CAPKeyData[0].BlockStatusCode.ToString());

                    DataResponse = Convert.ToString(response);
                }
            }
            catch (Exception ex)
            {
                //log Exception 
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                throw;
            }
            return DataResponse;
        }
        #endregion

    }
}
