/*
 * Turns processor responses into tag-delimited reply strings and prepares encrypted PIN data for
 * outgoing requests. Each formatting method appends a ResponseTag constant, then its value, then
 * the splitand separator into a StringBuilder, in a fixed tag order. The error builders emit the
 * same leading tags with mostly empty values. GetZpkKey gets session key data from one of three
 * places: the incoming request, a 1804 key message built by Request_1804 and sent through
 * AuthorizationProcessor, or stored user data after a timeout. It keeps that key in the ZPK member
 * and then calls EncryptedZPK to build and encrypt the PIN block.
 */
using ElvibexCertification.Model;
using ElvibexCertification.Utility;
using Com.Prirevia.Ips.Gcag.Properties;
using Com.Prirevia.Ips.Messageformatter; using static Com.Prirevia.Ips.Messageformatter.Constants;
using Com.Prirevia.Ips.Processor;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;

namespace ElvibexCertification.DAL
{
    public partial class DLTransactionELVIBEX
    {
        /// <summary>
        /// Builds the success or decline reply from the response object as tags 0 through 33 in
        /// order, each followed by splitand except the last. Money fields go through
        /// FormatString2DecimalPlace. Several tags are written with empty values, which keeps every
        /// tag present at its position for a receiver that splits on splitand.
        /// </summary>
        public string FormatResponse(ElvibexResponseField objResponse)
        {
            string FunctionName = MethodBase.GetCurrentMethod().Name;
            StringBuilder sRequesttrace = new StringBuilder();

            sRequesttrace.Append("objResponse : ");
            sRequesttrace.Append(objResponse);
            sRequesttrace.Append(Environment.NewLine);
            sRequesttrace.Append("objFirstDataResponse : ");
            sRequesttrace.Append(Environment.NewLine);
            StringBuilder sFormatResponseToSend = new StringBuilder();
            try
            {
                string[] words = null;

                // ActionCode is expected as a code, a hyphen, then text; for example
                // "000-Approved" splits into words[0] "000" and words[1] "Approved".
                if (!string.IsNullOrEmpty(objResponse.ActionCode))

                    words = objResponse.ActionCode.Split('-');

                // Tag0 carries "00" for action codes 000 and 400 and "03" for any other code; for
                // example "105-Declined" yields "03".
                if ((Convert.ToString(words[0]).Equals("000") || Convert.ToString(words[0]).Equals("400")))
                {
                    sFormatResponseToSend.Append(ParadigmStaticValue.ResponseTag0);
                    sFormatResponseToSend.Append("00");
                    sFormatResponseToSend.Append(ParadigmStaticValue.splitand);
                }
                else
                {
                    sFormatResponseToSend.Append(ParadigmStaticValue.ResponseTag0);
                    sFormatResponseToSend.Append("03");
                    sFormatResponseToSend.Append(ParadigmStaticValue.splitand);
                }
                // Code 400 always reports "Approved", whatever text follows its hyphen, while
                // other codes pass that text through: "000-Approved" gives "Approved" and
                // "105-Declined" gives "Declined".
                if (Convert.ToString(words[0]).Equals("400"))
                {
                    sFormatResponseToSend.Append(ParadigmStaticValue.ResponseTag1);
                    sFormatResponseToSend.Append("Approved");
                    sFormatResponseToSend.Append(ParadigmStaticValue.splitand);
                }
                else
                {
                    sFormatResponseToSend.Append(ParadigmStaticValue.ResponseTag1);
                    sFormatResponseToSend.Append(words[1]);
                    sFormatResponseToSend.Append(ParadigmStaticValue.splitand);
                }
                // Tags 2 through 8 copy identifiers and codes from the response as they are; a
                // null string value appends nothing, leaving only the tag and separator.
                sFormatResponseToSend.Append(ParadigmStaticValue.ResponseTag2);
                sFormatResponseToSend.Append(objResponse.TransactionID);
                sFormatResponseToSend.Append(ParadigmStaticValue.splitand);
                sFormatResponseToSend.Append(ParadigmStaticValue.ResponseTag3);
                sFormatResponseToSend.Append(objResponse.OrderNumber);
                sFormatResponseToSend.Append(ParadigmStaticValue.splitand);
                sFormatResponseToSend.Append(ParadigmStaticValue.ResponseTag4);
                sFormatResponseToSend.Append(objResponse.MerchantID);
                sFormatResponseToSend.Append(ParadigmStaticValue.splitand);
                sFormatResponseToSend.Append(ParadigmStaticValue.ResponseTag5);
                sFormatResponseToSend.Append(objResponse.TerminalId);
                sFormatResponseToSend.Append(ParadigmStaticValue.splitand);
                sFormatResponseToSend.Append(ParadigmStaticValue.ResponseTag6);
                sFormatResponseToSend.Append(objResponse.AuthCode);
                sFormatResponseToSend.Append(ParadigmStaticValue.splitand);
                sFormatResponseToSend.Append(ParadigmStaticValue.ResponseTag7);
                // Total is written twice, here under tag7 and again under tag12, both with two
                // decimal places.
                sFormatResponseToSend.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, objResponse.Total));
                sFormatResponseToSend.Append(ParadigmStaticValue.splitand);
                sFormatResponseToSend.Append(ParadigmStaticValue.ResponseTag8);
                sFormatResponseToSend.Append(objResponse.SystemTrace);
                sFormatResponseToSend.Append(ParadigmStaticValue.splitand);
                sFormatResponseToSend.Append(ParadigmStaticValue.ResponseTag9);

                // The tag9 amount is TransactionAmount converted to double plus TransAmtWithoutTax
                // when that is present; for example "10.50" and 2.00 give 12.50 before
                // FormatString2DecimalPlace formats it.
                double dOmitPosneted = 0;
                dOmitPosneted = Convert.ToDouble(objResponse.TransactionAmount);
                if (!object.Equals(objResponse.TransAmtWithoutTax, null))
                    dOmitPosneted = dOmitPosneted + objResponse.TransAmtWithoutTax;

                sFormatResponseToSend.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, dOmitPosneted));
                sFormatResponseToSend.Append(ParadigmStaticValue.splitand);
                sFormatResponseToSend.Append(ParadigmStaticValue.ResponseTag10);
                sFormatResponseToSend.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, objResponse.StateTax));
                sFormatResponseToSend.Append(ParadigmStaticValue.splitand);
                sFormatResponseToSend.Append(ParadigmStaticValue.ResponseTag11);
                sFormatResponseToSend.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, objResponse.MunicipalTax));
                sFormatResponseToSend.Append(ParadigmStaticValue.splitand);
                sFormatResponseToSend.Append(ParadigmStaticValue.ResponseTag12);
                sFormatResponseToSend.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, objResponse.Total));
                sFormatResponseToSend.Append(ParadigmStaticValue.splitand);
                sFormatResponseToSend.Append(ParadigmStaticValue.ResponseTag13);
                // Tags 13, 16, 19, 23, 24 and 26 are always written with empty values, so only the
                // tag and separator appear for them.
                sFormatResponseToSend.Append(string.Empty);
                sFormatResponseToSend.Append(ParadigmStaticValue.splitand);
                sFormatResponseToSend.Append(ParadigmStaticValue.ResponseTag14);
                // When IVULottoNumber is present it is prefixed with ControlPrint; otherwise the
                // tag is empty. Tag22 below applies the same test and emits ControlSignature only
                // when a lotto number exists.
                sFormatResponseToSend.Append(string.IsNullOrEmpty(objResponse.IVULottoNumber) ? "" : ParadigmStaticValue.ControlPrint + objResponse.IVULottoNumber);
                sFormatResponseToSend.Append(ParadigmStaticValue.splitand);
                sFormatResponseToSend.Append(ParadigmStaticValue.ResponseTag15);
                sFormatResponseToSend.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, objResponse.AdditionalAmount));
                sFormatResponseToSend.Append(ParadigmStaticValue.splitand);
                sFormatResponseToSend.Append(ParadigmStaticValue.ResponseTag16);
                sFormatResponseToSend.Append(string.Empty);
                sFormatResponseToSend.Append(ParadigmStaticValue.splitand);
                sFormatResponseToSend.Append(ParadigmStaticValue.ResponseTag17);
                sFormatResponseToSend.Append(objResponse.CardDigits);
                sFormatResponseToSend.Append(ParadigmStaticValue.splitand);
                sFormatResponseToSend.Append(ParadigmStaticValue.ResponseTag18);
                sFormatResponseToSend.Append(objResponse.ServerId);
                sFormatResponseToSend.Append(ParadigmStaticValue.splitand);
                sFormatResponseToSend.Append(ParadigmStaticValue.ResponseTag19);
                sFormatResponseToSend.Append(string.Empty);
                sFormatResponseToSend.Append(ParadigmStaticValue.splitand);
                sFormatResponseToSend.Append(ParadigmStaticValue.ResponseTag20);
                sFormatResponseToSend.Append(objResponse.CardIssuer);
                sFormatResponseToSend.Append(ParadigmStaticValue.splitand);
                sFormatResponseToSend.Append(ParadigmStaticValue.ResponseTag21);
                sFormatResponseToSend.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, objResponse.ServiceTax));
                sFormatResponseToSend.Append(ParadigmStaticValue.splitand);
                sFormatResponseToSend.Append(ParadigmStaticValue.ResponseTag22);
                sFormatResponseToSend.Append(string.IsNullOrEmpty(objResponse.IVULottoNumber) ? "" : ParadigmStaticValue.ControlSignature);
                sFormatResponseToSend.Append(string.Empty);
                sFormatResponseToSend.Append(ParadigmStaticValue.splitand);
                sFormatResponseToSend.Append(ParadigmStaticValue.ResponseTag23);
                sFormatResponseToSend.Append("");
                sFormatResponseToSend.Append(ParadigmStaticValue.splitand);

                sFormatResponseToSend.Append(ParadigmStaticValue.ResponseTag24);
                sFormatResponseToSend.Append("");
                sFormatResponseToSend.Append(ParadigmStaticValue.splitand);


                sFormatResponseToSend.Append(ParadigmStaticValue.ResponseTag25);
                //TLV LENGTH  
                int declengthValue = 0;
                string TLVLength = string.Empty;
                // The EMV length prefix counts bytes at two hex characters per byte, zero-padded
                // to four digits. For example, 90 characters of EMVData give 45 bytes and "0045",
                // and 2400 characters give 1200 and "1200". With no EMVData the prefix stays
                // empty.
                if (!string.IsNullOrEmpty(objResponse.EMVData))
                {
                    declengthValue = objResponse.EMVData.Length / 2;
                    if (declengthValue < 10)
                        TLVLength = "000" + declengthValue.ToString();
                    else if (declengthValue < 100)
                        TLVLength = "00" + declengthValue.ToString();
                    else if (declengthValue < 1000)
                        TLVLength = "0" + declengthValue.ToString();
                    else
                        TLVLength = Convert.ToString(declengthValue);
                }

                // Reversals, refunds, chip fallback and "mag_swipe" reads get an empty tag25; all
                // other transactions get the four-digit length prefix followed by the EMVData hex.
                if (objResponse.TransactionType == ParadigmStaticValue.CreditReversalRequest ||
                    objResponse.TransactionType == ParadigmStaticValue.CreditRefundRequest ||
                    objResponse.ChipType == ChipTypes.chip_fallback.ToString() || objResponse.ChipType == "mag_swipe")
                {
                    sFormatResponseToSend.Append("");
                    sFormatResponseToSend.Append(ParadigmStaticValue.splitand);
                }
                else
                {
                    sFormatResponseToSend.Append(Convert.ToString(TLVLength + objResponse.EMVData));
                    sFormatResponseToSend.Append(ParadigmStaticValue.splitand);
                }

                sFormatResponseToSend.Append(ParadigmStaticValue.ResponseTag26);
                sFormatResponseToSend.Append("");
                sFormatResponseToSend.Append(ParadigmStaticValue.splitand);

                sFormatResponseToSend.Append(ParadigmStaticValue.ResponseTag27);
                sFormatResponseToSend.Append(objResponse.SessionPINKey);
                sFormatResponseToSend.Append(ParadigmStaticValue.splitand);

                // Tag28 depends on the transaction type: reversals and refunds carry
                // ReducedStateTax here unformatted, and other types carry PINKeyCheckValue. Tag32
                // below always carries ReducedStateTax with two decimals.
                if (objResponse.TransactionType == ParadigmStaticValue.CreditReversalRequest || objResponse.TransactionType == ParadigmStaticValue.CreditRefundRequest)
                {
                    sFormatResponseToSend.Append(ParadigmStaticValue.ResponseTag28);
                    sFormatResponseToSend.Append(objResponse.ReducedStateTax);
                    sFormatResponseToSend.Append(ParadigmStaticValue.splitand);
                }
                else
                {
                    sFormatResponseToSend.Append(ParadigmStaticValue.ResponseTag28);
                    sFormatResponseToSend.Append(objResponse.PINKeyCheckValue);
                    sFormatResponseToSend.Append(ParadigmStaticValue.splitand);
                }

                // Tags 29 and 30 return the MAC and DATA key check values exactly as they sit on
                // the response object.
                sFormatResponseToSend.Append(ParadigmStaticValue.ResponseTag29);
                sFormatResponseToSend.Append(objResponse.MACKeyCheckValue);
                sFormatResponseToSend.Append(ParadigmStaticValue.splitand);

                sFormatResponseToSend.Append(ParadigmStaticValue.ResponseTag30);
                sFormatResponseToSend.Append(objResponse.DATAKeyCheckValue);
                sFormatResponseToSend.Append(ParadigmStaticValue.splitand);

                sFormatResponseToSend.Append(ParadigmStaticValue.ResponseTag31);
                sFormatResponseToSend.Append(objResponse.RetrievalRefNo);
                sFormatResponseToSend.Append(ParadigmStaticValue.splitand);

                sFormatResponseToSend.Append(ParadigmStaticValue.ResponseTag32);
                sFormatResponseToSend.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, objResponse.ReducedStateTax));
                sFormatResponseToSend.Append(ParadigmStaticValue.splitand);

                // Tag33 is the final field and gets no trailing splitand, so the string ends on
                // its value.
                sFormatResponseToSend.Append(ParadigmStaticValue.ResponseTag33);
                sFormatResponseToSend.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, objResponse.FoodTransactionAmount));
            }
            catch (Exception ex)
            {
                // Both the exception and its inner exception are logged, then the bare throw
                // rethrows the original with its stack trace, so the caller gets no partial
                // string.
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                throw;
            }
            return sFormatResponseToSend.ToString();
        }

        /// <summary>
        /// Builds an error reply with the given code in tag0 and the message in tag1, with tags 2
        /// through 16 present but empty. It matches the layout of the first seventeen tags of
        /// FormatResponse and ends after tag16 with no trailing splitand.
        /// </summary>
        public string ErrorFormatResponse(string _ResponseCode, string _ErrorMsg)
        {
            string FunctionName = MethodBase.GetCurrentMethod().Name;
            StringBuilder sRequesttrace = new StringBuilder();

            sRequesttrace.Append(Environment.NewLine);

            StringBuilder sFormatResponseToSend = new StringBuilder();

            try
            {
                sFormatResponseToSend.Append(ParadigmStaticValue.ResponseTag0);
                sFormatResponseToSend.Append(_ResponseCode);
                sFormatResponseToSend.Append(ParadigmStaticValue.splitand);

                sFormatResponseToSend.Append(ParadigmStaticValue.ResponseTag1);
                sFormatResponseToSend.Append(_ErrorMsg);
                sFormatResponseToSend.Append(ParadigmStaticValue.splitand);

                sFormatResponseToSend.Append(ParadigmStaticValue.ResponseTag2);
                sFormatResponseToSend.Append(string.Empty);
                sFormatResponseToSend.Append(ParadigmStaticValue.splitand);

                sFormatResponseToSend.Append(ParadigmStaticValue.ResponseTag3);
                sFormatResponseToSend.Append(string.Empty);
                sFormatResponseToSend.Append(ParadigmStaticValue.splitand);

                sFormatResponseToSend.Append(ParadigmStaticValue.ResponseTag4);
                sFormatResponseToSend.Append(string.Empty);
                sFormatResponseToSend.Append(ParadigmStaticValue.splitand);

                sFormatResponseToSend.Append(ParadigmStaticValue.ResponseTag5);
                sFormatResponseToSend.Append(string.Empty);
                sFormatResponseToSend.Append(ParadigmStaticValue.splitand);

                sFormatResponseToSend.Append(ParadigmStaticValue.ResponseTag6);
                sFormatResponseToSend.Append(string.Empty);
                sFormatResponseToSend.Append(ParadigmStaticValue.splitand);

                sFormatResponseToSend.Append(ParadigmStaticValue.ResponseTag7);
                sFormatResponseToSend.Append(string.Empty);
                sFormatResponseToSend.Append(ParadigmStaticValue.splitand);

                sFormatResponseToSend.Append(ParadigmStaticValue.ResponseTag8);
                sFormatResponseToSend.Append(string.Empty);
                sFormatResponseToSend.Append(ParadigmStaticValue.splitand);

                sFormatResponseToSend.Append(ParadigmStaticValue.ResponseTag9);
                sFormatResponseToSend.Append(string.Empty);
                sFormatResponseToSend.Append(ParadigmStaticValue.splitand);

                sFormatResponseToSend.Append(ParadigmStaticValue.ResponseTag10);
                sFormatResponseToSend.Append(string.Empty);
                sFormatResponseToSend.Append(ParadigmStaticValue.splitand);

                sFormatResponseToSend.Append(ParadigmStaticValue.ResponseTag11);
                sFormatResponseToSend.Append(string.Empty);
                sFormatResponseToSend.Append(ParadigmStaticValue.splitand);

                sFormatResponseToSend.Append(ParadigmStaticValue.ResponseTag12);
                sFormatResponseToSend.Append(string.Empty);
                sFormatResponseToSend.Append(ParadigmStaticValue.splitand);

                sFormatResponseToSend.Append(ParadigmStaticValue.ResponseTag13);
                sFormatResponseToSend.Append(string.Empty);
                sFormatResponseToSend.Append(ParadigmStaticValue.splitand);

                sFormatResponseToSend.Append(ParadigmStaticValue.ResponseTag14);
                sFormatResponseToSend.Append(string.Empty);
                sFormatResponseToSend.Append(ParadigmStaticValue.splitand);

                sFormatResponseToSend.Append(ParadigmStaticValue.ResponseTag15);
                sFormatResponseToSend.Append(string.Empty);
                sFormatResponseToSend.Append(ParadigmStaticValue.splitand);

                sFormatResponseToSend.Append(ParadigmStaticValue.ResponseTag16);
                sFormatResponseToSend.Append(string.Empty);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                throw;
            }
            return sFormatResponseToSend.ToString();
        }

        /// <summary>
        /// Builds a short three-tag reply: tag0 is always "0", tag1 is messageText, or
        /// ReportQueryFailed when messageText is null or empty, and tag2 is empty. Unlike the other
        /// builders it has no try/catch.
        /// </summary>
        public string FormatErrorMesaageData(string messageText)
        {
            string loginSuccessText = string.Empty;
            StringBuilder responseTrace = new StringBuilder();

            responseTrace.Append(ParadigmStaticValue.ResponseTag0);
            responseTrace.Append(Convert.ToString(0));
            responseTrace.Append(ParadigmStaticValue.splitand);

            responseTrace.Append(ParadigmStaticValue.ResponseTag1);
            responseTrace.Append(string.IsNullOrEmpty(messageText) ? ParadigmStaticValue.ReportQueryFailed : messageText);
            responseTrace.Append(ParadigmStaticValue.splitand);

            responseTrace.Append(ParadigmStaticValue.ResponseTag2);
            responseTrace.Append(string.Empty);
            responseTrace.Append(ParadigmStaticValue.splitand);  //Needed for splitting the message
            // Convert.ToString on the StringBuilder returns its accumulated text.
            loginSuccessText = Convert.ToString(responseTrace);
            return loginSuccessText;

        }

        /// <summary>
        /// Builds a validation error reply with an empty tag0, the given text in tag1, and empty
        /// tags 2 through 7, ending with splitand. Start and end traces go to GenericHandler.
        /// </summary>
        public string ValidationErrorFormatResponse(string response)
        {
            string FunctionName = MethodBase.GetCurrentMethod().Name;
            StringBuilder sRequesttrace = new StringBuilder();

            sRequesttrace.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(FunctionName, sRequesttrace.ToString());
            StringBuilder sFormatResponseToSend = new StringBuilder();

            try
            {
                sFormatResponseToSend.Append(ParadigmStaticValue.ResponseTag0);
                sFormatResponseToSend.Append(string.Empty);
                sFormatResponseToSend.Append(ParadigmStaticValue.splitand);

                sFormatResponseToSend.Append(ParadigmStaticValue.ResponseTag1);
                sFormatResponseToSend.Append(response);
                sFormatResponseToSend.Append(ParadigmStaticValue.splitand);

                sFormatResponseToSend.Append(ParadigmStaticValue.ResponseTag2);
                sFormatResponseToSend.Append(string.Empty);
                sFormatResponseToSend.Append(ParadigmStaticValue.splitand);

                sFormatResponseToSend.Append(ParadigmStaticValue.ResponseTag3);
                sFormatResponseToSend.Append(string.Empty);
                sFormatResponseToSend.Append(ParadigmStaticValue.splitand);

                sFormatResponseToSend.Append(ParadigmStaticValue.ResponseTag4);
                sFormatResponseToSend.Append(string.Empty);
                sFormatResponseToSend.Append(ParadigmStaticValue.splitand);

                sFormatResponseToSend.Append(ParadigmStaticValue.ResponseTag5);
                sFormatResponseToSend.Append(string.Empty);
                sFormatResponseToSend.Append(ParadigmStaticValue.splitand);

                sFormatResponseToSend.Append(ParadigmStaticValue.ResponseTag6);
                sFormatResponseToSend.Append(string.Empty);
                sFormatResponseToSend.Append(ParadigmStaticValue.splitand);

                sFormatResponseToSend.Append(ParadigmStaticValue.ResponseTag7);
                sFormatResponseToSend.Append(string.Empty);

                sFormatResponseToSend.Append(ParadigmStaticValue.splitand);

                // The end trace is inside the try, so it is written only when the string is built
                // without an exception.
                GenericHandler.CreateFunctionEndTrace(FunctionName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                throw;
            }
            return sFormatResponseToSend.ToString();
        }

        /// <summary>
        /// Builds the network key request that GetZpkKey sends. The audit number comes from
        /// SystemTrace on the first row GetUserDetails returns for the user, so at least one row is
        /// required. The message type, processing, function and reason codes are fixed strings
        /// parsed into the library's enums. The local time is stamped as yyMMddHHmmss, so 14:05:09
        /// gives a 12-digit value ending in 140509.
        /// </summary>
        private Com.Prirevia.Ips.Gcag.Properties.RequestISOMessage Request_1804(ElvibexRequest objRequestISOMessage)
        {
            object objlock = new object();
            List<GetUserDetails_Result> currentDefaultAPIKeys = null;
            int userid = objRequestISOMessage.Userid;
            Com.Prirevia.Ips.Gcag.Properties.RequestISOMessage retILI = new Com.Prirevia.Ips.Gcag.Properties.RequestISOMessage();

            try
            {
                using (ElvibexCertificationEntities context = new ElvibexCertificationEntities())
                {
                    // Looks up the merchant category code of the active user joined to its
                    // TelnoTorInfo row; FirstOrDefault yields null when the user is inactive or
                    // has no such row.
                    var multipleRecords = (from u in context.User
                                           join eti in context.TelnoTorInfo on u.UserId equals eti.UserID
                                           where u.UserId == objRequestISOMessage.Userid
                                               && u.IsActive == true
                                           select new
                                           {
                                               MerchantCategoryCode = eti.ELVIBEXMerchantCategoryCode
                                           }).FirstOrDefault();

                    lock (objlock)
                    {
                        currentDefaultAPIKeys = context.GetUserDetails(userid).ToList();
                    }
                    retILI.AuthorizationRequestProperties.CardIndicator = (cardIndicator)Enum.Parse(typeof(cardIndicator), "0");

                    var userDetails = currentDefaultAPIKeys.FirstOrDefault();
                    int vInvoiceNum = 0;

                    vInvoiceNum = userDetails.SystemTrace;
                    // Audit numbers stay within six digits: above 999999 the value restarts at 1,
                    // and PadLeft fills to six. For example, 1234 gives "001234" and 1000000 gives
                    // "000001".
                    if (vInvoiceNum > 999999)
                        vInvoiceNum = 1;

                    string InvoiceNumber = vInvoiceNum.ToString().PadLeft(6, '0');
                    // Convert.ToInt16 and the Enum.Parse calls turn numeric strings into enum
                    // values by their underlying number, so changing a literal changes the code
                    // sent in the message.
                    retILI.AuthorizationRequestProperties.MessageTypeIdentifier = ((MessageTypes)Convert.ToInt16("1804"));
                    retILI.AuthorizationRequestProperties.ProcessingCode = ((ProcessingCodes)Enum.Parse(typeof(ProcessingCodes), "000000"));
                    retILI.AuthorizationRequestProperties.SystemTraceAuditNumber = InvoiceNumber;
                    retILI.AuthorizationRequestProperties.LocalTransactionDateAndTime = DateTime.Now.ToString("yyMMddHHmmss");
                    retILI.AuthorizationRequestProperties.FunctionCode = ((FunctionCodes)Enum.Parse(typeof(FunctionCodes), "811"));
                    retILI.AuthorizationRequestProperties.MessageReasonCode = ((messageReasonCode)Enum.Parse(typeof(messageReasonCode), "8700"));
                    retILI.AuthorizationRequestProperties.ForwardingInstitutionIdCode = "";

                    return retILI;
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                throw;
            }
        }

        /// <summary>
        /// Concatenates each char's code as lowercase hex of at least two digits; for example "AB"
        /// gives "4142". Chars above 0xFF produce more than two digits, and an empty string gives
        /// "".
        /// </summary>
        public static string ConvertStringToHex(string asciiString)
        {
            string hex = "";
            string input = asciiString;
            foreach (char c in input)
            {
                int tmp = c;
                hex += string.Format("{0:x2}", Convert.ToUInt32(tmp.ToString()));
            }
            return hex;
        }

        /// <summary>
        /// Returns the encrypted PIN block plus the session key check values for a request. The key
        /// comes from the request itself, from a fresh 1804 exchange, or, when that exchange times
        /// out, from the values stored for the user and card acceptor. The chosen key is kept in
        /// the ZPK member, so it carries over to later calls on the same instance.
        /// </summary>
        public ElvibexEncryptedPin GetZpkKey(ElvibexRequest objRequestISOMessage)
        {
            Com.Prirevia.Ips.Gcag.Properties.RequestISOMessage retILI = new Com.Prirevia.Ips.Gcag.Properties.RequestISOMessage();
            Com.Prirevia.Ips.Gcag.Properties.KeyManagementData objKeyManagementData = new Com.Prirevia.Ips.Gcag.Properties.KeyManagementData();
            string sPinData = string.Empty;
            string sPANData = string.Empty;
            ElvibexEncryptedPin objElvibexEncryptedPin = new ElvibexEncryptedPin();
            AuthorizationProcessor authorizationProcessor = new AuthorizationProcessor();
            Com.Prirevia.Ips.Gcag.Properties.ResponseISOMessage authorizationResponse = new Com.Prirevia.Ips.Gcag.Properties.ResponseISOMessage();

            // A request that already carries SessionPINKey reuses it with its check values and
            // skips the network round trip. SessionPINKey on the returned object is set only on
            // the exchange path below.
            if (!string.IsNullOrEmpty(objRequestISOMessage.SessionPINKey))
            {
                ZPK = objRequestISOMessage.SessionPINKey;
                objKeyManagementData.SessionPINKeyCheckValue = objRequestISOMessage.PINKeyCheckValue;
                objKeyManagementData.SessionMACKeyCheckValue = objRequestISOMessage.MACKeyCheckValue;
                objKeyManagementData.SessionDATAKeyCheckValue = objRequestISOMessage.DATAKeyCheckValue;
            }
            else
            {
                retILI = Request_1804(objRequestISOMessage);

                // The built message is checked first, and only a message that passes validation is
                // sent to the processor.
                if (authorizationProcessor.ValidateAuthorizationRequest(retILI, authorizationResponse))
                {
                    authorizationResponse = authorizationProcessor.CreateAndSendAuthorizationRequest(retILI);

                    // Only the first validation error is inspected. If it contains the
                    // Resource1.OperationTimedOut text, the key and check values come from the
                    // first row of Usp_GetUserInformation for this user, acceptor code and
                    // terminal. Any other error leaves ZPK and the check values unchanged.
                    if (authorizationResponse.AuthorizationResponseProperties.ValidationErrors.Count() > 0)
                    {
                        string valerrors = authorizationResponse.AuthorizationResponseProperties.ValidationErrors[0];
                        if (valerrors.Contains(Resource1.OperationTimedOut))
                        {
                            using (ElvibexCertificationEntities context = new ElvibexCertificationEntities())
                            {
                                var tresult = (context.Usp_GetUserInformation(objRequestISOMessage.Userid, objRequestISOMessage.CardAcceptorIdCode, objRequestISOMessage.CardAcceptorTerminalId)).FirstOrDefault();
                                ZPK = tresult.ZPK;
                                objKeyManagementData.SessionPINKeyCheckValue = tresult.SessionPINKeyCheckValue;
                                objKeyManagementData.SessionMACKeyCheckValue = tresult.SessionMACKeyCheckValue;
                                objKeyManagementData.SessionDATAKeyCheckValue = tresult.SessionDATAKeyCheckValue;
                            }
                        }
                    }
                    else
                    {
                        // On a response without errors, the session PIN key and the PIN, MAC and
                        // DATA check values are read from its KeyManagementData.
                        ZPK = authorizationResponse.AuthorizationResponseProperties.KeyManagementData.SessionKeyPin;
                        objKeyManagementData.SessionPINKeyCheckValue = authorizationResponse.AuthorizationResponseProperties.KeyManagementData.SessionKeyPinCheckValue;
                        objKeyManagementData.SessionMACKeyCheckValue = authorizationResponse.AuthorizationResponseProperties.KeyManagementData.SessionKeyMACCheckValue;
                        objKeyManagementData.SessionDATAKeyCheckValue = authorizationResponse.AuthorizationResponseProperties.KeyManagementData.SessionKeyDataCheckValue;
                    }
                    objElvibexEncryptedPin.SessionPINKey = ZPK;
                }
                else
                {
                    // On this path no key is set, so ZPK keeps whatever value earlier calls left
                    // in it.
                    string stringErrors = string.Empty;
                    foreach (string s in authorizationResponse.AuthorizationResponseProperties.ValidationErrors)
                        stringErrors = stringErrors + s + Environment.NewLine;
                }
            }
            // The PAN is the track 2 text before the separator, which is 'D' when present and '='
            // otherwise; for example "1234567890123456=2512" gives "1234567890123456". With no
            // Track2Data, sPANData stays empty.
            if (!string.IsNullOrEmpty(objRequestISOMessage.Track2Data))
            {
                if (objRequestISOMessage.Track2Data.Contains('D'))
                {
                    sPANData = objRequestISOMessage.Track2Data.Split('D')[0];
                }
                else
                {
                    sPANData = objRequestISOMessage.Track2Data.Split('=')[0];
                }
            }
            sPinData = objRequestISOMessage.PinData;
            // The raw PIN from PinData and the extracted PAN go to EncryptedZPK, and its hex
            // result replaces the PIN on the returned object.
            sPinData = EncryptedZPK(ZPK, sPinData, sPANData);
            objElvibexEncryptedPin.Pindata = sPinData;
            objElvibexEncryptedPin.KeyManagementData = objKeyManagementData;
            return objElvibexEncryptedPin;
        }

        /// <summary>
        /// Derives a working key with DukptNet.Dukpt.DecryptIdTech from the bdk, KSN and edyn
        /// constants. It then builds a clear PIN block from the PIN and PAN, encrypts it with
        /// Dukpt.Encrypt under the same KSN, and returns the ciphertext as hex.
        /// </summary>
        public string EncryptedZPK(string ZPK, string PinData, string primaryNumber)
        {
            string KSN = "00000332100300E00081";
            string edyn = "<ENCRYPTED_KEY_DATA>";

            
            string bdk = "<BASE_DERIVATION_KEY>";
            byte[] zpkb = DukptNet.Dukpt.DecryptIdTech(bdk, KSN, StringExtensions.HexStringToByteArray(edyn));
            string zpk = StringExtensions.ByteArrayToHexString(zpkb);

            string keyToEncryptPin = zpk.ToUpper();
            string pin = PinData;
            string pan = primaryNumber;
            // The PIN field is "0", the PIN length, then the PIN digits, padded with F to 16 hex
            // digits; for example PIN "1234" gives "041234FFFFFFFFFF". The single length digit
            // only fits PINs of up to nine digits.
            string pinLength = ("0" + pin.Length.ToString() + pin).PadRight(16, 'F');
            // The PAN field drops the last (check) digit, keeps the 12 rightmost remaining digits
            // and prefixes four zeros. For example "1234567890123456" becomes "123456789012345",
            // then "456789012345", then "0000456789012345". The PAN needs at least 13 digits.
            string panPart1 = pan.Substring(0, pan.Length - 1);
            string panPart2 = "0000" + panPart1.Substring(panPart1.Length - 12);

            // Both fields are parsed as 64-bit hex numbers and XORed; with the examples above the
            // result is 0x0412719876FEDCBA.
            Int64 pin1 = Convert.ToInt64(pinLength, 16);
            Int64 pan2 = Convert.ToInt64(panPart2, 16);
            Int64 signankaPin = pin1 ^ pan2;
            string hexpin = signankaPin.ToString("X");
            string XoredPins = hexpin;
            // ToString("X") drops leading zeros, so the example prints as the 15-digit
            // "412719876FEDCBA"; one zero is prepended to restore "0412719876FEDCBA".
            if (XoredPins.Length < 16)
            {
                XoredPins = "0" + XoredPins;
            }

            string epk = zpk;
            epk = epk.ToUpper();
            keyToEncryptPin = epk;
            // The 8-byte clear block is encrypted with the derived key and the same KSN used for
            // derivation.
            byte[] encryptedpinBytesa = DukptNet.Dukpt.Encrypt(keyToEncryptPin, KSN, StringExtensions.HexStringToByteArray(XoredPins));

            string ByteToString = StringExtensions.ByteArrayToHexString(encryptedpinBytesa);

            return ByteToString;
        }

        /// <summary>
        /// Passes Pindata through four steps in order, each using the previous output: DecryptDES
        /// with sourceKeykey, EncryptDES with destinationkey, DecryptDES with sourceKey, then
        /// HextoString. Reordering these calls changes the returned text.
        /// </summary>
        public string GetPindata(string Pindata)
        {
            string ksn = string.Empty;
            string KeySn = string.Empty;
            string sourceKeykey = "12345678";
            string destinationkey = "87654321";
            string sourceKey = "12345678";

            string firstDecrypt = DecryptDES(Pindata, sourceKeykey);
            string encryptRecord = EncryptDES(firstDecrypt, destinationkey);
            string lastDecrypt = DecryptDES(encryptRecord, sourceKey);
            string finalKey = HextoString(lastDecrypt);


            return finalKey;
        }
    }
}
